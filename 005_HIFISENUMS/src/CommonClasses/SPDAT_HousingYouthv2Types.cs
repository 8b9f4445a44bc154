/*
 * Names where a youth has been staying, as integer codes 1 to 6.
 */
using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    public enum SPDAT_HousingYouthv2Types
    {
            Shelters=1,
            Outdoors=2,
            TransitionalHousing=3,
            Car=4,
            CouchSurfing=5,
            Other=6
    }
}
