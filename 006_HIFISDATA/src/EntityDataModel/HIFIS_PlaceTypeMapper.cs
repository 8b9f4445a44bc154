namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Not an entity: the code only calls its static LanguagePicker, so it has no DbSet and no table.
    /// </summary>
    public partial class HIFIS_PlaceTypeMapper
    {
        // The code sorts place types with HIFIS_PlaceTypeMapper.LanguagePicker(NameE, NameF, authentication):
        // the French name when the caller's CurrentCulture is fr-CA, the English name otherwise.
        public static string LanguagePicker(string nameE, string nameF, object authentication)
        {
            var culture = authentication == null ? null : authentication.GetType().GetProperty("CurrentCulture")?.GetValue(authentication, null) as string;
            return culture == "fr-CA" ? nameF : nameE;
        }
    }
}
