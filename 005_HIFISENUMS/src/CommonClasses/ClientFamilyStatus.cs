/*
 * Names three family statuses valued 1 to 3, with no zero member.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum ClientFamilyStatus
    {
        Single = 1,
        FamilyHead = 2,
        FamilyMember = 3,
    }
}
