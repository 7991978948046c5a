using Dalvovik.Windows.IConfiguration.Model;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Dalvovik.Windows.IConfiguration
{
    /// <summary>
    /// Encrypts the text of settings nodes marked IsEncrypt. The key is fixed in this library, so
    /// the cipher text keeps values out of plain sight in the file, not from whoever has the library.
    /// </summary>
    public static class EncryptFactory
    {
        private static readonly byte[] aesKey = SHA256.HashData(Encoding.UTF8.GetBytes("Dalvovik.Windows.IConfiguration"));

        /// <summary>
        /// Returns Base64 text of a random IV followed by the cipher text, so it fits an XML element.
        /// </summary>
        public static string Encrypt(string value, EncryptType encryptType)
        {
            using (var aes = CreateAlgorithm(encryptType))
            {
                var iv = RandomNumberGenerator.GetBytes(aes.BlockSize / 8);
                var cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(value), iv);
                return Convert.ToBase64String(iv.Concat(cipher).ToArray());
            }
        }

        /// <summary>
        /// Undoes Encrypt; text that is not its output throws FormatException or CryptographicException.
        /// </summary>
        public static string Decrypt(string value, EncryptType encryptType)
        {
            using (var aes = CreateAlgorithm(encryptType))
            {
                var data = Convert.FromBase64String(value);
                var ivLength = aes.BlockSize / 8;
                var plain = aes.DecryptCbc(data.AsSpan(ivLength), data.AsSpan(0, ivLength));
                return Encoding.UTF8.GetString(plain);
            }
        }

        private static SymmetricAlgorithm CreateAlgorithm(EncryptType encryptType)
        {
            switch (encryptType)
            {
                case EncryptType.Aes:
                    var aes = Aes.Create();
                    aes.Key = aesKey;
                    return aes;
                default:
                    throw new NotSupportedException($"不支持的加密类型 {encryptType}");
            }
        }
    }
}
