/*
 * Encrypts strings to Base64 and back with a Rijndael cipher set up in the constructor from a
 * fixed 16-character key. EncryptString goes UTF-8, then encryption, then Base64, and
 * DecryptString reverses these steps.
 */
using System.Text;
using System.Security.Cryptography;
using System;

namespace DALROZA
{
	public class DALROZA {
		private const String key = "KEY_PLACEHOLDER_";
		private UTF8Encoding utf8Encoding;
		private RijndaelManaged rijndael;

		public DALROZA() {

			if (key == null || key == "") {
				throw new System.ArgumentException("The initial vector cis not null.", "initialVector");
			}
			utf8Encoding = new UTF8Encoding();
			rijndael = new RijndaelManaged();
			rijndael.Mode = CipherMode.ECB;
			// Zero padding fills the last 16-byte block with zero bytes, so a 5-byte input becomes
			// 16 bytes of ciphertext.
			rijndael.Padding = PaddingMode.Zeros;
			rijndael.KeySize = 128;
			rijndael.BlockSize = 128;
			rijndael.Key = System.Text.Encoding.ASCII.GetBytes(key.ToCharArray(0, 16));
			rijndael.IV = System.Text.Encoding.ASCII.GetBytes(key.ToCharArray(0, 16));
		}


		public string EncryptString(string text) {
			byte[] result = null;
			ICryptoTransform encryptor = null;

			// A null input is encrypted as an empty string.
			if (text == null) {
				text = "";
			}
			try {
				result = new byte[0];
			
				encryptor = rijndael.CreateEncryptor();
				byte[] utf8 = utf8Encoding.GetBytes(text);
				result = encryptor.TransformFinalBlock(utf8, 0, utf8.Length);
			}
			catch {
				throw new System.ArgumentException("text is not a valid string!(Encrypt)", "text");
			}
			return System.Convert.ToBase64String(result);
		}

		public string DecryptString(string text) {
			byte[] result = null;

			ICryptoTransform decryptor = null;

			if (text == null || text == "") {
				throw new System.ArgumentException("text is not null.");
			}
			try {
				result = new byte[0];
				decryptor = rijndael.CreateDecryptor();
				byte[] base64 = System.Convert.FromBase64String(text);
				result = decryptor.TransformFinalBlock(base64, 0, base64.Length);
			} catch {
				// Any failure, such as malformed Base64, is rethrown as an ArgumentException.
				throw new System.ArgumentException("text is not a valid string!(Decrypt)", "text");
			}
			string returnstring = utf8Encoding.GetString(result);
			// Strips the zero padding, which also drops any NUL characters in the original text.
			returnstring = returnstring.Replace("\0", "");
			return returnstring;
		}
	}
}
