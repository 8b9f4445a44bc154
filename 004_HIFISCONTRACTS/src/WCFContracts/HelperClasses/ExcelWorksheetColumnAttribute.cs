using System;

namespace HIFIS.CONTRACTS.WCFContracts.HelperClasses
{
    /// <summary>
    /// Marks a data contract property as a column of an Excel export; the column title is the Labels text of TitleResourceName.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class ExcelWorksheetColumnAttribute : Attribute
    {
        public string TitleResourceName { get; set; }
    }
}
