using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    /// <summary>
    /// These are numeric limits: (int)Max is 9, and Max - Min gives the int 8.
    /// </summary>
    public enum ReservationCloneQuantities
    {
        /// <summary>
        /// It is min no of Clones that  can be created 
        /// </summary>
        Min = 1,
        /// <summary>
        /// It is max no of Clones that  can be created 
        /// </summary>
        Max = 9
    }
}
