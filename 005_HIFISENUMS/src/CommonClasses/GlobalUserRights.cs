/*
 * Holds one user right, GlobalRoot, with the explicit value 879.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum GlobalUserRights
    {
        GlobalRoot = 879	// Global Root
    }
}
