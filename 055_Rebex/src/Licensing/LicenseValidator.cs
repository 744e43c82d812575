/*
 * Decides whether the product may run. ReadSignedKey takes a 16-character key and a 64-byte RSA
 * signature from the end of the executing assembly file and verifies the signature. IsValid then
 * decodes the key into an expiration day guarded by checksums. With no key it falls back to a
 * trial counted from the assembly build number. A bad key raises LicenseException, while a passed
 * date returns false.
 */
namespace Licensing {
    using System;
    using System.IO;
    using System.Text;
    using System.Reflection;
    using System.Security.Cryptography;


    /// <summary>
    ///  License key component. Used to validate product licese key.
    /// </summary>
    /// <remarks>
    ///  Product license key is part of this (last) assembly.
    /// </remarks>
    internal class LicenseValidator {
        private LicenseValidator() {
        }


        public static bool IsValid() {
            string key = ReadSignedKey();
            if (key == null) {
                DateTime now = DateTime.Now;

                // Trial ends at one year since the assembly build.
                DateTime trialEnd = new DateTime(2000, 1, 1).AddDays(typeof(LicenseValidator).Assembly.GetName().Version.Build + 365);
                // Example: build 100 gives a trial that ends 465 days after the base date.
                return (now < trialEnd);
            }

            // One license key character has six bits.
            // We have 16 of them.

            int[] values = new int[16];
            string alphabet = "RVWX2AD3J4BC5KL6P7EF8MN9QUSGHTYZ-";

            // ReadSignedKey always yields 16 characters, and any non-ASCII byte decodes to a
            // character outside the alphabet, so it fails here as InvalidKey.
            for (int i = 0; i < 16; i++) {
                // Replace string position is index.
                int index = alphabet.IndexOf(key[i]);
                if (index < 0) {
                    // Character not found.
                    throw new LicenseException(LicenseError.InvalidKey);
                }
                // Index 32 may appear only at positions 4 and 10, so every other value stays in 0
                // to 31 and fits the five-bit packing below.
                if ((index == 32) && (i != 4) && (i != 10)) {
                    // Replace string position 32 is a fake character. It can be found only on fifth and eleventh position in license key.
                    throw new LicenseException(LicenseError.InvalidKey);
                }
                values[i] = index;
            }

            // License key consists of:
            //  - date of expiration
            //  - checksums

            // s1, x1, y1
            int s = (values[0] << 10) + ((31 - values[14]) << 5) + (31 - values[8]);
            // Like s, x and y each pack three five-bit values into 15 bits, and y stores its top
            // value inverted as 31 minus it.
            int x = (values[1] << 10) + (values[5] << 5) + values[11];
            int y = ((31 - values[3]) << 10) + (values[13] << 5) + values[12];

            // check s1
            if (values[6] != ((s >> 7) & 31)) {
                // values[6] and values[15] act as checksums that repeat bits 7 to 11 of s and bits
                // 9 to 13 of x.
                throw new LicenseException(LicenseError.InvalidKey);
            }

            // check x1
            if (values[15] != ((x >> 9) & 31)) {
                throw new LicenseException(LicenseError.InvalidKey);
            }

            // v rotates the 15-bit x left by six. Example: x = 512 gives 1 and x = 1 gives 64.
            int v = (((x & 32256) >> 9) + ((x & 511) << 6));

            y ^= v;

            // The key is accepted only when y ^ v equals s ^ x, and that shared value is the
            // expiration as a day count.
            s ^= x;

            // s is now date of expiration
            if (s != y) {
                throw new LicenseException(LicenseError.InvalidKey);
            }

            // Check expiration
            DateTime expiration = new DateTime(2000, 1, 1).AddDays(s);
            DateTime current = DateTime.Now;
            // Outside Windows CE, a key is refused while its expiration is more than 50 days away.
            // Example: s = 1000 works only from day 950 until day 1000.
            if ((Environment.OSVersion.Platform != PlatformID.WinCE) && (current < expiration.AddDays(-50))) {
                throw new LicenseException(LicenseError.InvalidDate);
            }

            // Reaching the expiration day returns false rather than throwing.
            return (current < expiration);
        }


        /// <summary>
        ///  Reads license key.
        /// </summary>
        /// <returns>
        ///  Returns license key or null if no key is present.
        /// </returns>
        /// <exception cref="LicenseException">
        ///  An exception is thrown when the key exists, but cannot be validated.
        /// </exception>
        public static string ReadSignedKey() {
            byte[] signature = new byte[64];
            byte[] keyBytes = new byte[16];
            string path = Assembly.GetExecutingAssembly().Location;
            FileStream stream = null;

            try {
                stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                // The file must end with the signature followed by the key bytes, so 80 bytes back
                // from the end is the signature's start.
                stream.Seek(-80L, SeekOrigin.End);
                stream.Read(signature, 0, 64);
                stream.Read(keyBytes, 0, 16);
            } catch (ArgumentException) {
                // Running as a single file.
                return null;
            } catch (Exception exception1) {
                // Any other failure becomes UnableToRead, including a seek before the file start
                // when the file is shorter than 80 bytes.
                throw new LicenseException(LicenseError.UnableToRead, exception1);
            } finally {
                if (stream != null) {
                    stream.Close();
                }
            }

            // Key is 16 ASCII characters long and is prepended to signature
            string key = Encoding.ASCII.GetString(keyBytes, 0, 16);

            // validate the signature
            try {
                RSAParameters parameters = new RSAParameters();
                // Cloning means ImportParameters never receives the shared static arrays
                // themselves.
                parameters.Exponent = (byte[])PublicKey.Exponent.Clone();
                parameters.Modulus = (byte[])PublicKey.Modulus.Clone();

                RSACryptoServiceProvider rsa;
                try {
                    rsa = new RSACryptoServiceProvider(512);
                } catch (CryptographicException) {
                    // Win95 without Crypto CSP, return KEY string
                    return key;
                }

                rsa.ImportParameters(parameters);

                // The SHA-1 signature covers the raw 16 key bytes, and Clear releases the key
                // before the result is checked.
                bool verified = rsa.VerifyData(keyBytes, "SHA1", signature);
                rsa.Clear();
                if (!verified) {
                    throw new LicenseException(LicenseError.KeyNotSigned);
                }

                return key;
            } catch (Exception exception2) {
                // The KeyNotSigned exception passes through unchanged, and other failures such as
                // a rejected import are wrapped as UnableToValidate.
                if (exception2 is LicenseException) throw;
                throw new LicenseException(LicenseError.UnableToValidate, exception2);
            }
        }
    }
}
