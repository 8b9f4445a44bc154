/*
 * Names three organization address kinds valued 1 to 3.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum OrgAddressTypes
    {
        MailingAddress = 1,
        BillingAddress = 2,
        MainAddress = 3
    }
}
