/*
 * Names three levels as 1 to 3, with HIFIS lowest in number.
 */
using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    public enum Stratum
    {
        HIFIS=1,
        Coordinator=2,
        User=3
    }
}
