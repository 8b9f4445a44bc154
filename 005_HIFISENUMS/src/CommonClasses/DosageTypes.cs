/*
 * Names four dosage forms valued 1 to 4.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum DosageTypes
    {
        Pill = 1,
        Liquid = 2,
        Patch = 3,
        Inhaler = 4
    }
}
