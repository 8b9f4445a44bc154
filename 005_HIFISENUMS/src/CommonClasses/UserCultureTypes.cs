/*
 * Names two cultures as 2 and 3. These differ from SelectedLanguage's 1 and 2, so a plain integer
 * cast does not map English to en_CA.
 */
using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    public enum  UserCultureTypes
    {
        en_CA = 2,
        fr_CA = 3
    }
}
