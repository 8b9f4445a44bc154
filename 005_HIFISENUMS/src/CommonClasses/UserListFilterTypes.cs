/*
 * Names four user-list filters as 1 to 4, with All as 1.
 */
using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    public enum UserListFilterTypes
    {
        All = 1,
        Active = 2,
        Inactive = 3,
        complete = 4
    }
}
