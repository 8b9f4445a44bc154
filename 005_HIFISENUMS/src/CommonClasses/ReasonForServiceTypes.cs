/*
 * Names reasons for service as integer codes: Default = 0, then 46 to 53. Nothing between 1 and 45
 * has a name.
 */
using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    public enum ReasonForServiceTypes
    {
        Default = 0,       
        Storage = 46,
        Reservations = 47,
        Turnaways = 48,
        HousingPlacement = 49,
        CaseManagement = 50,
        SPDAT = 51,
        VAT = 52,
        GoodsServices = 53       
    }
}
