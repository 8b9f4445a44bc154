/*
 * Holds a single member, Employed, with the explicit value 69.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum EmploymentTypes
    {
        Employed = 69
    }
}
