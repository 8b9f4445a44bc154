/*
 * Names input, layout and drop-down field kinds valued 1 to 28, skipping 9 and 11.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum CustomTableFieldTypes
    {
        TextBox = 1,		//single line
        Date = 2,
        DropDownList = 3,
        YesNo = 4,
        TextAreaBox = 5,
        Numeric = 6,
        /// <summary>
        /// Date_Time, 7, is its own kind, separate from Date, 2, and Time, 10.
        /// </summary>
        Date_Time = 7,
        Decimal = 8,
        Time = 10,
        MultiSelect = 12,
        Attachments = 13,
        Currency = 14,
        Telephone = 15,
        Header1 = 16,
        Header2 = 17,
        Header3 = 18,
        Description = 19,
        LineBreak = 20,
        HorizontalRule = 21,
        /// <summary>
        /// The named drop-down kinds run from 22 to 28, apart from the plain DropDownList at 3.
        /// </summary>
        LocationsDropDown = 22,
        CountriesDropDown = 23,
        HIFISRolesDropDown = 24,
        LookupTablesDropDown = 25,
        PeopleDropDown = 26,
        ClientsDropDown = 27,
        ServiceProvidersDropDown = 28
    }
}
