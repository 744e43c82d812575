using System;
using System.IO;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace LicenseValidation
{
	internal class LicenseChecker
	{
		private LicenseChecker()
		{
		}

		public static bool IsLicenseValid()
		{
			string key = LicenseChecker.ReadLicenseKey();
			if (key == null)
			{
				DateTime now = DateTime.Now;
				DateTime trialEnd = (new DateTime(0x7d0, 1, 1)).AddDays((double)(typeof(LicenseChecker).Assembly.GetName().Version.Build + 0x16d));
				return now < trialEnd;
			}
			int[] digits = new int[16];
			string alphabet = "RVWX2AD3J4BC5KL6P7EF8MN9QUSGHTYZ-";
			for (int i = 0; i < 16; i++)
			{
				int index = alphabet.IndexOf(key[i]);
				if (index < 0)
				{
					throw new LicenseException(LicenseError.InvalidKey);
				}
				if (index == 32 && i != 4 && i != 10)
				{
					throw new LicenseException(LicenseError.InvalidKey);
				}
				digits[i] = index;
			}
			int expiry = (digits[0] << 10) + (31 - digits[14] << 5) + (31 - digits[8]);
			int check = (digits[1] << 10) + (digits[5] << 5) + digits[11];
			int encodedExpiry = (31 - digits[3] << 10) + (digits[13] << 5) + digits[12];
			if (digits[6] != (expiry >> 7 & 31))
			{
				throw new LicenseException(LicenseError.InvalidKey);
			}
			if (digits[15] != (check >> 9 & 31))
			{
				throw new LicenseException(LicenseError.InvalidKey);
			}
			int rotatedCheck = (check & 0x7e00) >> 9 | (check & 511) << 6;
			encodedExpiry ^= rotatedCheck;
			expiry ^= check;
			if (expiry != encodedExpiry)
			{
				throw new LicenseException(LicenseError.InvalidKey);
			}
			DateTime expiryDate = (new DateTime(0x7d0, 1, 1)).AddDays((double)expiry);
			DateTime now1 = DateTime.Now;
			if (Environment.OSVersion.Platform != PlatformID.WinCE && now1 < expiryDate.AddDays(-50))
			{
				throw new LicenseException(LicenseError.InvalidDate);
			}
			return now1 < expiryDate;
		}

		public static string ReadLicenseKey()
		{
			byte[] signature = new byte[64];
			byte[] keyBytes = new byte[16];
			string location = Assembly.GetExecutingAssembly().Location;
			FileStream fileStream = null;
			try
			{
				fileStream = File.Open(location, FileMode.Open, FileAccess.Read, FileShare.Read);
				fileStream.Seek((long)-80, SeekOrigin.End);
				fileStream.Read(signature, 0, 64);
				fileStream.Read(keyBytes, 0, 16);
			}
			catch (ArgumentException)
			{
				return null;
			}
			catch (Exception exception)
			{
				throw new LicenseException(LicenseError.UnableToRead, exception);
			}
			finally
			{
				if (fileStream != null)
				{
					fileStream.Close();
				}
			}
			string str = Encoding.ASCII.GetString(keyBytes, 0, 16);
			try
			{
				RSAParameters parameters = new RSAParameters();
				parameters.Exponent = (byte[])LicensePublicKey.Exponent.Clone();
				parameters.Modulus = (byte[])LicensePublicKey.Modulus.Clone();
				RSACryptoServiceProvider rSACryptoServiceProvider = null;
				try
				{
					rSACryptoServiceProvider = new RSACryptoServiceProvider(0x200);
				}
				catch (CryptographicException)
				{
					return str;
				}
				rSACryptoServiceProvider.ImportParameters(parameters);
				bool flag = rSACryptoServiceProvider.VerifyData(keyBytes, "SHA1", signature);
				rSACryptoServiceProvider.Clear();
				if (!flag)
				{
					throw new LicenseException(LicenseError.KeyNotSigned);
				}
				return str;
			}
			catch (Exception exception1)
			{
				Exception exception2 = exception1;
				if (exception2 is LicenseException)
				{
					throw exception2;
				}
				throw new LicenseException(LicenseError.UnableToValidate, exception2);
			}
		}
	}
}
