/*
 * Names five appointment kinds valued 1 to 5, so the default value 0 matches none of them.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum AppointmentTypes
    {
        FoodBank = 1,
        CaseManagement = 2,
        HousingPlacement = 3,
        Medical = 4,
        Other = 5
    }
}
