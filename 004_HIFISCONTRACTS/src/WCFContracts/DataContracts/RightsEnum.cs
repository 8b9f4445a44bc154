namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Rights the services check by ID (HIFIS_Rights); the IDs agree with HIFIS.ENUMS.CommonClasses.UserRights.
    /// </summary>
    public enum RightsEnum
    {
        CanAccessStealth = 1059
    }
}
