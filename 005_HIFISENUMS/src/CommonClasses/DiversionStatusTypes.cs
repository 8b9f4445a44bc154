/*
 * Names six diversion outcomes valued 1 to 6 without gaps.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum DiversionStatusTypes
    {
        Diverted = 1,
        NotDiverted = 2,
        RapidExit = 3,
        NonRapidExit = 4,
        Pending = 5,
        Abandoned = 6,
    }
}
