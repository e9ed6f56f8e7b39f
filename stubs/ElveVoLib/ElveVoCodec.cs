// Stand-in for ElveVoLib's ElveVoCodec (the maker's library, not available): file encryption,
// GZip compression and password-based AES.
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;

namespace ElveVoLib
{
    public static class ElveVoCodec
    {
        private const int SaltSize = 16;
        private const int Iterations = 10000;

        /// <summary>
        /// Stands in for Windows' file-system encryption, which this system lacks: the file stays
        /// as it is and usable.
        /// </summary>
        public static void EncryptFile(string path)
        {
            if (!File.Exists(path)) throw new FileNotFoundException("File not found.", path);
        }

        public static byte[] CompressData(byte[] data)
        {
            using (var output = new MemoryStream())
            {
                using (var zip = new GZipStream(output, CompressionLevel.Optimal))
                    zip.Write(data, 0, data.Length);
                return output.ToArray();
            }
        }

        public static byte[] DecompressData(byte[] data)
        {
            using (var zip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (var output = new MemoryStream())
            {
                zip.CopyTo(output);
                return output.ToArray();
            }
        }

        /// <summary>
        /// AES-256 (CBC) with a key derived from the password (PBKDF2, random salt). The result is
        /// salt, IV, then the cipher text.
        /// </summary>
        public static byte[] AES_Encrypt(byte[] data, string password)
        {
            var salt = new byte[SaltSize];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(salt);
            using (var aes = CreateAes(password, salt))
            using (var output = new MemoryStream())
            {
                aes.GenerateIV();
                output.Write(salt, 0, salt.Length);
                output.Write(aes.IV, 0, aes.IV.Length);
                using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    crypto.Write(data, 0, data.Length);
                return output.ToArray();
            }
        }

        public static byte[] AES_Decrypt(byte[] data, string password)
        {
            var salt = new byte[SaltSize];
            System.Array.Copy(data, salt, SaltSize);
            using (var aes = CreateAes(password, salt))
            using (var output = new MemoryStream())
            {
                var iv = new byte[aes.BlockSize / 8];
                System.Array.Copy(data, SaltSize, iv, 0, iv.Length);
                aes.IV = iv;
                var start = SaltSize + iv.Length;
                using (var crypto = new CryptoStream(output, aes.CreateDecryptor(), CryptoStreamMode.Write))
                    crypto.Write(data, start, data.Length - start);
                return output.ToArray();
            }
        }

        private static Aes CreateAes(string password, byte[] salt)
        {
            var aes = Aes.Create();
            using (var kdf = new Rfc2898DeriveBytes(password, salt, Iterations, HashAlgorithmName.SHA256))
                aes.Key = kdf.GetBytes(32);
            return aes;
        }
    }
}
