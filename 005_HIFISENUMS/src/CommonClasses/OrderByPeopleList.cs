/*
 * Names people list sort keys valued 1 to 6; Name, PreferredName and EstimatedAge are aliases.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum OrderByPeopleList
    {
        FullName = 1,
        Gender = 2,
        Aka1 = 3,
        DOB = 4,
        Age = 5,
        Name = FullName,
        PreferredName = Aka1,
        EstimatedAge = Age,
        HomeCommunity = 6
    }
}
