/*
 * Wraps a platform ECDiffieHellman object for elliptic-curve key agreement, with curve-support
 * probes and a reflection lookup for a raw shared-secret method. The Create overloads build or
 * accept an ECDiffieHellman, may swap in an inner wrapped instance, and find the derive method
 * once; the instance keeps it for DeriveSecretAgreement. CreateKeyMaterialDeriver first tries that
 * raw secret and feeds it to a managed deriver. If no raw secret comes back, it falls back to a
 * nested deriver that calls the platform's own key derivation methods.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Implements ECDH key algorithm.
	/// </summary>
	/// <exclude/>
	internal class ecdh : asymetric_provider_base, IKeyAgreementProvider, ISecretAgreementProvider
	{
		/// <summary>
		/// Lazy runs the probe at most once per process and shares the answer across threads.
		/// </summary>
		private static readonly Lazy<bool> _isSupported = new Lazy<bool>(IsSupportedInternal);

		/// <summary>
		/// Null when no matching method returning byte[] was found; DeriveSecretAgreement then
		/// returns null.
		/// </summary>
		private readonly MethodInfo _deriveSecretAgreementMethod;

		/// <summary>
		/// Set once the second group of curves has been probed or the probe skipped; after that the
		/// cached result answers for all three of those OIDs.
		/// </summary>
		private static bool curveOID_WrapperFailed;

		private static bool curveOID_WrapperFailed_Result;

		/// <summary>
		/// Determines whether ECDH is supported on this system.
		/// </summary>
		public static bool IsSupported()
		{
			return _isSupported.Value;
		}

		static bool IsSupportedInternal()
		{
			try
			{
				// Supported means a nistp256 key can be created and a derive method was found.
				// Create wraps creation failures in CryptographicException, so they give false
				// here.
				using (var dh = Create(Ciphers.GetECCurve("nistp256")))
					return dh._deriveSecretAgreementMethod != null;
			}
			catch (CryptographicException)
			{
				return false;
			}
		}

		/// <summary>
		/// Determines whether EC algorithm supports provided curve.
		/// </summary>
		public static bool IsCurveSupported(string curveOID)
		{
			if (!CryptoPlatform.IsEcdhAvailable)
				return false;

			switch (curveOID)
			{
				// These three OIDs, which GetSshCurveName maps to nistp256/384/521, need no probe
				// once ECDH is available.
				case "1.2.840.10045.3.1.7":
				case "1.3.132.0.34":
				case "1.3.132.0.35":
					return true;
				// These OIDs, mapped to the brainpool names, fall through to a runtime probe.
				case "1.3.36.3.3.2.8.1.1.7":
				case "1.3.36.3.3.2.8.1.1.11":
				case "1.3.36.3.3.2.8.1.1.13":
					break;
				default:
					return false;
			}

			if (curveOID_WrapperFailed)
				return curveOID_WrapperFailed_Result;

			if (CryptoPlatform.SkipCurveProbe)
			{
				curveOID_WrapperFailed_Result = false;
				curveOID_WrapperFailed = true;
				return false;
			}

			// One probe with fixed test parameters decides for all three OIDs; curveOID is not
			// used by it.
			var parameters = Ciphers.GetTestECParameters();

			try
			{
				ECDiffieHellman.Create(parameters).Dispose();
				curveOID_WrapperFailed_Result = true;
				return true;
			}
			catch
			{
				// The result stays false and the finally block still marks the probe as done, so a
				// failure is cached too.
				return false;
			}
			finally
			{
				curveOID_WrapperFailed = true;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ecdh"/> class.
		/// </summary>
		public static ecdh Create(AsymmetricAlgorithm aa, bool ownsAlgorithm)
		{
			return Create(aa, false, false);
		}

		private static ecdh Create(object aa, bool throwIfNotEcdh, bool ownsAlgorithm)
		{
			var wrapper = aa as ECDiffieHellman;
			if (wrapper == null)
			{
				if (throwIfNotEcdh)
					throw new CryptographicException("ECDiffieHellman algorithm expected.");

				return null;
			}

			ECDiffieHellman result = wrapper;

			// On runtime major version 7, if the object's type has a private _wrapped field
			// holding another ECDiffieHellman, that inner object is used, and the method lookup
			// below targets its type.
			if (Environment.Version.Major == 7)
			{
				var wrapperField = result.GetType().GetField("_wrapped", BindingFlags.Instance | BindingFlags.NonPublic);
				if (wrapperField != null)
				{
					var wrapped = wrapperField.GetValue(result) as ECDiffieHellman;
					if (wrapped != null)
					{
						result = wrapped;
					}
				}
			}

			MethodInfo deriveSecretAgreementMethod;
			// Version 8 and later look for the public single-argument method; earlier versions
			// look for a non-public overload with an extra IncrementalHash parameter, to which
			// null is passed later.
			if (Environment.Version.Major >= 8)
			{
				deriveSecretAgreementMethod = result.GetType().GetMethod(
					"DeriveRawSecretAgreement",
					BindingFlags.Instance | BindingFlags.Public,
					null,
					new[] { typeof(ECDiffieHellmanPublicKey) },
					null);
			}
			else
			{
				deriveSecretAgreementMethod = result.GetType().GetMethod(
					"DeriveSecretAgreement",
					BindingFlags.Instance | BindingFlags.NonPublic,
					null,
					new[] { typeof(ECDiffieHellmanPublicKey), typeof(IncrementalHash) },
					null);
			}

			// A method with another return type counts as absent, so the byte[] cast in
			// DeriveSecretAgreement cannot fail.
			if (deriveSecretAgreementMethod == null || deriveSecretAgreementMethod.ReturnType != typeof(byte[]))
			{
				deriveSecretAgreementMethod = null;
			}

			return new ecdh(result, deriveSecretAgreementMethod, ownsAlgorithm);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ecdh"/> class.
		/// </summary>
		public static ecdh Create(ECCurve curve)
		{
			object aa;
			try
			{
				aa = ECDiffieHellman.Create(curve);
			}
			catch (Exception e)
			{
				// Every creation failure becomes a CryptographicException, which
				// IsSupportedInternal relies on.
				throw new CryptographicException("Unable to generate key.", e);
			}
			return Create(aa, true, true);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ecdh"/> class.
		/// </summary>
		public static ecdh Create(ECParameters parameters)
		{
			object aa;
			try
			{
				aa = ECDiffieHellman.Create(parameters);
			}
			catch (Exception e)
			{
				throw new CryptographicException("Unable to generate key.", e);
			}
			return Create(aa, true, true);
		}

		/// <summary>
		/// Builds a temporary key from the peer's encoded public point on this key's curve; callers
		/// dispose it after reading its PublicKey.
		/// </summary>
		static ecdh Create(string curveOid, byte[] otherPublicKey)
		{
			ECPublicKeyInfo keyInfo = Ciphers.DecodePublicKey(otherPublicKey);
			keyInfo.CurveOid = curveOid;

			return Create(Ciphers.ToECParameters(keyInfo));
		}

		private ecdh(ECDiffieHellman inner, MethodInfo deriveSecretAgreementMethod, bool ownsAlgorithm) : base(inner, ownsAlgorithm)
		{
			_deriveSecretAgreementMethod = deriveSecretAgreementMethod;
		}

		/// <summary>
		/// Gets the algorithm identifier.
		/// </summary>
		public override AsymmetricKeyAlgorithmId Algorithm => AsymmetricKeyAlgorithmId.ECDH;

		/// <summary>
		/// Gets the SSH name of the algorithm.
		/// </summary>
		public override string SshName => "ecdh-sha2-" + ecdsa.GetSshCurveName(this.CurveOid);

		/// <summary>
		/// Derives symmetric key material from the other party public value.
		/// </summary>
		public KeyMaterialDeriver CreateKeyMaterialDeriver(byte[] otherPublicKey)
		{
			// Null means no raw secret: the method is missing, the peer handle is null, or the
			// invocation failed. Null selects the fallback below.
			byte[] otherParams = DeriveSecretAgreement(otherPublicKey);

			if (otherParams != null)
			{
				// The hash is chosen by SSH name; for example, the P-256 OID gives
				// "ecdh-sha2-nistp256".
				HashingAlgorithmId hash = ciphers.GetHashingAlgorithm(SshName);
				return new dh_managed_keyMaterialDeriver(otherParams, hash);
			}

			using (var wrapper = Create(CurveOid, otherPublicKey))
			{
				// The temporary peer key is disposed when the using block ends. Its PublicKey
				// object is kept by the deriver, which disposes it itself.
				var otherPublicKeyHandle = ((ECDiffieHellman)wrapper.inner).PublicKey;
				return new KeyMaterialSecretAgreement((ECDiffieHellman)this.inner, otherPublicKeyHandle);
			}
		}

		/// <summary>
		/// Derives shared secret from the other party public value.
		/// </summary>
		public byte[] DeriveSecretAgreement(byte[] otherPublicKey)
		{
			if (_deriveSecretAgreementMethod == null)
			{
				// this method is unsupported
				return null;
			}

			using (var wrapper = Create(CurveOid, otherPublicKey))
			{
				var otherPublicKeyHandle = ((ECDiffieHellman) wrapper.inner).PublicKey;

				try
				{
					if (otherPublicKeyHandle == null)
						return null;

					object result;
					if (Environment.Version.Major >= 8)
					{
						// Newer runtimes: the public method takes only the peer key.
						result = _deriveSecretAgreementMethod.Invoke(
						inner,
						new object[] { otherPublicKeyHandle });
					}
					else
					{
						result = _deriveSecretAgreementMethod.Invoke(
						inner,
						new object[] { otherPublicKeyHandle, null });
					}

					// Failures inside the invoked method arrive as TargetInvocationException and
					// become null. A CryptographicException from Create while parsing the peer key
					// is not caught here.
					return (byte[])result;
				}
				catch (TargetInvocationException)
				{
					// wrong curve, etc.
					return null;
				}
			}
		}

		private class KeyMaterialSecretAgreement : Rebex.Security.Cryptography.KeyMaterialDeriver
		{
			private readonly ECDiffieHellman dh;
			private readonly ECDiffieHellmanPublicKey otherPublicKey;

			public KeyMaterialSecretAgreement(ECDiffieHellman dh, ECDiffieHellmanPublicKey otherPublicKey)
			{
				if (dh == null)
					throw new ArgumentNullException(nameof(dh));

				if (otherPublicKey == null)
					throw new ArgumentNullException(nameof(otherPublicKey));

				this.dh = dh;
				this.otherPublicKey = otherPublicKey;
			}

			public override byte[] DeriveKeyMaterial(KeyDerivationParameters parameters)
			{
				if (parameters == null)
					throw new ArgumentNullException(nameof(parameters));

				switch (parameters.KeyDerivationFunction)
				{
					case "HASH":
						// The hash name comes from the enum's ToString, so the member names must
						// match HashAlgorithmName names.
						return this.dh.DeriveKeyFromHash(this.otherPublicKey, new HashAlgorithmName(parameters.HashAlgorithm.ToString()), parameters.SecretPrepend, parameters.SecretAppend);
					case "HMAC":
						return this.dh.DeriveKeyFromHmac(this.otherPublicKey, new HashAlgorithmName(parameters.HashAlgorithm.ToString()), parameters.HmacKey, parameters.SecretPrepend, parameters.SecretAppend);
					case "TLS_PRF":
						// TLS derivation is allowed only for these two version values; any other
						// version reaches the NotSupportedException below.
						if (parameters.Version == 0x0302 || parameters.Version == 0)
							return this.dh.DeriveKeyTls(this.otherPublicKey, parameters.Label, parameters.Seed);
						break;

				}

				throw new NotSupportedException("Key derivation function not supported.");
			}

			internal override void Dispose(bool disposing)
			{
				base.Dispose(disposing);

				if (disposing)
				{
					// Only the peer public key is disposed; dh belongs to the outer ecdh.
					this.otherPublicKey.Dispose();
				}
			}
		}

		/// <summary>
		/// Exports the C# structure containing values that represent the algebraic properties of the elliptic curve.
		/// </summary>		
		public override ECParameters ExportParameters(bool includePrivateParameters)
		{
			try
			{
				// Export failures are rethrown as CryptographicException, with the original as the
				// inner exception.
				return ((ECDiffieHellman)inner).ExportParameters(includePrivateParameters);
			}
			catch (Exception e)
			{
				throw new CryptographicException("Unable to export parameters.", e);
			}
		}
	}
}
