/*
 * Turns strings into encrypted bytes and back, as UTF-8 with optional GZip, using the app's key
 * settings.
 */
using Olive.Security;
using Olive;
using System.Text;
using Domain;

static class EncryptionHelper
{
	public static byte[] Encrypt(this string plainText, bool compress = false)
		=> Encryption.Encrypt(GetBytes(plainText, compress),
			Secrets.EncryptionKey,
			Secrets.EncryptionKeyLength,
			Secrets.EncryptionInitialVectorLength);

	internal static byte[] GetBytes(string txt, bool isGZipped)
	{
		var raw = txt.ToBytes(Encoding.UTF8);
		// The same compress flag must be passed to Decrypt, because the bytes carry no marker of
		// compression.
		return isGZipped ? raw.GZip() : raw;
	}
	public static string GetString(this byte[] raw, bool isGZipped)
	{
		if (isGZipped) raw = raw.UnGZip();
		return Encoding.UTF8.GetString(raw);
	}
	/// <summary>
	/// Decrypts with the same key and lengths as Encrypt, then un-GZips only when asked and reads
	/// the bytes as UTF-8.
	/// </summary>
	public static string Decrypt(this byte[] raw, bool decompress = false)
		=> Encryption.Decrypt(raw,
			   Secrets.EncryptionKey,
			   Secrets.EncryptionKeyLength,
			   Secrets.EncryptionInitialVectorLength).GetString(decompress);
}
