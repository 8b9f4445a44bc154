/*
 * Declares the answer kinds a question can take as fixed integer codes. The values are not in
 * declaration order and leave gaps: DropdownMultipleAddition is 15 but sits before Country at 11,
 * and 1, 8–10, 14, 17 and 18 have no name. No member is 0, so a default or unset value of this
 * enum matches no named kind.
 */
using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    public enum PitQuestionTypes
    {       
        YesNo=2,
        Numeric=3,
        Text=4,
        Date=5,
        DropdownSingle=6,
        DropdownMultiple=7,
        DropdownMultipleAddition=15,
        Country=11, 
        Province=12,
        Community=13,
        FamilyMember=16,
        City =19,
        AllReservesCities=20,
        NoOfDays = 21,
        NoOfYears = 22
    }
}
