using System;
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Shared crypto settings and helpers: FIPS mode, random bytes and key-size checks.
	/// </summary>
	internal static class CryptoHelper
	{
		/// <summary>
		/// True when the platform allows only FIPS-validated algorithms.
		/// </summary>
		public static bool UseFipsAlgorithmsOnly
		{
			get { return CryptoConfig.AllowOnlyFipsAlgorithms; }
		}

		public static bool InFipsMode
		{
			get { return UseFipsAlgorithmsOnly; }
		}

		/// <summary>
		/// Windows CNG (bcrypt.dll) is there only on Windows.
		/// </summary>
		public static bool IsCngSupported
		{
			get { return OperatingSystem.IsWindows(); }
		}

		public static RandomNumberGenerator CreateRandomNumberGenerator()
		{
			return RandomNumberGenerator.Create();
		}

		/// <summary>
		/// Returns count bytes from the cryptographic random number generator.
		/// </summary>
		public static byte[] GetRandomBytes(int count)
		{
			byte[] data = new byte[count];
			RandomNumberGenerator.Fill(data);
			return data;
		}

		/// <summary>
		/// Fills the whole buffer from the cryptographic random number generator.
		/// </summary>
		public static void GetRandomBytes(byte[] data)
		{
			if (data == null)
				throw new ArgumentNullException("data");

			RandomNumberGenerator.Fill(data);
		}

		/// <summary>
		/// Hash length in bytes of the algorithm.
		/// </summary>
		public static int GetHashSize(HashingAlgorithmId algorithm)
		{
			int? size = HashingAlgorithm.GetHashByteSize(algorithm);
			if (size == null)
				throw new CryptographicException(StringUtil.Format("Hashing algorithm '{0}' is not supported.", algorithm));

			return size.Value;
		}

		/// <summary>
		/// True when the size (in bits) falls in one of the ranges, on its step.
		/// </summary>
		public static bool IsLegalKeySize(KeySizes[] legalKeySizes, int keySize)
		{
			if (legalKeySizes == null)
				return false;

			foreach (KeySizes sizes in legalKeySizes)
			{
				if (keySize < sizes.MinSize || keySize > sizes.MaxSize)
					continue;

				if (sizes.SkipSize == 0)
				{
					if (keySize == sizes.MinSize)
						return true;
				}
				else if ((keySize - sizes.MinSize) % sizes.SkipSize == 0)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Called by the managed algorithms before first use: one that is not FIPS-validated is refused in FIPS mode.
		/// </summary>
		public static void EnsureAlgorithmTesting(string algorithmName)
		{
			if (UseFipsAlgorithmsOnly)
			{
				throw new CryptographicException(algorithmName + " is not allowed in FIPS mode.");
			}
		}
	}
}
