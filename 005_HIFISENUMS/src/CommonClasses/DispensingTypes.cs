/*
 * Names three dispensing kinds with explicit values 1, 8 and 9.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum DispensingTypes
    {
        Refill = 1,
        Initial = 8,
        Dispensed = 9
    }
}
