/*
 * Issues and checks authentication IDs and user rights against the shared CacheManager store.
 * AddAuthenticationIDToCache creates a GUID, stores only its salted SHA-256 hash under the user's
 * SECURITY_ID region and hands the raw GUID back. ValidateAuthenticationID decrypts the request's
 * token through GetAuthenticationDetails and succeeds when the hash of the result matches the
 * cached value. The class also builds time-windowed SHA-512 app tokens and checks passwords
 * against the rules of a MembershipProvider.
 */
namespace HIFIS.DOMAIN.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web.Security;
    using HIFIS.CONTRACTS.WCFContracts.DataContracts;

    class HIFISSecurity
    {
        /// <summary>
        /// Memoized per instance: the first GetAuthenticationDetails call fills it, and later calls
        /// on the same instance return it without reading their argument.
        /// </summary>
        private AuthenticationDetails AuthDetails = null;

        public String AddAuthenticationIDToCache(String userName)
        {
            CacheManager cm = new CacheManager();
            String authID = Guid.NewGuid().ToString();

            // An ID is issued only once per user while the cache entry lives; a second call
            // returns null and leaves the stored hash untouched.
            if (!cm.ContainsRegion(CacheManager.CacheRegions.SECURITY_ID, userName))
            {
                cm.AddOrUpdate(CacheManager.CacheRegions.SECURITY_ID, userName, GetEncodedHash(authID));
            }
            else
                authID = null;

            return authID;
        }

        public AuthenticationDetails GetAuthenticationDetails(Authentication authentication)
        {
            if (AuthDetails == null)
            {
                AuthDetails = new AuthenticationDetails();
                AuthDetails.AuthenticationID = HIFISEncrypter.Decrypt(authentication.AuthenticationToken);
                if (AuthDetails.AuthenticationID == null)
                {
                    return null;
                }
                AuthDetails.UserName = authentication.userName;
                AuthDetails.UserCache = authentication.userCache;
            }

            return AuthDetails;
        }

        public bool canEditUsers(Authentication authentication)
        {
            AuthenticationDetails auth = GetAuthenticationDetails(authentication);
            CacheManager cm = new CacheManager();
            // Rights come from the USER_RIGHTS region keyed by the caller's userCache; the method
            // returns true only when right 818 is present and its AllowedYN is true.
            List<UserRight> userRights = (List<UserRight>)cm.GetValue(CacheManager.CacheRegions.USER_RIGHTS, authentication.userCache);


            UserRight ur = userRights.Where(r => r.RightID == 818).FirstOrDefault();
            if (ur != null && ur.AllowedYN == true)
            {
                return true;
            }

            return false;
        }

        public bool ValidateAuthenticationID(Authentication authentication)
        {
            AuthenticationDetails auth = GetAuthenticationDetails(authentication);
            if (auth != null)
            {
                auth.UserName = authentication.userName;
                auth.UserCache = authentication.userCache;
                CacheManager cm = new CacheManager();
                // The stored hash is looked up with userCache as the key; CacheManager lower-cases
                // it, so differences in case do not matter.
                Object o = cm.GetValue(CacheManager.CacheRegions.SECURITY_ID, auth.UserCache);
                if (o != null)
                {
                    if (o.ToString().Equals(GetEncodedHash(auth.AuthenticationID)))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public String GetEncodedHash(String authenticationID)
        {
            String salt = "SALT_PLACEHOLDER";
            SHA256 hasher = SHA256.Create();
            byte[] hashed = hasher.ComputeHash(Encoding.UTF8.GetBytes(authenticationID + salt));
            String encodedHash = Convert.ToBase64String(hashed, 0, hashed.Length);
            // A 32-byte SHA-256 hash encodes to 44 Base64 characters ending in one '='; dropping
            // the last two leaves 42 characters. This is the same form that
            // AddAuthenticationIDToCache stores and ValidateAuthenticationID compares.
            return encodedHash.Substring(0, encodedHash.Length - 2);
        }

        internal static UnAuthenticatedAppToken CreateToken(string GUID)
        {
            // The ten-minute digit is inserted into the format string, and digits are literal in
            // .NET date formats, so the text changes with the date, the hour and the ten-minute
            // bucket. For example, at 14:37 UTC the digit is 3, and every call from 14:30 to 14:39
            // with the same GUID gives the same key.
            string combinedInfo = DateTime.UtcNow.ToString("ddttddd"
                               + ((DateTime.UtcNow.Minute / 10) % 10)
                               + "-HI'F'IS-MMMMyyyyMMhh", System.Globalization.CultureInfo.InvariantCulture)
                               + GUID;
            byte[] sha512Token = SHA512.Create().ComputeHash(Encoding.GetEncoding("windows-1252").GetBytes(combinedInfo));
            StringBuilder hex = new StringBuilder();
            // Produces the lower-case hex of the 64-byte SHA-512 digest, which is 128 characters
            // long.
            for (int i = 0; i < sha512Token.Length; i++) hex.Append(sha512Token[i].ToString("x2"));
            UnAuthenticatedAppToken response = new UnAuthenticatedAppToken();
            response.Key = hex.ToString();
            return response;
        }

        public static bool CheckPasswordComplexity(MembershipProvider membershipProvider, string password)
        {
            if (string.IsNullOrEmpty(password))
                return false;
            if (password.Length < membershipProvider.MinRequiredPasswordLength)
                return false;
            // Counts every character that is neither a letter nor a digit; for example,
            // "pass!w0rd#" has 2.
            int NonAlphanumericCharacters = 0;
            for (int i = 0; i < password.Length; i++)
            {
                if (!char.IsLetterOrDigit(password, i))
                    NonAlphanumericCharacters++;
            }
            if (NonAlphanumericCharacters < membershipProvider.MinRequiredNonAlphanumericCharacters)
                return false;

            // A null or empty provider expression means no pattern check is made.
            if (!String.IsNullOrEmpty(membershipProvider.PasswordStrengthRegularExpression)
                && !Regex.IsMatch(password, membershipProvider.PasswordStrengthRegularExpression))
            {
                return false;
            }

            return true;
        }
    }
}
