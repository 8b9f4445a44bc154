/*
 * Names account e-mail kinds valued 0 to 5, so AccountCreated is the default; ResetPassword
 * aliases PasswordReset.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum EmailMessageType
    {
        AccountCreated = 0,
        AccountLocked = 1,
        AccountUnlocked = 2,
        AccountEnabled = 3,
        AccountDisabled = 4,
        PasswordReset = 5,
        ResetPassword = PasswordReset
    }
}
