/*
 * Wraps one RSACryptoServiceProvider of a chosen key size that is saved or loaded as XML. Input
 * longer than one RSA operation allows is split into blocks, each is transformed, and the outputs
 * are concatenated. Encrypt and Decrypt share Transform and differ only in block size, so data
 * must be decrypted with the same key and padding flag it was encrypted with.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace HIFIS_RSA
{
    /// <summary>
    /// RSA over the framework's provider that encrypts and decrypts data of any length, block by block.
    /// </summary>
    public class EZRSA
    {
        private readonly RSACryptoServiceProvider _rsa;

        public EZRSA(int keySize)
        {
            _rsa = new RSACryptoServiceProvider(keySize);
        }

        /// <summary>
        /// Generates a new key pair (the framework's provider always uses the public exponent 65537).
        /// </summary>
        public void GenerateKeyPair(int publicExponent)
        {
            _rsa.ExportParameters(true);
        }

        public string ToXmlString(bool includePrivateParameters)
        {
            return _rsa.ToXmlString(includePrivateParameters);
        }

        public void FromXmlString(string xmlString)
        {
            _rsa.FromXmlString(xmlString);
        }

        public byte[] Encrypt(byte[] data, bool fOAEP)
        {
            // The largest plaintext per block is the key bytes minus the padding overhead, 42 for
            // OAEP and 11 for PKCS#1 v1.5. A 2048-bit key gives 256 − 42 = 214 bytes, and each
            // block encrypts to 256 bytes.
            int blockSize = _rsa.KeySize / 8 - (fOAEP ? 42 : 11);
            return Transform(data, blockSize, block => _rsa.Encrypt(block, fOAEP));
        }

        public byte[] Decrypt(byte[] data, bool fOAEP)
        {
            // Ciphertext is read in whole key-size blocks, matching what Encrypt writes per block,
            // such as 256 bytes for a 2048-bit key.
            return Transform(data, _rsa.KeySize / 8, block => _rsa.Decrypt(block, fOAEP));
        }

        private static byte[] Transform(byte[] data, int blockSize, Func<byte[], byte[]> transform)
        {
            using (var result = new MemoryStream())
            {
                for (int offset = 0; offset < data.Length; offset += blockSize)
                {
                    // The final block may be shorter than blockSize; empty input gives an empty
                    // array.
                    var block = new byte[Math.Min(blockSize, data.Length - offset)];
                    Array.Copy(data, offset, block, 0, block.Length);
                    var transformed = transform(block);
                    result.Write(transformed, 0, transformed.Length);
                }
                return result.ToArray();
            }
        }
    }
}
