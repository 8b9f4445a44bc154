/*
 * Names seven gender answers valued 1 to 7, numbered apart from GenderTypes, so TwoSpirit is 3
 * here but 7 there.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum PiTGenderTypes
    {
        BoyMan = 1,
        GirlWoman = 2,
        TwoSpirit = 3,
        TransgenderGirlWoman = 4,
        TransgenderBoyMan = 5,
        TransgenderNonBinary = 6,
        NotListed = 7,
    }
}
