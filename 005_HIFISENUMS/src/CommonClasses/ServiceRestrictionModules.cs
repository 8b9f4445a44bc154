/*
 * Names the modules a service restriction can cover, as integer codes 1 to 5.
 */
using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    public enum ServiceRestrictionModules
    {
        Stays = 1,
        FoodBanks = 2,
        Goods = 3,
        Services = 4,
        GroupActivies =5
    }

}
