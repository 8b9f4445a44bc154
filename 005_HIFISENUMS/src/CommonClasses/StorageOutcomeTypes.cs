/*
 * Names what happened to stored items, as integer codes 1 to 4.
 */
using System.Xml.Serialization;

using HIFIS.ENUMS;
namespace HIFIS.ENUMS.CommonClasses{
public enum StorageOutcomeTypes
{    
    Abandoned=1,
    Retrieved=2,
    Stolen=3,
    Other=4
}

}
