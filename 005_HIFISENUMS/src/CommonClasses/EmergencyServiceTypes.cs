/*
 * Names three emergency services valued 1 to 3.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum EmergencyServiceTypes
    {
        FireDept = 1,
        Police = 2,
        Paramedics = 3
    }
}
