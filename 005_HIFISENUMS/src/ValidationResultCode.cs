namespace HIFIS.ENUMS.CommonClasses
{
    public enum ValidationResultCode
    {
        Failed = -1,
        Success = 0
    }
}
