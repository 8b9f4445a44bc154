/*
 * Names three armed-forces groupings, valued 1 to 3 with no zero member.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum ArmedForcesOfTypes
    {
        Canada = 1,
        Allies = 2,
        Others = 3
    }
}
