using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
namespace Licensing
{
	/// <summary>
	/// Maps each LicenseError to a fixed user-facing message, so callers pass only an error code
	/// and, optionally, the underlying exception.
	/// </summary>
	internal class LicenseException : Exception
	{
		public LicenseException(LicenseError error) :  base (GetMessage(error))
		{
		}
		
		public LicenseException(LicenseError error, Exception inner) :  base (GetMessage(error), inner)
		{
		}
		
		private static string GetMessage(LicenseError error)
		{
			LicenseError value = error;
			switch (value)
			{
				case LicenseError.KeyNotSigned:
				{
					return "The license key is not signed.";
				}
				
				case LicenseError.InvalidKey:
				{
					return "The license key is invalid.";
				}
				
				case LicenseError.UnableToRead:
				{
					return "The license key cannot be read.";
				}
				
				case LicenseError.InvalidDate:
				{
					return "Your trial period has not started yet. Please contact Rebex.";
				}
				
				// Covers UnableToValidate and any value outside the enum.
				default:
				{
					return "The license key cannot be validated.";
				}
				
			}

		}
		
	}

	internal class LicenseValidator
	{
		private LicenseValidator()
		{
		}
		
		
		/// <summary>
		/// Returns true while a trial or keyed license is still current, and throws
		/// LicenseException for a malformed, unsigned or not-yet-started key. A null result from
		/// ReadLicenseKey is what selects the trial path.
		/// </summary>
		public static bool IsLicenseValid()
		{
			string key = ReadLicenseKey();
			DateTime now, trialEnd;

			if (key == null)
			{
				now = DateTime.Now;
				// The trial length comes from the assembly's build number: the trial ends that
				// many days, plus a year, after the fixed base date.
				trialEnd = new DateTime(2000, 1, 1).AddDays(typeof(LicenseValidator).Assembly.GetName().Version.Build + 365);
				return now < trialEnd;
			}

			int[] digits = new int[16];
            const string alphabet = "RVWX2AD3J4BC5KL6P7EF8MN9QUSGHTYZ-";
			int i, index;
			
			// Only 16 characters are decoded, and ReadLicenseKey always returns exactly 16 ASCII
			// characters.
			for (i = 0; i < 16; i ++)
			{
				index = alphabet.IndexOf(key[i]);
				if (index < 0)
				{
					throw new LicenseException(LicenseError.InvalidKey);
				}
				
				// Index 32 is the hyphen, the last character of the alphabet, and it is accepted
				// only as a separator at positions 4 and 10.
				if (index == 32 && i != 4 && i != 10)
				{
					throw new LicenseException(LicenseError.InvalidKey);
				}
				
				digits[i] = index;
			}

			// Each digit holds 5 bits (0–31), so three digits pack into a 15-bit value. Some
			// digits are stored inverted, as 31 minus the value.
			int days = (digits[0] << 10) + ((31 - digits[14]) << 5) + (31 - digits[8]);
			int check = (digits[1] << 10) + (digits[5] << 5) + digits[11];
			int mirror = ((31 - digits[3]) << 10) + (digits[13] << 5) + digits[12];
			
			// Digits 6 and 15 are check digits over bits 7–11 of days and bits 9–13 of check.
			if (digits[6] != ((days >> 7) & 31))
			{
				throw new LicenseException(LicenseError.InvalidKey);
			}
			
			if (digits[15] != ((check >> 9) & 31))
			{
				throw new LicenseException(LicenseError.InvalidKey);
			}
			
			// Rotates the 15 bits of check right by 9: bits 9–14 become the low 6 bits, and bits
			// 0–8 move up by 6.
			int rotated = ((check & 32256) >> 9) + ((check & 511) << 6);
			
			mirror = mirror ^ rotated;
			days = days ^ check;
			
			// The mirror field XORed with the rotated check must equal days XORed with check. Once
			// this passes, days holds the decoded day count.
			if (days != mirror)
			{
				throw new LicenseException(LicenseError.InvalidKey);
			}

			DateTime expiry = new DateTime(2000, 1, 1).AddDays(days), currentTime = DateTime.Now;
			// A key whose expiry is more than 50 days ahead is rejected as not yet started, except
			// on Windows CE.
			if (Environment.OSVersion.Platform != PlatformID.WinCE && currentTime < expiry.AddDays(-50))
			{
				throw new LicenseException(LicenseError.InvalidDate);
			}

			return currentTime < expiry;
		}
		
		/// <summary>
		/// Reads the last 80 bytes of the executing assembly's file, a 64-byte RSA signature
		/// followed by the 16-byte key, and verifies the signature over the key bytes with SHA-1.
		/// </summary>
		public static string ReadLicenseKey()
		{
			byte[] signature = new byte[64], keyBytes = new byte[16];
			string path = Assembly.GetExecutingAssembly().Location;
			FileStream stream = null;
			
			try
			{
				stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read);
				stream.Seek(-80, SeekOrigin.End);
				stream.Read(signature, 0, 64);
				stream.Read(keyBytes, 0, 16);
			}
			catch (ArgumentException)
			{
				// An ArgumentException while opening or seeking is treated as having no embedded
				// key, and the null result sends IsLicenseValid to the trial path.
				return null;
			}
			catch (Exception ex)
			{
				throw new LicenseException(LicenseError.UnableToRead, ex);
			}
			finally
			{
				if (stream != null)
				{
					stream.Close();
				}
			}

			String key = Encoding.ASCII.GetString(keyBytes, 0, 16);

			RSAParameters parameters;
			RSACryptoServiceProvider rsa = null;

			try
			{
				parameters = new RSAParameters();
				// Copies the static key arrays, so nothing done through parameters reaches the
				// shared fields.
				parameters.Exponent = (byte[]) LicensePublicKey.Exponent.Clone();
				parameters.Modulus = (byte[]) LicensePublicKey.Modulus.Clone();
				
				try
				{
					rsa = new RSACryptoServiceProvider(512);
				}
				catch (CryptographicException)
				{
					// some systems are locked up or don't have required cryptographic service provider installed
					// on such systems, assume the key is ok (there is no reason to falsely invalidate)
					return key;
				}

				rsa.ImportParameters(parameters);
				bool verified = rsa.VerifyData(keyBytes, "SHA1", signature);

				rsa.Clear();
				
				if (!verified)
				{
					throw new LicenseException(LicenseError.KeyNotSigned);
				}

				return key;
			}
			catch (Exception ex)
			{
				// Rethrows a LicenseException unchanged, so KeyNotSigned is not rewrapped as
				// UnableToValidate.
				if (ex is LicenseException)
				{
					throw ex;
				}
				
				throw new LicenseException(LicenseError.UnableToValidate, ex);
			}
		}

	}

	internal class LicensePublicKey
	{
		public LicensePublicKey()
		{
		}
		
		/// <summary>
		/// Exponent and Modulus are big-endian byte arrays, as RSAParameters expects.
		/// </summary>
		public static readonly byte[] Exponent = new byte[]{0, 1, 0, 1};
        // placeholder: 64-byte RSA public key modulus
        public static readonly byte[] Modulus = new byte[64];
	}

	internal enum LicenseError: int
	{
		/// <summary>
		/// Zero is the enum's default value, and GetMessage maps it to the generic message.
		/// </summary>
		UnableToValidate = 0,
		KeyNotSigned = 1,
		InvalidKey = 2,
		UnableToRead = 3,
		InvalidDate = 4
	}
	
}
