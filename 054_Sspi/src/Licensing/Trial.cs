/*
 * Decides whether the library may run by reading a 16-byte key and a 64-byte RSA signature from
 * the end of the executing assembly file. It verifies the signature with a fixed public key and
 * then decodes an expiration day count from the key. With no key present, a trial period is
 * derived from the assembly build number instead. Failures surface as LicenseException, whose
 * message is chosen from LicenseError.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Security.Cryptography;

namespace Licensing
{
	internal class LicenseException : Exception
	{
		public LicenseException(LicenseError state) : base(MsgFromState(state)) {}

		public LicenseException(LicenseError state, Exception inner) : base(MsgFromState(state), inner) {}

		/// <summary>
		/// Values not listed here, such as UnableToValidate, fall through to the generic message.
		/// </summary>
		private static string MsgFromState(LicenseError state)
		{
			switch (state)
			{
				case LicenseError.KeyNotSigned:
					return "The license key is not signed.";
				case LicenseError.InvalidKey:
					return "The license key is invalid.";
				case LicenseError.UnableToRead:
					return "The license key cannot be read.";
				case LicenseError.InvalidDate:
					return "Your trial period has not started yet. Please contact Rebex.";
				default:
					return "The license key cannot be validated.";
			}
		}
	}

	internal class LicenseValidator
	{
		// construtor
		private LicenseValidator() {}

		// trial check
		public static bool IsTrialValid()
		{
			// read key
			string key = ReadEmbeddedLicenseKey();
			
			// key not present - trial version
			if (key == null)
			{
				// The build number counts days from 2000-01-01, so build 100 expires 465 days
				// after that date.
				DateTime expirationDate = new DateTime(2000, 1, 1).AddDays(typeof(LicenseValidator).Assembly.GetName().Version.Build + 365);
				return DateTime.Now < expirationDate; // 1 year trial
			}

			// prepare license key
			int[] keyVal = new int[16];
			const string charset = "RVWX2AD3J4BC5KL6P7EF8MN9QUSGHTYZ-";
			int i;
			// Each character becomes its charset index, 0–31, or 32 for the dash; a dash is
			// allowed only at positions 4 and 10.
			for (i = 0; i < 16; i++)
			{
				int ind = charset.IndexOf(key[i]);
				if (ind < 0)
					throw new LicenseException(LicenseError.InvalidKey);
				if (ind == 32 && i != 4 && i != 10)
					throw new LicenseException(LicenseError.InvalidKey);
				keyVal[i] = ind;
			}

			// transform
			int w1 = (keyVal[0]<<10) + ((31-keyVal[14])<<5) + (31-keyVal[8]);
			// Each word packs three 5-bit digits into 15 bits, with some digits inverted as 31
			// minus the digit.
			int w2 = (keyVal[1]<<10) + (keyVal[5]<<5) + keyVal[11];
			int w3 = ((31-keyVal[3])<<10) + (keyVal[13]<<5) + keyVal[12];
			int w4 = (keyVal[7]<<10) + ((31-keyVal[9])<<5) + keyVal[2];

			// validate
			if (keyVal[6] != ((w1&0xF80)>>7))
				throw new LicenseException(LicenseError.InvalidKey);
			// keyVal[6] must equal bits 7–11 of w1 and keyVal[15] bits 9–13 of w2, acting as check
			// digits.
			if (keyVal[15] != ((w2&0x3E00)>>9))
				throw new LicenseException(LicenseError.InvalidKey);

			// decode
			int val2 = ((w2 & 0x7E00) >> 9) + ((w2 & 0x1FF) << 6);
			w4 ^= w1;
			w3 ^= val2;
			// A valid key makes w1 XOR w2 equal w3 XOR the rotated w2, and that value is the
			// expiration day count.
			w1 ^= w2;

			// validate
			if (w1 != w3)
				throw new LicenseException(LicenseError.InvalidKey);

			// get expiration date and compare to actual
			DateTime date = new DateTime(2000, 1, 1).AddDays(w1);
			DateTime dateNow = DateTime.Now;
			// Except on Windows CE, a clock more than 50 days before expiry is rejected rather
			// than treated as valid.
			if (Environment.OSVersion.Platform != PlatformID.WinCE && dateNow < date.AddDays(-50))
				throw new LicenseException(LicenseError.InvalidDate);

			return dateNow < date;
		}

		// read license key from the assembly
		public static string ReadEmbeddedLicenseKey()
		{
			byte[] sign = new byte[64];
			byte[] keyL2 = new byte[16];

			string path = Assembly.GetExecutingAssembly().Location;
			FileStream fs = null;
			try
			{
				fs = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read);
				// The last 80 bytes hold the signature followed by the key.
				fs.Seek(-80, SeekOrigin.End);
				fs.Read(sign, 0, 64);
				fs.Read(keyL2, 0, 16);
			}
			catch (ArgumentException)
			{
				// running in partial trust mode
				return null;
			}
			catch (Exception e)
			{
				throw new LicenseException(LicenseError.UnableToRead, e);
			}
			finally
			{
				if (fs != null)
					fs.Close();
			}

			string key = Encoding.ASCII.GetString(keyL2, 0, 16);
			try
			{
				RSAParameters parms = new RSAParameters();
				parms.Exponent = (byte[]) PublicKey.Exponent.Clone();
				parms.Modulus = (byte[]) PublicKey.Modulus.Clone();

				RSACryptoServiceProvider rsa;
				try
				{
					// If the provider cannot be created, the key is returned without a signature
					// check.
					rsa = new RSACryptoServiceProvider(512);
				}
				catch (CryptographicException)
				{
					// running in partial trust mode
					return key;
				}

				rsa.ImportParameters(parms);
				bool verified = rsa.VerifyData(keyL2, "SHA1", sign);
				rsa.Clear();
				if (!verified)
					throw new LicenseException(LicenseError.KeyNotSigned);
				return key;
			}
			catch (Exception e)
			{
				// KeyNotSigned passes through unchanged, while any other failure is wrapped as
				// UnableToValidate.
				if (e is LicenseException)
					throw e;
				throw new LicenseException(LicenseError.UnableToValidate, e);
			}
		}
	}
}
