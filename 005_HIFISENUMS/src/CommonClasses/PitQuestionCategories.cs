/*
 * Names five question categories valued 1 to 5.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum PitQuestionCategories
    {
        Core = 1,
        COH = 2,
        Local = 3,
        Screening = 4,
        COHCoreRelated = 5
    }
}
