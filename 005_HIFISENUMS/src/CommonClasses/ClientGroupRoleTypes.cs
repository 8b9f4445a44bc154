/*
 * Names group roles valued 1 to 7, then 9, 50 and 51, plus two aliases.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum ClientGroupRoleTypes
    {
        Single = 1,
        FamilyHead = 2,
        Partner = 3,
        DependentChild = 4,
        DependantExtendedFamily = 5,
        DependantRoommateBoarder = 6,
        EmergencySubjectClient = 7,
        EmergencyContactPerson = 9,
        Aggressor = 50,
        Victim = 51,
        /// <summary>
        /// Head and Member reuse values 2 and 5, so they compare equal to FamilyHead and
        /// DependantExtendedFamily.
        /// </summary>
        Head = FamilyHead,
        Member = DependantExtendedFamily
    }
}
