using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.Mappers
{
    /// <summary>
    /// The BaseTableMapper helpers called on their first argument ("Y".YNBoolean(), true.YNBoolean(), nameE.LanguagePicker(nameF, authentication)).
    /// </summary>
    public static class MapperExtensions
    {
        public static bool YNBoolean(this string YN)
        {
            return BaseTableMapper.YNBoolean(YN);
        }

        /// <summary>
        /// The overloads differ by receiver type: a string flag gives a bool, and a bool gives the
        /// flag string that OrganizationToEF writes into its YN columns.
        /// </summary>
        public static string YNBoolean(this bool YN)
        {
            return BaseTableMapper.YNBoolean(YN);
        }

        public static string LanguagePicker(this string eng, string fr, Authentication authentication)
        {
            return BaseTableMapper.LanguagePicker(eng, fr, authentication);
        }
    }
}
