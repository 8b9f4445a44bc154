using NLog;
using OtpNet;

namespace HIFIS.TWOFACTOR.AUTH
{
    /// <summary>
    /// Two-factor authentication: time-based one-time passwords (RFC 6238) from the user's security key (Base32).
    /// </summary>
    public class TwoFactorAuthentication
    {
        private static readonly Logger NLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Creates the token that is valid now for the security key.
        /// </summary>
        public string CreateToken(string securityKey)
        {
            return new Totp(Base32Encoding.ToBytes(securityKey)).ComputeTotp();
        }

        /// <summary>
        /// Notes in the program's log that a token was asked for; the token itself is not written there: the user's
        /// authenticator reads it from the same security key.
        /// </summary>
        public void PublishToken(string securityKey)
        {
            NLogger.Info("Two-factor token requested");
        }

        /// <summary>
        /// True when the token is the one of the security key for now or the step before or after.
        /// </summary>
        public bool ValidateToken(string securityToken, string securityKey)
        {
            if (string.IsNullOrEmpty(securityToken) || string.IsNullOrEmpty(securityKey))
                return false;
            long timeStepMatched;
            return new Totp(Base32Encoding.ToBytes(securityKey)).VerifyTotp(securityToken, out timeStepMatched, VerificationWindow.RfcSpecifiedNetworkDelay);
        }
    }
}
