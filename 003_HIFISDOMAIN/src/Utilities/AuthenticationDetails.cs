/*
 * Plain holder for a request's decrypted authentication ID, user name, user cache key and
 * expiration.
 */
namespace HIFIS.DOMAIN.Utilities
{
    using System;

    public class AuthenticationDetails
    {
        public string UserCache { get; set; }
        public string UserName { get; set; }
        public DateTime Expiration { get; set; }
        public string AuthenticationID { get; set; }
    }
}
