/*
 * Shared contracts and constants with no logic of their own: a name-and-flag pair, accessors that
 * get or set values by a string name or key, a one-argument transform delegate, a factory for
 * authenticated ciphers, curve name strings, a read-only property bag and a default hashing
 * algorithm id.
 */
#nullable enable
namespace jmfbx
{
	internal struct NamedFlag
	{
		public string? Name;

		public bool IsSet;
	}
	internal interface IMemberAccessor
	{
		T GetValue<T>(object target, string name);

		void SetValue<T>(object target, string name, T value);
	}
	internal delegate TResult Transform<TInput, TResult>(TInput input);
	/// <summary>
	/// Offers two families per direction, all taking the same key and parameters. The Authenticated
	/// pair extends ICipherTransform, works on byte arrays and handles the tag in a separate call.
	/// The Aead pair takes nonce, data and tag together in one call.
	/// </summary>
	internal interface IAeadCipherFactory
	{
		IAuthenticatedEncryptor CreateEncryptor(byte[] key, ycubx parameters);

		IAuthenticatedDecryptor CreateDecryptor(byte[] key, ycubx parameters);

		IAeadEncryptor CreateAeadEncryptor(byte[] key, ycubx parameters);

		IAeadDecryptor CreateAeadDecryptor(byte[] key, ycubx parameters);
	}
	internal interface IOpenFile : IFileHandle
	{
		xkwaa GetInfo();
	}
	internal interface IValueStore
	{
		object GetValue(string key);

		void SetValue(string key, object value);
	}
	internal static class CurveNames
	{
		public const string None = "none";

		public const string NistP256 = "nistp256";

		public const string NistP384 = "nistp384";

		public const string NistP521 = "nistp521";

		public const string BrainpoolP256r1 = "brainpoolp256r1";

		public const string BrainpoolP384r1 = "brainpoolp384r1";

		public const string BrainpoolP512r1 = "brainpoolp512r1";

		public const string Secp256k1 = "secp256k1";

		/// <summary>
		/// Secp256r1 and NistP256 are different strings here, so a match on name treats them as two
		/// curves.
		/// </summary>
		public const string Secp256r1 = "secp256r1";

		public const string Secp384r1 = "secp384r1";

		public const string Secp521r1 = "secp521r1";

		public const string Curve25519 = "curve25519";

		public const string X25519 = "x25519";

		public const string Ed25519 = "ed25519";
	}
	internal interface IReadOnlyPropertyBag
	{
		object this[string key] { get; }

		System.Collections.Generic.ICollection<string> Keys { get; }

		System.Collections.Generic.ICollection<object> Values { get; }

		bool ContainsKey(string key);

		System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, object>> GetEnumerator();
	}
	internal static class InternalHashingAlgorithms
	{
		public const Rebex.Security.Cryptography.HashingAlgorithmId Default = (Rebex.Security.Cryptography.HashingAlgorithmId)9;
	}
}
