/*
 * Names four export states valued 1 to 4; the five uppercase or alternate names are aliases of
 * them.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum ExportDataStatus
    {
        Ready = 1,
        NoData = 2,
        OutOfDate = 3,
        Failed = 4,
        READY = Ready,
        Valid = Ready,
        FAILED = Failed,
        OLD = OutOfDate,
        DATAEXISTS = NoData
    }
}
