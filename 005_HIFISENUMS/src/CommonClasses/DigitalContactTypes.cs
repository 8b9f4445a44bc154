/*
 * Names contact channels valued 2 and 4 to 12, with Phone and Email as aliases.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum DigitalContactTypes
    {
        HomePhone = 2,
        WorkPhone = 4,
        MobilePhone = 5,
        Pager = 6,
        Fax = 7,
        WorkEmail = 8,
        PersonalEmail = 9,
        Web = 10,
        Telephone1 = 11,
        Telephone2 = 12,
        Phone = Telephone1,
        /// <summary>
        /// Email shares 8 with WorkEmail, not PersonalEmail at 9.
        /// </summary>
        Email = WorkEmail
    }
}
