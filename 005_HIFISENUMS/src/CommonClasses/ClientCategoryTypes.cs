/*
 * Classifies a record as client, staff or external, valued 1 to 3.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum ClientCategoryTypes
    {
        Client = 1,
        Staff = 2,
        External = 3
    }
}
