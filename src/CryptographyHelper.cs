using System.Text;
using System.Security.Cryptography;

namespace MyWork.Linux
{
    public class CryptographyHelper
    {
        public static string Encrypt(string strToEncrypt)
        {
			string SHA256hash = GetSHA256 (strToEncrypt);
			return SHA256hash;
        }
		public static bool CheckHash(string original, string hashString)
		{
			string HashOfOriginal = GetSHA256 (original);
			return HashOfOriginal == hashString;
		}
		private static string GetSHA256(string text)
		{
			System.Text.UnicodeEncoding UE = new System.Text.UnicodeEncoding();
			byte[] bytes;
			byte[] hash = UE.GetBytes(text);
			SHA256Managed sha = new SHA256Managed();
			string sb = "";

			bytes = sha.ComputeHash(hash);
			foreach (byte b in bytes)
			{
				sb += b.ToString("x2");
			}
			return sb;
		}
	}
}
