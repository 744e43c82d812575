using System;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Derives key material from a secret agreed with another party's public key; the secret
	/// itself never leaves the deriver.
	/// </summary>
	public abstract class KeyMaterialDeriver : IDisposable
	{
		/// <summary>
		/// Derives key material by the function that the parameters name ("HASH", "HMAC" or
		/// "TLS_PRF").
		/// </summary>
		public abstract byte[] DeriveKeyMaterial(KeyDerivationParameters parameters);

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		internal virtual void Dispose(bool disposing)
		{
		}
	}

	/// <summary>
	/// What <see cref="KeyMaterialDeriver.DeriveKeyMaterial"/> derives: the function, its hash,
	/// the data hashed before and after the secret, the HMAC key, and the TLS PRF's label, seed
	/// and protocol version (0 when unset).
	/// </summary>
	public class KeyDerivationParameters
	{
		public string KeyDerivationFunction { get; set; }
		public HashingAlgorithmId HashAlgorithm { get; set; }
		public byte[] SecretPrepend { get; set; }
		public byte[] SecretAppend { get; set; }
		public byte[] HmacKey { get; set; }
		public byte[] Label { get; set; }
		public byte[] Seed { get; set; }
		public int Version { get; set; }
	}
}
