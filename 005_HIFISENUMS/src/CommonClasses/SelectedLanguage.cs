/*
 * Names two languages as 1 and 2.
 */
using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    public enum SelectedLanguage{
        English=1,
        French=2
    }
}
