/*
 * Turns an encoded Argon2 string of the form "$argon2id$v=19$m=65536,t=3,p=4$salt$hash" (version
 * part optional) into a PasswordParams plus the raw salt and hash bytes. Decode splits the string
 * on '$', uses the part count to decide whether a version part is present and where the later
 * parts sit, then hands each part to DecodeFunction, DecodeVersion and DecodeParameters, which
 * share ParseValueOrThrow for the "name=number" pieces. Every format problem found by these
 * helpers is reported as an ArgumentException whose parameter name is "encodedPasswordHash".
 */
using System;
using System.Globalization;
using System.Linq;
using PasswordParameterEncoding = Rebex.Security.Cryptography.Hashing.Argon2.ArgonType;

namespace Rebex.Security.Cryptography.Password.Internal
{
	/// <summary>
	/// Defines constants for decoding Argon2 hashes.
	/// </summary>
	internal static class DecodingConstants
	{
		public const string ExMsgInvalidHashFormat = "Invalid encoded hash format.";
		public const string ExMsgInvalidKdfFunction = "Invalid encoded hash format. Unknown Argon2 variant: '{0}'";
		public const string ExMsgInvalidKDFParameter = "Invalid encoded hash format. Could not parse '{0}'. Found '{1}'.";
		public const string ExMsgInvalidKDFVersion = "Invalid encoded hash format. The Argon2 version '{0}' is not supported.";
		public const string ExMsgInvalidKDFParameterFormat = "Invalid encoded hash format. Invalid number of argon parameters. Expected 'm=<number>,t=<number>,p=<number>'. Found {0}.";
		public const int ExpectedNumberOfPartsWithoutVersion = 4;
		public const int ExpectedNumberOfPartsWithVersion = 5;
		public const int ExpectedNumberOfKdfParameters = 3;
		public const char KdfParameterSeparator = ',';
		public const string KdfVersionPrefix = "v=";
		public const string KdfMemorySizePrefix = "m=";
		public const string KdfIterationsPrefix = "t=";
		public const string KdfDegreeOfParallelismPrefix = "p=";
		/// <summary>
		/// Indexes count from the variant name, because Decode drops the empty piece before the
		/// leading '$'.
		/// </summary>
		public const int VersionIndex = 1;
		public const int KdfFunctionIndex = 0;
		public const int KdfParameterIndex = 1;
		public const int KdfParameterIndexWithVersion = 2;
		public const int KdfMemorySizeIndex = 0;
		public const int KdfIterationsIndex = 1;
		public const int SaltIndex = 2;
		private const int SaltIndexWithVersion = 3;
		public const int HashMsgIndex = 3;
		private const int HashMsgIndexWithVersion = 4;

		public const string Argon2dFunctionName = "argon2d";
		public const string Argon2iFunctionName = "argon2i";
		public const string Argon2idFunctionName = "argon2id";

		public static readonly char[] Delimiters = { '$' };
	}

	/// <summary>
	/// Decoder for Argon2 hashes.
	/// </summary>
	internal static class HashDecoder
	{
		/// <summary>
		/// Decode given hash
		/// </summary>
		/// <param name="encodedPasswordHash">hash encoded as http://pythonhosted.org/passlib/modular_crypt_format.html</param>
		/// <param name="salt">parsed salt</param>
		/// <param name="hash">parsed hash</param>
		/// <returns>decoded hash</returns>
		public static PasswordParams Decode(string encodedPasswordHash, out byte[] salt, out byte[] hash)
		{
			if (string.IsNullOrEmpty(encodedPasswordHash))
			{
				throw new ArgumentException(DecodingConstants.ExMsgInvalidHashFormat, "encodedPasswordHash");
			}

			// Skip(1) discards whatever precedes the first '$';
			// "$argon2i$m=1,t=2,p=3$c2FsdA$aGFzaA" yields four parts.
			var parts = encodedPasswordHash.Split(DecodingConstants.Delimiters).Skip(1);
			var enumerable = parts as string[] ?? parts.ToArray();
			if (enumerable.Length < DecodingConstants.ExpectedNumberOfPartsWithoutVersion)
			{
				throw new ArgumentException(DecodingConstants.ExMsgInvalidHashFormat, "encodedPasswordHash");
			}

			var funcName = DecodeFunction(enumerable[DecodingConstants.KdfFunctionIndex]);
			var paramIndex = DecodingConstants.KdfParameterIndex;
			var saltIndex = DecodingConstants.SaltIndex;
			var hashMsgIndex = DecodingConstants.HashMsgIndex;
			// Only exactly five parts are read as carrying a version; four parts take the default
			// indexes.
			if (enumerable.Length == DecodingConstants.ExpectedNumberOfPartsWithVersion)
			{
				// Version and therefore shifted indexes
				DecodeVersion(enumerable[DecodingConstants.VersionIndex]);
				// With a version at index 1, parameters, salt and hash each move one place right,
				// to indexes 2, 3 and 4.
				paramIndex++;
				saltIndex++;
				hashMsgIndex++;
			}

			var pwdParams = DecodeParameters(enumerable[paramIndex], funcName);

			var saltStr = enumerable[saltIndex];
			var hashStr = enumerable[hashMsgIndex];
			// Length & 3 is the length modulo 4; the encoder trims '=' padding, so it is restored
			// here. A 22-character salt gives 2 and gets "==" appended to reach 24.
			var saltPadLength = saltStr.Length & 0x0003;
			var saltPaddedStr = saltPadLength > 0 ? saltStr + new string('=', 4 - saltPadLength) : saltStr;
			var hashPadLength = hashStr.Length & 0x0003;
			var hashPaddedStr = hashPadLength > 0 ? hashStr + new string('=', 4 - hashPadLength) : hashStr;

			// Padded text that is still not valid Base64 makes Convert.FromBase64String throw
			// FormatException rather than ArgumentException.
			salt = Convert.FromBase64String(saltPaddedStr);
			hash = Convert.FromBase64String(hashPaddedStr);
			return pwdParams;
		}

		private static PasswordParams DecodeParameters(string kdfString, PasswordParameterEncoding kdfName)
		{
			// Parameters must appear in the fixed order m, t, p; "t=3,m=65536,p=4" fails on the
			// first prefix check.
			var kdfParams = kdfString.Split(DecodingConstants.KdfParameterSeparator);
			if (kdfParams.Length != 3)
			{
				throw new ArgumentException(string.Format(DecodingConstants.ExMsgInvalidKDFParameterFormat, kdfString),
					"encodedPasswordHash");
			}

			var memorySize = ParseValueOrThrow(kdfParams[0], DecodingConstants.KdfMemorySizePrefix);
			var iterationCount = ParseValueOrThrow(kdfParams[1], DecodingConstants.KdfIterationsPrefix);
			var paralelism = ParseValueOrThrow(kdfParams[2], DecodingConstants.KdfDegreeOfParallelismPrefix);
			return new PasswordParams(kdfName, memorySize, iterationCount, paralelism);
		}

		private static uint DecodeVersion(string versionString)
		{
			// The cast cannot wrap, because NumberStyles.None lets ParseValueOrThrow return only
			// non-negative values.
			var version = (uint)ParseValueOrThrow(versionString, DecodingConstants.KdfVersionPrefix);
			// 0x13 is 19, the only version accepted, matching the "v=19" that the encoder writes.
			if (version != 0x13)
			{
				throw new ArgumentException(string.Format(DecodingConstants.ExMsgInvalidKDFVersion, version),
					"encodedPasswordHash");
			}

			return version;
		}

		private static int ParseValueOrThrow(string source, string expectedPrefix)
		{
			// The prefix match is ordinal and case-sensitive, so "M=65536" is rejected.
			if (string.IsNullOrEmpty(source) || !source.StartsWith(expectedPrefix, StringComparison.Ordinal))
			{
				throw new ArgumentException(
					string.Format(DecodingConstants.ExMsgInvalidKDFParameter, expectedPrefix, source),
					"encodedPasswordHash");
			}

			int result;
			// NumberStyles.None accepts digits only: no sign, whitespace or thousands separators.
			// "m=" with nothing after it, or a value above int.MaxValue, fails to parse and ends
			// in the same exception.
			if (!TryParseHelper.TryParseInt(source.Substring(expectedPrefix.Length), NumberStyles.None,
				CultureInfo.InvariantCulture, out result))
			{
				throw new ArgumentException(
					string.Format(DecodingConstants.ExMsgInvalidKDFParameter, expectedPrefix, source),
					"encodedPasswordHash");
			}
			return result;
		}

		private static PasswordParameterEncoding DecodeFunction(string functionString)
		{
			// The match is exact and case-sensitive; "Argon2id" is not recognized.
			switch (functionString)
			{
				case DecodingConstants.Argon2iFunctionName:
					return PasswordParameterEncoding.Argon2i;
				case DecodingConstants.Argon2dFunctionName:
					return PasswordParameterEncoding.Argon2d;
				case DecodingConstants.Argon2idFunctionName:
					return PasswordParameterEncoding.Argon2id;
			}

			throw new ArgumentException(string.Format(DecodingConstants.ExMsgInvalidKdfFunction, functionString),
				"encodedPasswordHash");
		}

		private static class TryParseHelper
		{
			/// <summary>
			/// Wraps int.Parse so that any exception it raises, whether for bad format or overflow,
			/// becomes a false return with result set to 0.
			/// </summary>
			public static bool TryParseInt(string source, NumberStyles style, CultureInfo provider, out int result)
			{
				try
				{
					// ReSharper disable once AssignNullToNotNullAttribute
					result = int.Parse(source, style, provider);
					return true;
				}
				// ReSharper disable once EmptyGeneralCatchClause
		#pragma warning disable 168
				catch (Exception e)
		#pragma warning restore 168
				{
				}

				result = 0;
				return false;
			}
		}
	}
}
