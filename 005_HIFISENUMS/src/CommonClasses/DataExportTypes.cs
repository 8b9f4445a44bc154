/*
 * Names three export modes valued 1 to 3, each with one alias.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum DataExportTypes
    {
        Production = 1,
        Test = 2,
        DataGeneration = 3,
        TestExport = Test,
        RealExport = Production,
        CURRENT_SNAPSHOT = DataGeneration
    }
}
