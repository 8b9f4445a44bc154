using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    /// <summary>
    /// Values 1 to 4 each name one identifier field; 0 is unnamed.
    /// </summary>
    public enum SelectClientFieldTypes
    {
        ClientID = 1,
        PersonID = 2,
        FamilyMemberClientID = 3,
        FileNumber = 4,
        Other = 5 // this means any other SSN, DOB etc
    }
}
