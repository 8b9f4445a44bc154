/*
 * Names six client comment contexts valued 1 to 6 without gaps.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum ClientCommentTypes
    {
        Vitals = 1,
        EmergencyContact = 2,
        Turnaway = 3,
        CaseManagement = 4,
        Case = 5,
        Session = 6
    }
}
