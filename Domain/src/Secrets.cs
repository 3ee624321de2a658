/*
 * Supplies the fixed encryption key and the 16-character key and initial vector lengths.
 */
using Newtonsoft.Json;
using Olive;

namespace Domain
{
    internal class Secrets
    {
        public static string EncryptionKey => "YOUR-16CHAR-KEY!";
        public static int EncryptionKeyLength => 16;
        public static int EncryptionInitialVectorLength => 16;
    }
}
