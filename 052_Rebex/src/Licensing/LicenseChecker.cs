/*
 * Decides whether the code may run: a 16-character key and its 64-byte RSA signature are read from
 * the end of the running assembly's file, the signature is verified, and the key's digits are
 * decoded into an expiry day count. With no key, a trial window based on the assembly build number
 * applies instead. Every failure surfaces as a LicenseException.
 */
namespace Licensing
{
	internal class LicenseChecker
	{
		private LicenseChecker ()
		{
		}
		
		public static bool IsLicensed ()
		{
			string key = ReadVerifiedKey ();
			System.DateTime now, trialEnd;
			
			if (key == null) {
				now = System.DateTime.Now;
				// The trial ends the build number plus 365 days after the base date, so build 3000
				// gives day 3365.
				trialEnd = new System.DateTime (2000, 1, 1).AddDays (typeof (LicenseChecker).Assembly.GetName ().Version.Build + 365);
				
				return now < trialEnd;
				
			}
			
			int[] digits = new int[16];
			string alphabet = "RVWX2AD3J4BC5KL6P7EF8MN9QUSGHTYZ-";
			int i, index;
			
			for (i = 0; i < 16; i++) {
				index = alphabet.IndexOf (key[i]);
				if (index < 0) {
					throw new LicenseException (LicenseError.InvalidKey);
				}
				// Only index 32, the alphabet's last entry, is allowed, and only at positions 4
				// and 10; every other position holds a 5-bit value from 0 to 31.
				if (index == 32 & i != 4 & i != 10) {
					throw new LicenseException (LicenseError.InvalidKey);
				}
				digits[i] = index;
			}
			
			// Three 5-bit digits make each 15-bit value, so digits 0, 14 and 8 of 1, 31 and 31
			// give 1024 days.
			int days = (digits[0] << 10) + (31 - digits[14] << 5) + (31 - digits[8]);
			int check = (digits[1] << 10) + (digits[5] << 5) + digits[11];
			int expected = (31 - digits[3] << 10) + (digits[13] << 5) + digits[12];
			
			if (digits[6] != (days >> 7 & 31)) {
				throw new LicenseException (LicenseError.InvalidKey);
			}
			if (digits[15] != (check >> 9 & 31)) {
				throw new LicenseException (LicenseError.InvalidKey);
			}
			
			// Rotates the 15 bits of check left by 6: bits 9 to 14 drop to 0 to 5, and bits 0 to 8
			// rise to 6 to 14.
			int rotated = ((check & 32256) >> 9) + ((check & 511) << 6);
			
			expected = (int)(expected ^ rotated);
			days = (int)(days ^ check);
			
			if (days != expected) {
				throw new LicenseException (LicenseError.InvalidKey);
			}
			
			System.DateTime expiration = new System.DateTime(2000, 1, 1).AddDays (days);
			System.DateTime today = System.DateTime.Now;
			
			// Outside WinCE, a clock more than 50 days before expiry is rejected as a trial that
			// has not started.
			if ((System.Environment.OSVersion.Platform != System.PlatformID.WinCE) && (today < expiration.AddDays (-50))) {
				throw new LicenseException (LicenseError.InvalidDate);
			}
			
			return today < expiration;
			
		}
		
		public static string ReadVerifiedKey ()
		{
			byte[] signature = new byte[64];
			byte[] keyBytes = new byte[16];
			string path = System.Reflection.Assembly.GetExecutingAssembly ().Location;
			
			System.IO.FileStream stream = null;
			try {
				stream = System.IO.File.Open (path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
				// Reads the last 80 bytes as a signature followed by the key; an ArgumentException
				// returns null, which IsLicensed treats as trial mode.
				stream.Seek (-80, System.IO.SeekOrigin.End);
				stream.Read (signature, 0, 64);
				stream.Read (keyBytes, 0, 16);
			} catch (System.ArgumentException) {
				return null;
			} catch (System.Exception readError) {
				throw new LicenseException (LicenseError.UnableToRead, readError);
			} finally {
				if (stream != null) {
					stream.Close ();
				}
			}
			
			string key = System.Text.Encoding.ASCII.GetString (keyBytes, 0, 16);
			try {
				System.Security.Cryptography.RSAParameters parameters = new System.Security.Cryptography.RSAParameters ();
				parameters.Exponent = (byte[])(LicenseKey.Exponent.Clone ());
				parameters.Modulus = (byte[])(LicenseKey.Modulus.Clone ());
				
				Rebex.Security.Cryptography.RSAManaged rsa = new Rebex.Security.Cryptography.RSAManaged ();
				rsa.ImportParameters (parameters);
				
				// Checks the SHA-1 signature over the raw key bytes.
				bool valid = rsa.VerifyData (keyBytes, System.Security.Cryptography.SHA1.Create (), signature);
				rsa.Clear ();
				
				if (!valid) {
					throw new LicenseException (LicenseError.KeyNotSigned);
				}
				
				return key;
			} catch (System.Exception error) {
				// LicenseExceptions pass through unchanged, while other errors become
				// UnableToValidate.
				if (error is LicenseException) {
					throw error;
				} else {
					throw new LicenseException (LicenseError.UnableToValidate, error);
				}
			}
		}
	}
}
