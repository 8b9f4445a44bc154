using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    /// <summary>
    /// Changing of numeric values or changing of name of any enum 
    /// we be reflected in overall behavior of HIFIS all pages and (including 
    /// reports are effected)    
    /// </summary>
    public enum ReportTypes 
    {
        /// <summary>
        /// Core HIFIS Reports Types which generally are not affected by
        /// any external assembly, means HIFIS and its Core Reports are 
        /// settled and stablized
        /// </summary>
        Core=1,
        /// <summary>
        /// Custom HIFIS Reports Types which generally are  affected by
        /// any external assembly, These Reports are may be changed
        /// means HIFIS handels Custom Reports very dynamically.
        /// </summary>
        Custom=2,
        
        /// <summary>
        /// Archive HIFIS Reports Types which generally are  affected by
        /// any external assembly, These Reports are may be changed
        /// means HIFIS handels Archive Reports very dynamically.
        /// </summary>
        Archive=3
    }
}
