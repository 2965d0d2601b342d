/*
 * Encrypts and decrypts whole files with AES in CBC mode with PKCS7 padding, deriving a 32-byte
 * key from a password with PBKDF2 and a new random 16-byte salt per file. Encrypt writes salt,
 * then IV, then ciphertext. Decrypt reads the two 16-byte blocks back in that order through
 * ReadBlock and derives the same key from the stored salt, so the layout and Iterations must match
 * on both sides.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace CommonData
{
    /// <summary>
    /// 파일 암호화 (작업파일 .pew/.psi, DB 백업파일). AES-256-CBC, 키는 암호(key)에서 PBKDF2 로 만든다.
    /// 암호화 파일 = salt(16) + IV(16) + 암호문. 잘못된 암호로 풀면 CryptographicException.
    /// </summary>
    public static class FileEnc
    {
        /// <summary>
        /// Part of key derivation: changing it changes the key, so files written before could no
        /// longer be decrypted.
        /// </summary>
        private const int Iterations = 1000;

        public static void Encrypt(string inFile, string outFile, string key)
        {
            byte[] salt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }

            using (Aes aes = CreateAes(key, salt))
            using (FileStream fin = File.OpenRead(inFile))
            using (FileStream fout = File.Create(outFile))
            {
                fout.Write(salt, 0, salt.Length);
                // The IV this Aes instance holds is written in the clear ahead of the ciphertext,
                // because Decrypt needs it back.
                fout.Write(aes.IV, 0, aes.IV.Length);
                using (CryptoStream cs = new CryptoStream(fout, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    // Disposing the CryptoStream at the end of the using writes the last padded
                    // block.
                    fin.CopyTo(cs);
                }
            }
        }

        public static void Decrypt(string inFile, string outFile, string key)
        {
            using (FileStream fin = File.OpenRead(inFile))
            {
                // Read order must match Encrypt's write order: salt first, then IV.
                byte[] salt = ReadBlock(fin);
                byte[] iv = ReadBlock(fin);

                using (Aes aes = CreateAes(key, salt))
                {
                    aes.IV = iv;
                    using (CryptoStream cs = new CryptoStream(fin, aes.CreateDecryptor(), CryptoStreamMode.Read))
                    using (MemoryStream plain = new MemoryStream())
                    {
                        // 끝까지 풀린 뒤에만 파일을 쓴다 (암호가 틀리면 outFile 은 만들지 않는다)
                        cs.CopyTo(plain);
                        File.WriteAllBytes(outFile, plain.ToArray());
                    }
                }
            }
        }

        private static Aes CreateAes(string key, byte[] salt)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            // A null key is treated as empty text instead of failing.
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(key ?? "", salt, Iterations))
            {
                aes.Key = kdf.GetBytes(32);
            }
            return aes;
        }

        private static byte[] ReadBlock(Stream s)
        {
            byte[] buf = new byte[16];
            int read = 0;
            while (read < buf.Length)
            {
                int n = s.Read(buf, read, buf.Length - read);
                // A file shorter than 32 bytes ends here, before any key is derived.
                if (n <= 0) throw new CryptographicException("암호화된 파일이 아닙니다.");
                read += n;
            }
            return buf;
        }
    }
}
