/*
 * Derives key bytes from a password with PBKDF2 using HMAC-SHA1 at a fixed 1000 iterations. The
 * salt is created lazily: the first read of Salt fills it with 40 random bytes. DeriveKey reads
 * the salt through that same property, so a caller gets the same value before or after deriving
 * until ResetSalt or the setter replaces it.
 */
using Rebex;
using Rebex.Security;
using Rebex.Security.Cryptography;
using System.Security.Cryptography;

#nullable restore
#nullable disable
namespace kjkwg
{
    /// <summary>
    /// Represents a password-based key derivation function (PBKDF2).
    /// </summary>
    internal class PasswordKeyDeriver
    {
        internal const int SaltLength = 40;

        private const int IterationCount = 1000;
        private byte[] password;
        private KeyDerivationAlgorithm algorithm;

        private byte[] salt;

        public PasswordKeyDeriver(string password, KeyDerivationAlgorithm algorithm)
            : this(EncodingTools.UTF8.GetBytes(password), algorithm)
        {
        }

        public PasswordKeyDeriver(byte[] password, KeyDerivationAlgorithm algorithm)
        {
            this.password = password;
            this.algorithm = algorithm;
        }

        internal void ResetSalt()
        {
            // After this, the next Salt read or DeriveKey call draws a fresh random 40-byte salt.
            salt = null;
        }

        public byte[] Salt
        {
            get
            {
                if (salt == null)
                    salt = CryptoHelper.GetRandomBytes(SaltLength);
                return salt;
            }
            set { salt = value; }
        }

        public byte[] Password
        {
            get { return password; }
        }

        internal int Iterations
        {
            get { return IterationCount; }
        }

        public byte[] DeriveKey(int keyLength)
        {
            switch (algorithm)
            {
                case KeyDerivationAlgorithm.Pbkdf2Sha1:
                    return Rfc2898DeriveBytes.Pbkdf2(password, Salt, Iterations, HashAlgorithmName.SHA1, keyLength);
                default:
                    // Any algorithm other than Pbkdf2Sha1 is rejected, and the exception names the
                    // algorithm argument.
                    throw new System.ArgumentException("Algorithm for deriving key is not supported", "algorithm");
            }
        }

    }
}
