using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    /// <summary>
    /// Overall this enum is taken from "m_ServiceProviderTypes" dictionary
    /// Changing of numeric values or changing of name of any enum 
    /// we be reflected in overall behavior of HIFIS all pages and (including 
    /// reports are effected)    
    /// </summary>
    public enum ServiceProviderTypes
    {
        /// <summary>
        /// Values start at 40, so 0 to 39 and an unset field name no provider type.
        /// </summary>
        Emergency = 40,
        Transitional = 41,
        ViolenceAgainstWomen = 42,
        Other = 43,
        NonShelter = 44
    }
}
