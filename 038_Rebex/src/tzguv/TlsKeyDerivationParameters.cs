/*
 * Holds the inputs ManagedTlsSharedSecret.DeriveKey reads: the procedure name, hash algorithm,
 * HMAC key, bytes placed before and after the secret, and the internal label, seed and protocol
 * read by the TLS_PRF procedure.
 */
using Rebex.Security.Cryptography;

namespace tzguv
{
	public class TlsKeyDerivationParameters
	{
		private string procedure;

		/// <summary>
		/// Left at its default value, DeriveKey uses the shared secret's own default algorithm
		/// instead.
		/// </summary>
		private HashingAlgorithmId hashAlgorithm;

		private byte[] hmacKey;

		private byte[] secretAppend;

		private byte[] secretPrepend;

		internal byte[] Label;

		internal byte[] Seed;

		internal int Protocol;

		public string Procedure
		{
			get
			{
				return procedure;
			}
			set
			{
				procedure = value;
			}
		}

		public HashingAlgorithmId HashAlgorithm
		{
			get
			{
				return hashAlgorithm;
			}
			set
			{
				hashAlgorithm = value;
			}
		}

		public byte[] HmacKey
		{
			get
			{
				return hmacKey;
			}
			set
			{
				hmacKey = value;
			}
		}

		public byte[] SecretAppend
		{
			get
			{
				return secretAppend;
			}
			set
			{
				secretAppend = value;
			}
		}

		public byte[] SecretPrepend
		{
			get
			{
				return secretPrepend;
			}
			set
			{
				secretPrepend = value;
			}
		}
	}
}
