/*
 * Derives key material from a secret agreement between a private key handle and the other party's
 * key handle. DeriveKey dispatches on the parameters' ExternalId. Each branch computes a fresh
 * secret, collects optional KDF parameters into a list, and passes both with the id string to
 * DeriveKeyCore, which calls BCryptDeriveKey. Each branch disposes its secret handle when it
 * returns. Disposing with disposeAll also disposes the other key handle before the base class
 * cleanup.
 */
using System.Collections.Generic;
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
	//ECDH
	[System.Security.SecuritySafeCritical]
	internal class CommonKeyDerivation : KeyDerivationFunction
	{
		private const int TlsPrfSeedLength = 64;

		private readonly BCryptNative.SafeAsymmetricKey otherKeyHandle;
		private readonly BCryptNative.SafeAsymmetricKey privateKeyHandle;
		/// <summary>
		/// Receives the handle from the most recent secret agreement; CalculateSecret also returns
		/// it to the caller, whose using block disposes it.
		/// </summary>
		private BCryptNative.SafeBcryptSecretHandle secretHandle;

		public CommonKeyDerivation(BCryptNative.SafeAsymmetricKey privateKeyHandle, BCryptNative.SafeAsymmetricKey otherKeyHandle)
		{
			this.privateKeyHandle = privateKeyHandle;
			this.otherKeyHandle = otherKeyHandle;
		}

		[System.Security.SecuritySafeCritical]
		private void OtherKeyHandleDispose()
		{
			otherKeyHandle.Dispose();
		}

		/// <summary>
		/// The other key handle is disposed only on a full disposal; the base cleanup runs in both
		/// cases.
		/// </summary>
		internal override void DisposeHandles(bool disposeAll)
		{
			if (disposeAll)
			{
				OtherKeyHandleDispose();
			}
			base.DisposeHandles(disposeAll);
		}

		public override byte[] DeriveKey(KeyDerivationParameters kdf)
		{
			// An id outside the four listed strings throws a CryptographicException.
			switch (kdf.ExternalId)
			{
				case "ecdh-hkdf-sha256":
					return DeriveKeyHash(kdf);
				case "ecdh-kdf-sha256":
					return DeriveKeyHmac(kdf);
				case "kdf-binding":
					return DeriveKeyTls(kdf);
				case "raw-shared-secret":
					return DeriveRawSharedSecret();
				default:
					throw new CryptographicException("unsupported algorihthm");
			}
		}

		private byte[] DeriveRawSharedSecret()
		{
			using (BCryptNative.SafeBcryptSecretHandle safeSecretHandle = CalculateSecret())
				return DeriveKeyCore(null, safeSecretHandle, "raw-shared-secret");
		}

		private byte[] DeriveKeyHmac(KeyDerivationParameters kdf)
		{
			using (BCryptNative.SafeBcryptSecretHandle safeSecretHandle = CalculateSecret())
			{
				List<KdfParameter> parameters = new List<KdfParameter>();
				AddHashAlgorithm(kdf, parameters);
				AddSecretPrepend(kdf, parameters);
				AddSecretAppend(kdf, parameters);
				// An HMAC key is added only when present and non-empty.
				if (kdf.HmacKey != null && kdf.HmacKey.Length != 0)
				{
					KdfParameter hmacKey = new KdfParameter(BCryptNative.KdfParameterType.HmacKey, kdf.HmacKey);
					parameters.Add(hmacKey);
				}
				return DeriveKeyCore(parameters, safeSecretHandle, "ecdh-kdf-sha256");
			}
		}

		private byte[] DeriveKeyTls(KeyDerivationParameters kdf)
		{
			// The label must be non-empty and the seed exactly 64 bytes; either check fails before
			// any secret agreement is made.
			if (kdf.Label == null || kdf.Label.Length == 0)
				throw new CryptographicException("TLS PRF label is missing.");
			if (kdf.Seed == null || kdf.Seed.Length != TlsPrfSeedLength)
				throw new CryptographicException("TLS PRF seed has invalid length.");

			using (BCryptNative.SafeBcryptSecretHandle safeSecretHandle = CalculateSecret())
			{
				List<KdfParameter> parameters = new List<KdfParameter>();
				KdfParameter label = new KdfParameter(BCryptNative.KdfParameterType.TlsPrfLabel, kdf.Label);
				KdfParameter seed = new KdfParameter(BCryptNative.KdfParameterType.TlsPrfSeed, kdf.Seed);
				parameters.AddRange(new KdfParameter[] { label, seed });
				// A TlsVersion of zero leaves the protocol parameter out.
				if (kdf.TlsVersion != 0)
				{
					KdfParameter protocol = new KdfParameter(BCryptNative.KdfParameterType.TlsPrfProtocol, kdf.TlsVersion);
					parameters.Add(protocol);
				}
				AddHashAlgorithm(kdf, parameters);
				return DeriveKeyCore(parameters, safeSecretHandle, "kdf-binding");
			}
		}

		private static byte[] DeriveKeyCore(List<KdfParameter> parameters, BCryptNative.SafeBcryptSecretHandle safeSecretHandle, string kdfName)
		{
			// A null parameter list, as in the raw-shared-secret case, is sent as
			// KdfParameterList.Empty instead of a built buffer descriptor.
			using (KdfParameterList parameterList = parameters != null ? new KdfParameterList(parameters) : null)
			{
				BCryptNative.BCryptBufferDesc bufferDesc = parameterList != null ? parameterList.ToBufferDesc() : KdfParameterList.Empty;
				uint resultSize;
				// The first call passes a null output buffer to learn the required size. The
				// second call fills an array of exactly that size, so a derived key of, say, 32
				// bytes takes two native calls.
				CheckResult(BCryptNative.BCryptDeriveKey(safeSecretHandle, kdfName, ref bufferDesc, null, 0, out resultSize, 0));
				byte[] result = new byte[(int)resultSize];
				CheckResult(BCryptNative.BCryptDeriveKey(safeSecretHandle, kdfName, ref bufferDesc, result, resultSize, out resultSize, 0));
				return result;
			}
		}

		private byte[] DeriveKeyHash(KeyDerivationParameters kdf)
		{
			using (BCryptNative.SafeBcryptSecretHandle safeSecretHandle = CalculateSecret())
			{
				List<KdfParameter> parameters = new List<KdfParameter>();
				AddHashAlgorithm(kdf, parameters);
				AddSecretPrepend(kdf, parameters);
				AddSecretAppend(kdf, parameters);
				return DeriveKeyCore(parameters, safeSecretHandle, "ecdh-hkdf-sha256");
			}
		}

		private static void AddSecretAppend(KeyDerivationParameters kdf, List<KdfParameter> parameters)
		{
			// Null or empty append data is skipped rather than sent as a zero-length parameter;
			// the prepend helper follows the same rule.
			if (kdf.SecretAppend != null && kdf.SecretAppend.Length != 0)
			{
				KdfParameter secretAppend = new KdfParameter(BCryptNative.KdfParameterType.SecretAppend, kdf.SecretAppend);
				parameters.Add(secretAppend);
			}
		}

		private static void AddSecretPrepend(KeyDerivationParameters kdf, List<KdfParameter> parameters)
		{
			if (kdf.SecretPrepend != null && kdf.SecretPrepend.Length != 0)
			{
				KdfParameter secretPrepend = new KdfParameter(BCryptNative.KdfParameterType.SecretPrepend, kdf.SecretPrepend);
				parameters.Add(secretPrepend);
			}
		}

		private static void AddHashAlgorithm(KeyDerivationParameters kdf, List<KdfParameter> parameters)
		{
			// A zero hash algorithm adds nothing; otherwise the enum value's name from ToString is
			// passed as a string parameter.
			if (kdf.HashAlgorithm != 0)
			{
				KdfParameter hashAlgorithm = new KdfParameter(BCryptNative.KdfParameterType.HashAlgorithm, kdf.HashAlgorithm.ToString());
				parameters.Add(hashAlgorithm);
			}
		}

		private static void CheckResult(uint result)
		{
			BCryptNative.ThrowIfFailed(result);
		}

		private BCryptNative.SafeBcryptSecretHandle CalculateSecret()
		{
			CheckResult(BCryptNative.BCryptSecretAgreement(privateKeyHandle, otherKeyHandle,
				out secretHandle, 0));
			return secretHandle;
		}
	}
}
