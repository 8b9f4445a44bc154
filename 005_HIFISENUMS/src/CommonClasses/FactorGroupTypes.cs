/*
 * Names three factor groups with explicit values 4, 7 and 30.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum FactorGroupTypes
    {
        ContributingFactors = 4,
        BehavioralFactors = 7,
        TestValue = 30
    }
}
