/*
 * Names ten gender answers valued 1 to 10 without gaps, with no zero member.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum GenderTypes
    {
        Male = 1,
        Female = 2,
        Transgender = 3,
        Other = 4,
        DontKnow = 5,
        DeclineToAnswer = 6,
        TwoSpirit = 7,
        TransWoman = 8,
        TransMan = 9,
        NonBinaryGenderqueer = 10
    }
}
