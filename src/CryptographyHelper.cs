/*
 * Hashes text with SHA-256 over its UTF-16 little-endian bytes. Encrypt returns the digest, and
 * CheckHash recomputes it to compare.
 */
using System.Text;
using System.Security.Cryptography;

namespace MyWork.Linux
{
    public class CryptographyHelper
    {
        public static string Encrypt(string strToEncrypt)
        {
			return GetSHA256 (strToEncrypt);
        }
		public static bool CheckHash(string original, string hashString)
		{
			return GetSHA256 (original) == hashString;
		}
		private static string GetSHA256(string text)
		{
			System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
			byte[] hash;
			byte[] textBytes = encoding.GetBytes(text);
			SHA256Managed sha = new SHA256Managed();
			string hex = "";

			hash = sha.ComputeHash(textBytes);
			foreach (byte b in hash)
			{
				// Two lowercase hex digits per byte give a 64-character string, and CheckHash
				// compares it case-sensitively.
				hex += b.ToString("x2");
			}
			return hex;
		}
	}
}
