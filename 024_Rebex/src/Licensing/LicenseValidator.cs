/*
 * Decides whether the library may run. It reads a 16-character key and a 64-byte signature from
 * the end of the executing assembly's file and checks the signature against the embedded RSA key.
 * It then decodes the key and cross-checks its packed fields. IsTrialActive calls ReadSignedKey
 * first. When no key is found, a window derived from the assembly build number decides instead.
 * Failures surface as LicenseException.
 */
namespace Licensing {
    using System;
    using System.Reflection;
    using System.Text;
    using System.Security.Cryptography;
    using System.IO;


	internal class LicenseValidator {

		private LicenseValidator() {
		}

		public static bool IsTrialActive() {

			string key = ReadSignedKey();

            if (key == null) {
                var now = DateTime.Now;
                // With no key, the trial runs until 365 days past the build number, counted in
                // days from 1 January 2000. For example, build 100 gives 465 days, which ends on
                // 10 April 2001.
                var built = new DateTime(2000, 1, 1).AddDays(typeof(LicenseValidator).Assembly.GetName().Version.Build + 365);
                return now < built;
            }

			int[] k = new int[16];
            string valid_chars = "RVWX2AD3J4BC5KL6P7EF8MN9QUSGHTYZ-";

            int i;
			// Each character becomes its index in the alphabet. Index 32, the dash, is only
			// allowed at positions 4 and 10.
			for (i = 0; i < 16; i++) {
				int index = valid_chars.IndexOf(key[i]);
				if (index < 0) {
					throw new LicenseException(LicenseError.InvalidKey);
				}
				if (index == 32 && (i != 4 && i != 10)) {
					throw new LicenseException(LicenseError.InvalidKey);
				}
				k[i] = index;
			}

			// Each field packs three 5-bit digits into 15 bits. Some digits are stored inverted,
			// as 31 minus the value.
			int date = (k[0] << 10) + ((31 - k[14]) << 5) + (31 - k[8]);
			int count = (k[1] << 10) + (k[5] << 5) + k[11];
			int checksum1 = ((31 - k[3]) << 10) + (k[13] << 5) + k[12];
			int checksum2 = (k[7] << 10) + ((31 - k[9]) << 5) + k[2];

			if (k[6] != ((date >> 7) & 0x1f)) {
				throw new LicenseException(LicenseError.InvalidKey);
			}
			if (k[15] != ((count >> 9) & 0x1f)) {
				throw new LicenseException(LicenseError.InvalidKey);
			}

			// product rotates the 15-bit count: its top 6 bits move to the bottom, and its low 9
			// bits shift up by 6.
			int product = ((count & 0x7e00) >> 9) + ((count & 0x1ff) << 6);
			checksum2 ^= date;
			checksum1 ^= product;
			date ^= count;

			if (date != checksum1) {
				throw new LicenseException(LicenseError.InvalidKey);
			}

			DateTime expiration_date = new DateTime(2000, 1, 1).AddDays(date);

			DateTime now2 = DateTime.Now;
			// Outside Windows CE, a key whose expiry is more than 50 days away is rejected as not
			// yet started.
			if (Environment.OSVersion.Platform != PlatformID.WinCE && now2 < expiration_date.AddDays(-50)) {
				throw new LicenseException(LicenseError.InvalidDate);
			}

			return now2 < expiration_date;

		}

        /// <summary>
        /// An ArgumentException while opening or reading returns null, so the caller falls back to
        /// the build-based trial. Any other I/O failure becomes UnableToRead.
        /// </summary>
        public static string ReadSignedKey() {

            byte[] sig = new byte[64];
            byte[] key_id = new byte[16];

            string path = System.Reflection.Assembly.GetExecutingAssembly().Location;
            FileStream s = null;
            try {
                s = System.IO.File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read);
				// The file's last 80 bytes are the signature followed by the 16 ASCII key bytes.
				s.Seek(-64-16, SeekOrigin.End);
                s.Read(sig, 0, 64);
                s.Read(key_id, 0, 16);
            } catch (ArgumentException) {
                return null;
            } catch (Exception e) {
                throw new LicenseException(LicenseError.UnableToRead, e);
            } finally {
                if (s != null) s.Close();
            }

			string key = Encoding.ASCII.GetString(key_id, 0, 16);

            try {

                RSAParameters key_info = new RSAParameters();
                key_info.Exponent = (byte[])RsaKey.Exponent.Clone();
                key_info.Modulus = (byte[])RsaKey.Modulus.Clone();

                RSACryptoServiceProvider rsa;
                try {
                    rsa = new RSACryptoServiceProvider(512);
                } catch (CryptographicException ce) {
                    throw new LicenseException(LicenseError.UnableToValidate, ce);
                }

                rsa.ImportParameters(key_info);

                // verify signature
                bool ok = rsa.VerifyData(key_id, "SHA1", sig);
                rsa.Clear();
                
                if (!ok) {
                    throw new LicenseException(LicenseError.KeyNotSigned);
                }
				return key;

			} catch (Exception e) {
				// A LicenseException raised inside is rethrown as is. Anything else is wrapped as
				// UnableToValidate.
				if (e is LicenseException) {
                    throw e;
                }
				throw new LicenseException(LicenseError.UnableToValidate, e);
			}

		}

	}

}
