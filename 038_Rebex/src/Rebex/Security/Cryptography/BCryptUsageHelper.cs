using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Helper methods serving for BCrypt usage.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static class BCryptUsageHelper
	{
		public const int Sha1HashSize = 20;
		public const int Sha256HashSize = 32;
		public const int Sha512HashSize = 64;

		public static readonly byte[] EncodedAlgorithmName;

		private static readonly Dictionary<CipherMode, string> chainingModes;

		/// <summary>
		/// Wraps IntPtr.Zero for calls that take no caller-allocated object memory.
		/// </summary>
		public static BCryptNative.BCryptObjectMemoryBuffer NullBuffer;

		static BCryptUsageHelper()
		{
			NullBuffer = new BCryptNative.BCryptObjectMemoryBuffer(IntPtr.Zero);
			EncodedAlgorithmName = Encoding.Unicode.GetBytes("EncodedAlgorithmName");
			chainingModes = new Dictionary<CipherMode, string>
			{
				{ CipherMode.CBC, BCryptConstants.BCRYPT_CHAIN_MODE_CBC },
				{ CipherMode.ECB, BCryptConstants.BCRYPT_CHAIN_MODE_ECB }
			};
		}

		/// <summary>
		/// Converts a length in bytes to a length in bits.
		/// </summary>
		public static int BytesToBits(int numberOfBytes)
		{
			return numberOfBytes * 8;
		}

		/// <summary>
		/// Converts <see cref="CipherMode"/> to the BCrypt chaining mode name.
		/// </summary>
		/// <param name="chainingMode">The block cipher mode.</param>
		/// <returns>BCrypt name of the chaining mode.</returns>
		public static string BCryptChainingModeToString(CipherMode chainingMode)
		{
			// Only CBC and ECB are mapped; any other mode throws KeyNotFoundException.
			return chainingModes[chainingMode];
		}

		/// <summary>
		/// Obtains the current value of the specified property for an algorithm or hash provider.
		/// </summary>
		/// <param name="property">Name of the property to retrieve.</param>
		/// <param name="algorithmProvider">Handle of the algorithm provider</param>
		/// <returns>value of the specified property</returns>
		public static int AlgorithmPropertyValue(string property, SafeHandle algorithmProvider)
		{
			if (algorithmProvider == null)
				throw new ArgumentNullException("algorithmProvider");

			byte[] buffer = new byte[sizeof(int)];
			int resultSize = 0;
			// The property is read into a 4-byte buffer, so only DWORD-sized properties fit here.
			BCryptNative.ThrowIfFailed(BCryptNative.BCryptGetProperty(algorithmProvider, property, buffer, buffer.Length, ref resultSize, 0));

			return BitConverter.ToInt32(buffer, 0);
		}

		/// <summary>
		/// Retrieves the authentication tag lengths supported by the algorithm provider.
		/// </summary>
		public static BCryptNative.BCRYPT_AUTH_TAG_LENGTHS_STRUCT PropBCryptAuthTagLength(CommonAlgorithmProvider algorithmProvider)
		{
			return GetPropertyStructure<BCryptNative.BCRYPT_AUTH_TAG_LENGTHS_STRUCT>("AuthTagLength", (BCryptNative.SafeAlgorithmProvider)algorithmProvider);
		}

		/// <summary>
		/// Retrieves the legal key sizes of a block cipher.
		/// </summary>
		/// <param name="algorithmProvider">The algorithm provider.</param>
		/// <returns><see cref="KeySizes"/> array.</returns>
		public static KeySizes[] RetrieveBlockCipherLegalKeySizes(CommonAlgorithmProvider algorithmProvider)
		{
			BCryptNative.BCRYPT_KEY_LENGTHS_STRUCT keySizes = GetPropertyStructure<BCryptNative.BCRYPT_KEY_LENGTHS_STRUCT>(BCryptNative.BCRYPT_KEY_LENGTHS, (BCryptNative.SafeAlgorithmProvider)algorithmProvider);
			return new KeySizes[] { KeySizesConvert(keySizes) };
		}

		/// <summary>
		/// Converts <see cref="BCryptNative.BCRYPT_KEY_LENGTHS_STRUCT"/> to <see cref="KeySizes"/> object.
		/// </summary>
		/// <param name="keySizes">The value to convert.</param>
		/// <returns>converted value <see cref="KeySizes"/></returns>
		public static KeySizes KeySizesConvert(BCryptNative.BCRYPT_KEY_LENGTHS_STRUCT keySizes)
		{
			return new KeySizes(keySizes.dwMinLength, keySizes.dwMaxLength, keySizes.dwIncrement);
		}

		/// <summary>
		/// Gets the DSA hash algorithm corresponding to the specified group size in bytes.
		/// </summary>
		/// <param name="groupSize">Length, in bytes, of the subgroup.</param>
		public static BCryptNative.HASHALGORITHM_ENUM GetDsaHashAlgorithm(int groupSize)
		{
			// The group size equals the digest size: 20 bytes selects SHA-1, 32 selects SHA-256
			// and 64 selects SHA-512. Any other size throws.
			if (groupSize == Sha1HashSize)
				return BCryptNative.HASHALGORITHM_ENUM.DSA_HASH_ALGORITHM_SHA1;
			if (groupSize == Sha256HashSize)
				return BCryptNative.HASHALGORITHM_ENUM.DSA_HASH_ALGORITHM_SHA256;
			if (groupSize == Sha512HashSize)
				return BCryptNative.HASHALGORITHM_ENUM.DSA_HASH_ALGORITHM_SHA512;
			throw new ArgumentOutOfRangeException("groupSize");
		}

		/// <summary>
		/// Converts a length in bits to a length in bytes.
		/// </summary>
		public static int BitsToBytes(int numberOfBits)
		{
			// Integer division truncates, so 12 bits give 1 byte.
			return numberOfBits / 8;
		}

		/// <summary>
		/// Determines whether the value lies within the specified inclusive range.
		/// </summary>
		public static bool IsInRange(int value, int min, int max)
		{
			return RangeHelper.IsInclusiveInRange(value, min, max);
		}

		/// <summary>
		/// Allocates the hash object buffer where the platform requires it.
		/// </summary>
		/// <param name="algorithmProvider">The algorithm provider.</param>
		/// <returns>The allocated buffer and its size, or null.</returns>
		public static Tuple<BCryptNative.BCryptObjectMemoryBuffer, int> AllocateHashObject(CommonAlgorithmProvider algorithmProvider)
		{
			// On Vista and Windows 7 the caller allocates the hash object memory; elsewhere this
			// returns null and the caller must handle that.
			if (CngPlatform.IsVistaFamily || CngPlatform.IsWindows7Family)
			{
				int hashObjectSize = AlgorithmPropertyValue(BCryptNative.BCRYPT_OBJECT_LENGTH, (BCryptNative.SafeAlgorithmProvider)algorithmProvider);
				return Tuple.Create(new BCryptNative.BCryptObjectMemoryBuffer(Marshal.AllocHGlobal(hashObjectSize)), hashObjectSize);
			}
			return null;
		}

		private static T GetPropertyStructure<T>(string property, SafeHandle algorithmProvider)
		{
			if (algorithmProvider == null)
				throw new ArgumentNullException("algorithmProvider");
			// An invalid handle is rejected before unmanaged memory is allocated.
			if (algorithmProvider.IsInvalid)
				throw new ArgumentException("algorithmProvider");

			Type typeOfStructure = typeof(T);
			int size = Marshal.SizeOf(typeOfStructure);
			using (BCryptNative.BCryptObjectMemoryBuffer buffer = new BCryptNative.BCryptObjectMemoryBuffer(Marshal.AllocHGlobal(size)))
			{
				int resultSize = 0;
				BCryptNative.ThrowIfFailed(BCryptNative.BCryptGetProperty(algorithmProvider, property, buffer.DangerousGetHandle(), size, ref resultSize, 0));
				// PtrToStructure copies the data into a managed value before the using block frees
				// the unmanaged buffer.
				return (T)Marshal.PtrToStructure(buffer.DangerousGetHandle(), typeOfStructure);
			}
		}
	}
}
