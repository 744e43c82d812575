/*
 * Derives key bytes from a password with PBKDF2 (HMAC-SHA1, 1000 iterations). The salt is either
 * set by the caller or filled with 40 random bytes the first time it is read. The
 * Rfc2898DeriveBytes instance is created on the first GetBytes call and then kept, so later calls
 * continue the same output. Reset drops both the instance and the salt, so the next call starts
 * over with a new salt unless one is set first.
 */
namespace ioqcn {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Security.Cryptography;

    using Rebex;
    using Rebex.Security;
    using Rebex.Security.Cryptography;

    [SuppressMessage("Performance", "CA1819:Properties should not return arrays")]
    internal class PasswordKeyDerivation {
        internal const int SaltLength = 40;
        private const int IterationCount = 1000;

        private byte[] password;
        private KeyDerivationAlgorithm derivationAlgorithm;

        // needed for PKCS#5 derivation
        private DeriveBytes deriveBytes;
        private byte[] salt;

        public PasswordKeyDerivation(string password, KeyDerivationAlgorithm derivationAlgorithm)
            : this(EncodingTools.UTF8.GetBytes(password), derivationAlgorithm) {
        }

        public PasswordKeyDerivation(byte[] password, KeyDerivationAlgorithm derivationAlgorithm) {
            // The caller's array is kept by reference, not copied.
            this.password = password;
            this.derivationAlgorithm = derivationAlgorithm;
        }

        internal void Reset() {
            deriveBytes = null;
            salt = null;
        }

        public byte[] Salt {
            get {
                // Reading Salt before GetBytes lets the caller record the random salt that
                // derivation will use.
                if (salt == null) {
                    salt = new byte[SaltLength];
                    CryptoHelper.CreateRandomNumberGenerator().GetBytes(salt);
                }

                return this.salt;
            }
            set {
                // Setting null makes the next read generate a fresh random salt. A salt set after
                // the first GetBytes is ignored until Reset.
                this.salt = value;
            }
        }

        /// <summary>
        /// Gets the password used as input to the key derivation function.
        /// </summary>
        /// <value>The password.</value>
        public byte[] Password {
            get { return this.password; }
        }

        /// <summary>
        /// Gets the number of iterations for the algorithm. Currently PKCS#5 v2 supports 1000.
        /// </summary>
        /// <value>The number of iterations for the algorithm.</value>
        internal int Iterations {
            get { return IterationCount; }
        }


        public byte[] GetBytes(int get) {
            if (deriveBytes == null) {
                switch ((derivationAlgorithm)) {
                    case KeyDerivationAlgorithm.Pbkdf2_1000Iterations:
                        deriveBytes = new Rfc2898DeriveBytes(this.password, this.Salt, this.Iterations, HashAlgorithmName.SHA1);
                        break;
                    default:
                        // The instance stays null here, so every later call throws again.
                        throw new ArgumentException("Algorithm for deriving key is not supported", "algorithm");
                }
            }

            // Calls continue one output stream. For example, GetBytes(16) twice yields two
            // different 16-byte blocks, equal to one GetBytes(32).
            return deriveBytes.GetBytes(get);
        }
    }
}
