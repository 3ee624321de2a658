/*
 * Extension methods that turn text into encrypted bytes and back. Encrypt encodes the string as
 * UTF-8, optionally gzips it, then encrypts it through Olive's Encryption with the fixed key and
 * key and initial-vector lengths of 16. Decrypt runs the same steps in reverse.
 */
using Olive;
using Olive.Security;
using System.Text;

public static class EncryptionHelper
{
    public static string EncryptionKey => "REPLACE_WITH_KEY";

    public static int EncryptionKeyLength => 16;
    public static int EncryptionInitialVectorLength => 16;

    public static byte[] Encrypt(this string plainText, bool compress = false)
    {
        return Encryption.Encrypt(GetBytes(plainText, compress), EncryptionKey, EncryptionKeyLength, EncryptionInitialVectorLength);
    }

    internal static byte[] GetBytes(string txt, bool isGZipped)
    {
        var result = txt.ToBytes(Encoding.UTF8);

        if (isGZipped) return result.GZip();
        else return result;
    }

    public static string GetString(this byte[] raw, bool isGZipped)
    {
        if (isGZipped) raw = raw.UnGZip();
        return Encoding.UTF8.GetString(raw);
    }

    /// <summary>
    /// Pass the same decompress flag that was used as the compress flag when encrypting, or the
    /// decrypted bytes are read in the wrong form.
    /// </summary>
    public static string Decrypt(this byte[] raw, bool decompress = false)
    {
        return Encryption.Decrypt(raw, EncryptionKey, EncryptionKeyLength, EncryptionInitialVectorLength)
            .GetString(decompress);
    }
}
