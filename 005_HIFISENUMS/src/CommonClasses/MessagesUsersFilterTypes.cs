/*
 * Names two user filters for messages, valued 1 and 2.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum MessagesUsersFilterTypes
    {
        ActiveUsersFromCurrentOrganization = 1,
        ActiveUsersFromCurrentCluster = 2
    }
}
