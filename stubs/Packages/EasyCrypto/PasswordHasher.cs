// Stand-in of EasyCrypto's PasswordHasher: PBKDF2 (Rfc2898DeriveBytes) hash with the salt embedded in the Base64 string.
using System;
using System.Linq;
using System.Security.Cryptography;

namespace EasyCrypto
{
    public class PasswordHasher
    {
        private const int SaltSize = 16;
        private const int HashSize = 32;
        private const int Iterations = 25000;

        /// <summary>
        /// Returns Base64 of salt followed by hash.
        /// </summary>
        public string HashPasswordAndGenerateEmbeddedSaltAsString(string password)
        {
            var salt = new byte[SaltSize];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }
            return Convert.ToBase64String(salt.Concat(Hash(password, salt)).ToArray());
        }

        /// <summary>
        /// False for a wrong password and for a value that is not such a hash.
        /// </summary>
        public bool ValidatePasswordWithEmbeddedSalt(string password, string hashWithEmbeddedSalt)
        {
            byte[] bytes;
            try
            {
                bytes = Convert.FromBase64String(hashWithEmbeddedSalt ?? "");
            }
            catch (FormatException)
            {
                return false;
            }
            if (bytes.Length != SaltSize + HashSize)
                return false;

            var expected = Hash(password, bytes.Take(SaltSize).ToArray());
            var diff = 0;
            for (var i = 0; i < HashSize; i++)
                diff |= expected[i] ^ bytes[SaltSize + i];
            return diff == 0;
        }

        private static byte[] Hash(string password, byte[] salt)
        {
            using (var kdf = new Rfc2898DeriveBytes(password ?? "", salt, Iterations))
            {
                return kdf.GetBytes(HashSize);
            }
        }
    }
}
