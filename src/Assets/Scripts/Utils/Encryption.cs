using System.Security.Cryptography;
using System.Text;

namespace CarParkingGame.Utils
{
	/// <summary>
	/// AES (CBC, PKCS7) decryption of the server's economy config.
	/// </summary>
	public static class Encryption
	{
		/// <param name="key">The secret key: its UTF8 bytes (16, 24 or 32 characters) are the AES key.</param>
		/// <param name="iv">The initialization vector: its UTF8 bytes (16 characters).</param>
		public static byte[] Decrypt(byte[] data, string key, string iv)
		{
			using (var aes = Aes.Create())
			{
				// Lengths count in UTF8 bytes, not characters. A wrong length makes the setter
				// throw.
				aes.Key = Encoding.UTF8.GetBytes(key);
				aes.IV = Encoding.UTF8.GetBytes(iv);
				aes.Mode = CipherMode.CBC;
				aes.Padding = PaddingMode.PKCS7;

				using (var decryptor = aes.CreateDecryptor())
				{
					// A wrong key usually fails the PKCS7 padding check and throws.
					return decryptor.TransformFinalBlock(data, 0, data.Length);
				}
			}
		}
	}
}
