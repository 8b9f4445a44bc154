/*
 * Names the kinds of permission, Add, Edit, Delete and Display, as 1 to 4.
 */
using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    public enum RightTypes
    {
        Add = 1,
        Edit = 2,
        Delete = 3,
        Display =4
    }
}
