/*
 * Names three family member kinds valued 1 to 3.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum PitFamilyMemberTypes
    {
        Partner = 1,
        OtherAdult = 2,
        DependentChild = 3
    }
}
