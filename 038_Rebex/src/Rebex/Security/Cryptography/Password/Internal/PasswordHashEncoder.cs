using System;

namespace Rebex.Security.Cryptography.Password.Internal
{
	internal static class EncodingConstants
	{
		/// <summary>
		/// The version is always written as 19, and the costs go in the m, t, p order the decoder
		/// expects.
		/// </summary>
		public const string HashFormat = "${0}$v=19$m={1},t={2},p={3}${4}${5}";
	}

	/// <summary>
	/// Encoder for Argon2 hashes. Hashes are encoded in the modular crypt format (http://pythonhosted.org/passlib/modular_crypt_format.html).
	/// </summary>
	internal static class HashEncoder
	{
		private static readonly char[] PaddingChars = {'='};

		/// <summary>
		/// Encodes the password hash.
		/// </summary>
		/// <param name="hash">The hash.</param>
		/// <param name="kdfParams">The function parameters.</param>
		/// <param name="salt">Salt used when generating the hash.</param>
		/// <returns></returns>
		public static string Encode(ArraySegment<byte> hash, PasswordParams kdfParams, ArraySegment<byte> salt)
		{
			// Trailing '=' padding is dropped, and the decoder restores it. For example, 16 bytes
			// give 24 characters ending in "==", which trim to 22.
			var encodedSalt = Convert.ToBase64String(ToArray(salt)).Trim(PaddingChars);
			var encodedHash = Convert.ToBase64String(ToArray(hash)).Trim(PaddingChars);

			return string.Format(EncodingConstants.HashFormat, kdfParams.Type, kdfParams.MemorySizeInKB,
				kdfParams.Iterations, kdfParams.DegreeOfParallelism, encodedSalt, encodedHash);
		}

		private static byte[] ToArray(ArraySegment<byte> segment)
		{
			// Only the Count bytes starting at Offset are copied, not the whole backing array.
			var buffer = new byte[segment.Count];
			Array.Copy(segment.Array, segment.Offset, buffer, 0, segment.Count);
			return buffer;
		}
	}
}
