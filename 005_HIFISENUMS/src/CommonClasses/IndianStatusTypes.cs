/*
 * Names seven status answers valued 1 to 7, with Unknown last.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum IndianStatusTypes
    {
        NonAboriginal = 1,
        FirstNationsOff = 2,
        FirstNationsOn = 3,
        Inuit = 4,
        Metis = 5,
        NonStatus = 6,
        Unknown = 7
    }
}
