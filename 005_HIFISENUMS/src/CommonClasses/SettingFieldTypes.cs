/*
 * Names the input control used to edit a setting. The codes run without gaps from 1 to 13, so the
 * next field type would take 14.
 */
using System;
using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    public enum SettingFieldTypes
    {
        TextBox = 1,
        Date = 2,
        DropDownList = 3,
        YesNo = 4,
        TextAreaBox = 5,
        Numeric = 6,
        Date_Time = 7,
        Decimal = 8,
        Time = 9,
        MultiSelect = 10,
        Attachments =11,
        Currency = 12,
        Telephone=13
    }
}
