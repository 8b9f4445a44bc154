/*
 * Names five dosing times with explicit values 3 to 7.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum MedicationRecurrenceTypes
    {
        Morning = 3,
        Noon = 4,
        Evening = 5,
        Bedtime = 6,
        PRN = 7
    }
}
