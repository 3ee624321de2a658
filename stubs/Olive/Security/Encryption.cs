// Stand-in for Olive.Security.Encryption: AES encryption of bytes with a key derived from a text
// password; the random initial vector is stored in front of the encrypted bytes.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Olive.Security
{
    public static class Encryption
    {
        static byte[] DeriveKey(string password, int keyLength)
        {
            var hash = SHA256.HashData(Encoding.UTF8.GetBytes(password ?? string.Empty));
            return hash.Take(keyLength).ToArray();
        }

        public static byte[] Encrypt(byte[] data, string password, int keyLength = 16, int initialVectorLength = 16)
        {
            using var aes = Aes.Create();
            aes.Key = DeriveKey(password, keyLength);
            var iv = RandomNumberGenerator.GetBytes(initialVectorLength);
            var encrypted = aes.EncryptCbc(data, iv);
            return iv.Concat(encrypted).ToArray();
        }

        public static byte[] Decrypt(byte[] data, string password, int keyLength = 16, int initialVectorLength = 16)
        {
            using var aes = Aes.Create();
            aes.Key = DeriveKey(password, keyLength);
            var iv = data.Take(initialVectorLength).ToArray();
            return aes.DecryptCbc(data.Skip(initialVectorLength).ToArray(), iv);
        }
    }
}
