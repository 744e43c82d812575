/*
 * Declares shared types with no behavior: an interface exposing an inner mqard object, enums for
 * key sources, ciphers, stream kinds and disposal states, and a default hash algorithm constant.
 */
using Rebex.Security.Cryptography;

namespace pghaz
{
	interface IInnerObjectProvider
	{
		mqard Inner { get; }
	}

	internal enum KeySourceKind
	{
		Symmetric,

		Asymmetric,

		Password
	}

	internal enum CipherKind
	{
		/// <summary>
		/// Values are explicit; -1 lies outside the non-negative range of the cipher members, and
		/// no member takes 4.
		/// </summary>
		Undefined = -1,

		TripleDes = 0,

		RC2 = 1,

		Aes128 = 2,

		Aes192 = 3,

		PbeShaRC2With40BitKey = 5,

		PbeShaRC2With128BitKey = 6,
	}

	internal enum EncryptionStreamKind
	{
		Symmetric,

		Asymmetric,

		BufferLimitReached
	}

	internal enum DisposalState
	{
		NotQueued,

		Queued,

		AlreadyDisposing
	}

	internal static class CryptographyTestDefaults
	{
		/// <summary>
		/// A const value is copied into each place that uses it.
		/// </summary>
		public const HashingAlgorithmId HashAlgorithm = HashingAlgorithmId.SHA256;
	}
}
