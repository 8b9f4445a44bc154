/*
 * Names the four follow-up answers on whether a client is still housed, as 1 to 4.
 */
using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    public enum StillInHousingTypes
    {
        Yes=1,
        No=2, 
        UnableToContact=3,
        ClientDeclinedFollowUp=4
    }
}
