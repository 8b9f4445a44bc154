/*
 * Encrypts and decrypts short authentication tokens with a single EZRSA key pair. The pair is
 * generated lazily on first use and kept in static fields for the life of the process. Encrypt
 * loads a public-only XML derived from that pair, and Decrypt loads the full private XML, so
 * Decrypt works on bytes that Encrypt produced against the same stored pair.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Security.Cryptography;
using HIFIS_RSA;



namespace HIFIS.DOMAIN.Utilities
{
    public static class HIFISEncrypter
    {
        /// <summary>
        /// Creates an EZRSA of size 512 with public exponent 65537 and returns its XML with the
        /// private parts included, because ToXmlString is called with true.
        /// </summary>
        static string GetKey()
        {
            EZRSA myRSA = new EZRSA(512);
            myRSA.GenerateKeyPair(65537);
            return myRSA.ToXmlString(true);
        }

        static string _previously_generated_private_key { get; set; }
        static string _public_key { get; set; }
        /// <summary>
        /// Both lazy properties lock on this object, so the private key is generated at most once
        /// and the public key is always derived from that same private key.
        /// </summary>
        private static readonly object _key_lock = new object();

        private static string previously_generated_private_key
        {
            get
            {
                lock (_key_lock)
                {
                if (_previously_generated_private_key == null || _previously_generated_private_key == string.Empty)
                {
                    _previously_generated_private_key = GetKey();
                }
                return _previously_generated_private_key;
                }
            }
        }


        private static string public_key
        {
            get
            {
                lock (_key_lock)
                {
                if (_public_key == null || _public_key == string.Empty)
                {
                    if (_previously_generated_private_key == null || _previously_generated_private_key == string.Empty)
                    {
                        _previously_generated_private_key = GetKey();
                    }

                    // Builds the public XML by copying only the Modulus and Exponent elements out
                    // of the private XML, which leaves the private parts behind.
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(_previously_generated_private_key);

                    StringBuilder sb = new StringBuilder();
                    sb.Append("<RSAKeyValue>");
                    sb.Append(doc.GetElementsByTagName("Modulus")[0].OuterXml);
                    sb.Append(doc.GetElementsByTagName("Exponent")[0].OuterXml);
                    sb.Append("</RSAKeyValue>");
                    _public_key = sb.ToString();
                }
                return _public_key;
                }
            }
        }

        public static string Decrypt(byte[] encrypted_bytes)
        {
            try
            {
                EZRSA myRSA = new EZRSA(512);

                myRSA.FromXmlString(previously_generated_private_key);

                byte[] decrypted_bytes = myRSA.Decrypt(encrypted_bytes, false);

                string decrypted_string = System.Text.Encoding.UTF8.GetString(decrypted_bytes);
                return decrypted_string;
            }
            catch (Exception)
            {
                // Any exception yields null, which GetAuthenticationDetails treats as a failed
                // authentication.
                return null;
            }
        }

        public static byte[] Encrypt(string authToken)
        {
            try
            {
                // ASCII encoding turns non-ASCII characters into '?', while Decrypt reads the
                // result as UTF-8; the two agree for plain ASCII tokens such as a GUID string.
                System.Text.ASCIIEncoding ByteConverter = new System.Text.ASCIIEncoding();
                HIFIS_RSA.EZRSA RSAEncoder = new HIFIS_RSA.EZRSA(512);
                RSAEncoder.FromXmlString(public_key);
                byte[] messagebytes = ByteConverter.GetBytes(authToken);

                byte[] cipherbytes = RSAEncoder.Encrypt(messagebytes, false);

                return cipherbytes;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
