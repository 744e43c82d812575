// Written from its callers (ltfaq.ahugt, pjqgr.tofbg), after tzguv's ManagedTlsSharedSecret: key material from an agreed raw secret.
using System;
using Rebex.Security.Cryptography;

namespace przdo
{
	/// <summary>
	/// Derives key material from a raw agreed secret: HASH and HMAC hash the secret between
	/// SecretPrepend and SecretAppend, TLS_PRF runs the TLS PRF on that same run of bytes. The hash
	/// given here is taken where the parameters name none.
	/// </summary>
	internal class sjyza : KeyMaterialDeriver
	{
		private readonly byte[] secret;

		private readonly HashingAlgorithmId defaultHashAlgorithm;

		public sjyza(byte[] secret, HashingAlgorithmId defaultHashAlgorithm)
		{
			this.secret = secret;
			this.defaultHashAlgorithm = defaultHashAlgorithm;
		}

		public override byte[] DeriveKeyMaterial(KeyDerivationParameters parameters)
		{
			if (parameters == null)
			{
				throw new ArgumentNullException("parameters");
			}
			HashingAlgorithmId hashAlgorithm = parameters.HashAlgorithm == HashingAlgorithmId.None ? defaultHashAlgorithm : parameters.HashAlgorithm;
			byte[] data = secret;
			if (parameters.SecretPrepend != null)
			{
				data = mzwzo.rjhmi(parameters.SecretPrepend, data);
			}
			if (parameters.SecretAppend != null)
			{
				data = mzwzo.rjhmi(data, parameters.SecretAppend);
			}
			switch (parameters.KeyDerivationFunction)
			{
				case "HASH":
					return HashingAlgorithm.ComputeHash(hashAlgorithm, data);
				case "HMAC":
					using (HashingAlgorithm hmac = new HashingAlgorithm(hashAlgorithm))
					{
						hmac.KeyMode = HashingAlgorithmKeyMode.HMAC;
						hmac.SetKey(parameters.HmacKey);
						return hmac.ComputeHash(data);
					}
				case "TLS_PRF":
					// TLS 1.0 and 1.1 (version 770 and below) take the MD5/SHA-1 pair; the output is a
					// 48-byte master secret whatever the hash.
					if (parameters.Version <= 770)
					{
						hashAlgorithm = HashingAlgorithmId.None;
					}
					swhhl.TlsPrf prf = new swhhl.TlsPrf(hashAlgorithm, data, parameters.Label, parameters.Seed);
					try
					{
						return prf.GetBytes(48);
					}
					finally
					{
						prf.Reset();
					}
				default:
					throw new NotSupportedException("Key derivation function not supported.");
			}
		}
	}
}
