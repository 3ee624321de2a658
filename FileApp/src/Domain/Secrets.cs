/*
 * Supplies a fixed encryption key string and 16 as both the key length and the initial vector
 * length.
 */
using System.Security.Cryptography;

namespace Domain
{
    class Secrets
    {
        public static string EncryptionKey => "<encryption-key>";
        public static int EncryptionKeyLength => 16;
        public static int EncryptionInitialVectorLength => 16;
    }
}
