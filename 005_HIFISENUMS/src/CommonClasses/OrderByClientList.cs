/*
 * Names client list sort keys valued 1 to 8; three members are aliases, and LastDOB takes 8.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum OrderByClientList
    {
        FullName = 1,
        Gender = 2,
        Aka1 = 3,
        DOB = 4,
        Age = 5,
        Filenumber = 6,
        PersonID = 7,
        LastNameFirstName = FullName,
        Aka = Aka1,
        FileNumber = Filenumber,
        LastDOB = 8
    }
}
