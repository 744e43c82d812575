/*
 * Wraps an ECDiffieHellman provider for elliptic-curve key exchange and produces key derivers for
 * a peer's encoded public key. The factory methods build the provider from a curve, from
 * parameters or from an existing key. While doing so they look up, by reflection, a method that
 * returns the raw shared secret and store it for later use. CreateKeyDeriver first tries that raw
 * path through AdjustPublicKey; when it yields null, it falls back to a KeyDeriver that calls the
 * provider's own hash, HMAC or TLS derivation functions. General support and extended-curve
 * support are each probed once and cached in static fields.
 */
using System;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Threading;

namespace Rebex.Security.Cryptography
{
	internal class EcdhAlgorithm : EcAsymmetricKeyAlgorithm, IKeyExchangeAlgorithm, IInteroperableKeyExchange
	{
		/// <summary>
		/// ExecutionAndPublication runs the probe only once even when threads race; later calls
		/// reuse the cached result.
		/// </summary>
		private static readonly Lazy<bool> s_isSupported = new Lazy<bool>(IsSupportedInternal, LazyThreadSafetyMode.ExecutionAndPublication);

		private readonly MethodInfo _deriveRawSecretAgreementMethod;
		private static bool s_extendedEcdhTested;
		private static bool s_extendedEcdhSupported;

		public static bool IsSupported()
		{
			return s_isSupported.Value;
		}

		/// <summary>
		/// Support means a P-256 provider can be created and the raw-secret method was found. A
		/// CryptographicException during creation counts as unsupported; other exceptions
		/// propagate.
		/// </summary>
		private static bool IsSupportedInternal()
		{
			try
			{
				using (EcdhAlgorithm alg = Create(EcCurveHelper.GetCurve("nistp256")))
				{
					return alg._deriveRawSecretAgreementMethod != null;
				}
			}
			catch (CryptographicException)
			{
				return false;
			}
		}

		/// <summary>
		/// NIST curves are accepted outright once ECC is available. Brainpool curves are refused in
		/// FIPS mode and otherwise depend on a one-time probe whose result is cached.
		/// </summary>
		public static bool IsCurveSupported(string oid)
		{
			if (!Helper.IsEccSupported)
			{
				return false;
			}

			switch (oid)
			{
				// NIST P-256
				case "1.2.840.10045.3.1.7":
				// NIST P-384
				case "1.3.132.0.34":
				// NIST P-521
				case "1.3.132.0.35":
					return true;

				// brainpoolP256r1
				case "1.3.36.3.3.2.8.1.1.7":
				// brainpoolP384r1
				case "1.3.36.3.3.2.8.1.1.11":
				// brainpoolP512r1
				case "1.3.36.3.3.2.8.1.1.13":
					// brainpool curves are not FIPS approved
					if (CryptoHelper.UseFipsAlgorithmsOnly)
					{
						return false;
					}
					break;

				default:
					return false;
			}

			if (s_extendedEcdhTested)
			{
				return s_extendedEcdhSupported;
			}

			// On Windows the probe is skipped: brainpool is reported unsupported and the result is
			// recorded as tested.
			if (Helper.IsWindows)
			{
				s_extendedEcdhSupported = false;
				s_extendedEcdhTested = true;
				return false;
			}

			// Creating a provider from the test parameters is the probe. Any exception means
			// unsupported, and the finally block marks the probe as tested, so a failure is
			// remembered too, with s_extendedEcdhSupported left false.
			ECParameters parameters = EcCurveHelper.GetExtendedCurveTestParameters();
			try
			{
				using (ECDiffieHellman alg = ECDiffieHellman.Create(parameters))
				{ }

				s_extendedEcdhSupported = true;
				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				s_extendedEcdhTested = true;
			}
		}

		public static EcdhAlgorithm Create(AsymmetricAlgorithm providerKey, bool ownsAlgorithm)
		{
			return Create(providerKey, false, false);
		}

		/// <summary>
		/// Returns null or throws, depending on throwIfNotSupported, when the object is not an
		/// ECDiffieHellman.
		/// </summary>
		private static EcdhAlgorithm Create(object providerKey, bool throwIfNotSupported, bool ownsAlgorithm)
		{
			ECDiffieHellman dh = providerKey as ECDiffieHellman;
			if (dh == null)
			{
				if (throwIfNotSupported)
				{
					throw new CryptographicException("ECDiffieHellman algorithm expected.");
				}

				return null;
			}

			MethodInfo method;

			// On runtime major version 7 the provider may keep its implementation in a private
			// _wrapped field. When that is found, the inner instance is used both for the method
			// lookup and as the stored provider.
			if (Environment.Version.Major == 7)
			{
				// on net7 the ECDiffieHellman is wrapped
				// private readonly ECDiffieHellman _wrapped;
				FieldInfo wrapped = dh.GetType().GetField("_wrapped", BindingFlags.NonPublic | BindingFlags.Instance);
				if (wrapped != null)
				{
					ECDiffieHellman inner = wrapped.GetValue(dh) as ECDiffieHellman;
					if (inner != null)
					{
						// use wrapped version
						dh = inner;
					}
				}
			}

			// Version 8 and later look up the public one-argument method; earlier versions look up
			// a non-public method that also takes an IncrementalHash. The shape found here must
			// match the argument arrays built in AdjustPublicKey.
			if (Environment.Version.Major >= 8)
			{
				//Method ECDiffieHellman.DeriveRawSecretAgreement(
				method = dh.GetType().GetMethod("DeriveRawSecretAgreement", BindingFlags.Public | BindingFlags.Instance,
					null, new[] { typeof(ECDiffieHellmanPublicKey) }, null);
			}
			else
			{
				//ECDiffieHellman.DeriveSecretAgreement(
				method = dh.GetType().GetMethod("DeriveSecretAgreement", BindingFlags.NonPublic | BindingFlags.Instance,
					null, new[] { typeof(ECDiffieHellmanPublicKey), typeof(IncrementalHash) }, null);
			}
			
			// different signature
			if (method != null && method.ReturnType != typeof(byte[]))
			{
				// avoid erroneous results
				method = null;
			}

			// A null method is still stored; the instance works, but AdjustPublicKey then returns
			// null and key derivation goes through KeyDeriver.
			return new EcdhAlgorithm(dh, method, ownsAlgorithm);
		}

		/// <summary>
		/// Any exception from provider creation is rethrown as a CryptographicException; the new
		/// provider is owned by the result.
		/// </summary>
		public static EcdhAlgorithm Create(ECCurve curve)
		{
			ECDiffieHellman dh = null;
			try
			{
				dh = ECDiffieHellman.Create(curve);
			}
			catch (Exception x)
			{
				throw new CryptographicException("Unable to generate key.", x);
			}

			return Create(dh, true, true);
		}

		public static EcdhAlgorithm Create(ECParameters parameters)
		{
			ECDiffieHellman dh = null;
			try
			{
				dh = ECDiffieHellman.Create(parameters);
			}
			catch (Exception x)
			{
				throw new CryptographicException("Unable to generate key.", x);
			}
			return Create(dh, true, true);
		}

		/// <summary>
		/// Builds a provider that holds the peer's public point: the encoded bytes are parsed,
		/// tagged with the given curve id and turned into ECParameters.
		/// </summary>
		private static EcdhAlgorithm Create(string curveId, byte[] bytes)
		{
			EcCurve ec = EcCurveHelper.ParsePublicKey(bytes);
			ec.Oid = curveId;
			return Create(EcCurveHelper.ToParameters(ec));
		}

		private EcdhAlgorithm(ECDiffieHellman provider, MethodInfo deriveRawSecretAgreementMethod,  bool ownsProvider)
			: base(provider, ownsProvider)
		{
			_deriveRawSecretAgreementMethod = deriveRawSecretAgreementMethod;
		}

		// <inheritdoc/>
		public override AsymmetricKeyAlgorithmId AlgorithmId
		{
			get { return AsymmetricKeyAlgorithmId.ECDH; }
		}

		public override string AlgorithmName
		{
			get
			{
				return "ecdh-sha2-" + CurveLengthName;
			}
		}

		/// <summary>
		/// Prefers the raw shared secret, handed to MsDiffieHelmanKeyDeriver with the hash id
		/// looked up from AlgorithmName. Only when that yields null does it build a provider for
		/// the peer key and use KeyDeriver.
		/// </summary>
		public KeyMaterialDeriver CreateKeyDeriver(byte[] otherKey)
		{
			byte[] normalized = AdjustPublicKey(otherKey);
			if (normalized != null)
			{
				HashingAlgorithmId hashId = CryptoSchemes.GetHashAlgorithmId(AlgorithmName);
				return new MsDiffieHelmanKeyDeriver(normalized, hashId);
			}

			// The temporary provider is disposed when the using block ends, while its PublicKey
			// object goes to KeyDeriver, which disposes it itself.
			using (EcdhAlgorithm dh = Create(CurveLengthName, otherKey))
			{
				ECDiffieHellmanPublicKey dhPublic = ((ECDiffieHellman)dh.provider).PublicKey;
				return new KeyDeriver((ECDiffieHellman)provider, dhPublic);
			}
		}

		/// <summary>
		/// Derives the raw shared secret using the other party's public key.
		/// </summary>
		/// <param name="key">The other party's public key.</param>
		/// <returns>Raw shared secret, or null if it cannot be derived.</returns>
		public byte[] AdjustPublicKey(byte[] key)
		{
			// Without a reflected method no raw secret can be obtained; callers treat null as the
			// signal to use the fallback path.
			if (_deriveRawSecretAgreementMethod == null)
			{
				return null;
			}
			
			using (EcdhAlgorithm dh = Create(CurveLengthName, key))
			{
				ECDiffieHellmanPublicKey dhPublic = ((ECDiffieHellman)dh.provider).PublicKey;

				try
				{
					if (dhPublic == null)
					{
						return null;
					}

					object retVal;
					// The argument array must match the method found by the factory: one public
					// key on version 8 and later, or the key plus a null IncrementalHash before
					// that.
					if (Environment.Version.Major >= 8)
					{
						retVal = _deriveRawSecretAgreementMethod.Invoke(provider, new object[] { dhPublic });
					}
					else
					{
						// signature is different
						retVal = _deriveRawSecretAgreementMethod.Invoke(provider, new object[] { dhPublic, null });
					}
					return (byte[])retVal;
				}
				catch (TargetInvocationException)
				{
					// An exception thrown inside the reflected method arrives wrapped in a
					// TargetInvocationException and becomes null, which sends the caller to the
					// fallback path.
					return null;
				}
			}
		}

		public override ECParameters ExportParameters(bool includePrivateParameters)
		{
			try
			{
				return ((ECDiffieHellman)provider).ExportParameters(includePrivateParameters);
			}
			catch (Exception e)
			{
				throw new CryptographicException("Unable to export parameters.", e);
			}
		}

		/// <summary>
		/// Derives key material with the provider's built-in derivation functions and the peer's
		/// public key, which this deriver holds and later disposes.
		/// </summary>
		private class KeyDeriver : KeyMaterialDeriver
		{
			private readonly ECDiffieHellman _diffieHellman;
			private readonly ECDiffieHellmanPublicKey _otherPublicKey;

			public KeyDeriver(ECDiffieHellman diffieHellman, ECDiffieHellmanPublicKey otherPublicKey)
			{
				if (diffieHellman == null)
				{
					throw new ArgumentNullException("dh");
				}
				if (otherPublicKey == null)
				{
					throw new ArgumentNullException("otherPublicKey");
				}

				_diffieHellman = diffieHellman;
				_otherPublicKey = otherPublicKey;
			}

			public override byte[] DeriveKeyMaterial(KeyDerivationParameters parameters)
			{
				if (parameters == null)
				{
					throw new ArgumentNullException("parameters");
				}

				// The function name selects the call. "HASH" and "HMAC" pass the hash name and the
				// prepend and append values, and HMAC also passes its key. "TLS_PRF" is accepted
				// only for TlsVersion 0x0302 or zero. Any other name, or any other TLS version,
				// reaches the NotSupportedException.
				switch(parameters.KeyDerivationFunction)
				{
					case "HASH":
						return _diffieHellman.DeriveKeyFromHash(_otherPublicKey,
							new HashAlgorithmName(parameters.HashAlgorithm.ToString()), parameters.SecretPrepend, parameters.SecretAppend);
					case "HMAC":
						return _diffieHellman.DeriveKeyFromHmac(_otherPublicKey,
							new HashAlgorithmName(parameters.HashAlgorithm.ToString()), parameters.HmacKey, parameters.SecretPrepend, parameters.SecretAppend);
					case "TLS_PRF":
						if (parameters.TlsVersion == 0x0302 || parameters.TlsVersion == 0)
						{
							return _diffieHellman.DeriveKeyTls(_otherPublicKey, parameters.Label, parameters.Seed);
						}

						break;
				}

				throw new NotSupportedException("Key derivation function not supported.");
			}

			/// <summary>
			/// Disposes the class properties.
			/// </summary>
			/// <param name="disposing">Disposes the class properties.</param>
			internal override void Dispose(bool disposing)
			{
				base.Dispose(disposing);
				if (disposing)
				{
					// the other party's public key is owned by the deriver
					_otherPublicKey.Dispose();
				}
			}
		}
	}
}
