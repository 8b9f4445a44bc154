/*
 * Names kinds of place as integer codes, with None = 0 as the value an unset field holds.
 */
using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    public enum PlaceTypes
    {
        None = 0,
        School =1,
        Residential_School = 2,
        Pharmacy = 3,
        ServiceProvider = 4
    }
}
