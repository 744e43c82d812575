/*
 * Wraps a platform ECDiffieHellman in the tkedh key base for elliptic-curve key agreement. The
 * factories create, import or adopt an algorithm. tofbg and kndil derive secrets from a peer's
 * public point, which is first imported as a temporary key on this key's curve (fquwu). A static
 * probe, shared by all callers through two static fields, records whether a second group of curve
 * names can be built. The nested KeyDerivation class keeps the local algorithm and the peer public
 * key, and chooses hash, HMAC or TLS derivation from the requested function name.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
using TlsProtocol = Rebex.Net.TlsProtocol;

namespace przdo {
	/// <summary>
	/// Provides Elliptic Curve Diffie-Hellman.
	/// </summary>
	internal class pjqgr : tkedh, iwgxc, qfgcc {
		/// <summary>
		/// These two fields cache the one-time probe result in zyeut for the second group of curve
		/// names, for all callers.
		/// </summary>
		private static bool supportChecked;
		private static bool supported;

		/// <summary>
		/// Determines whether specified curve is supported.
		/// </summary>
		public static bool zyeut(string curveName) {
			// When xrpcj.ozbut is false, every curve is reported unsupported.
			if (!xrpcj.ozbut)
				return false;
			if (curveName == bg.ck(7297) || curveName == bg.ck(7349) || curveName == bg.ck(7334))
				return true;
			// Names outside both groups are rejected without probing, so only the three names here
			// reach the cached probe.
			if (curveName != bg.ck(7507) && curveName != bg.ck(7492) && curveName != bg.ck(7550))
				return false;
			if (supportChecked)
				return supported;
			// When xrpcj.wmjue is set, the negative answer is cached without trying to build a
			// key.
			if (xrpcj.wmjue) {
				supported = false;
				supportChecked = true;
				return false;
			}
			ECParameters testParameters = haxeg.xatba();
			try {
				// The probe builds a key from test parameters and disposes it at once; any
				// exception counts as unsupported.
				ECDiffieHellman.Create(testParameters).Dispose();
				supported = true;
				return true;
			} catch (Exception) {
				// The finally block marks the check as done while supported stays false, so after
				// a failed probe later calls return false without probing again.
				return false;
			} finally {
				supportChecked = true;
			}
		}

		// factories

		public static pjqgr pxhzb(AsymmetricAlgorithm algorithm, bool ownsAlgorithm) {
			return Wrap(algorithm, false, false);
		}

		/// <summary>
		/// Returns null for objects that are not ECDiffieHellman unless throwOnMismatch is set;
		/// both creating factories pass true, so a wrong type becomes a CryptographicException.
		/// </summary>
		private static pjqgr Wrap(object algorithm, bool throwOnMismatch, bool ownsAlgorithm) {
			ECDiffieHellman ecdh = algorithm as ECDiffieHellman;
			if (ecdh == null)
			{
				if (throwOnMismatch)
					throw new CryptographicException(bg.ck(58244));
				return null;
			}
			return new pjqgr(ecdh, ownsAlgorithm);
		}

		/// <summary>
		/// Creates new ECDH key.
		/// </summary>
		public static pjqgr lttcr(ECCurve curve) {
			object algorithm;
			try {
				// A creation failure is rethrown as CryptographicException, with the original
				// error as the inner exception.
				algorithm = ECDiffieHellman.Create(curve);
			} catch (Exception error) {
				throw new CryptographicException(bg.ck(58280), error);
			}
			return Wrap(algorithm, true, true);
		}

		/// <summary>
		/// Imports ECDH key using ECParameters.
		/// </summary>
		public static pjqgr lvaur(ECParameters parameters) {
			object algorithm;
			try {
				algorithm = ECDiffieHellman.Create(parameters);
			} catch (Exception error) {
				throw new CryptographicException(bg.ck(58280), error);
			}
			return Wrap(algorithm, true, true);
		}

		/// <summary>
		/// Decodes the point bytes into a key, stamps it with the given curve name and converts it
		/// to ECParameters for import, so the point must lie on that curve.
		/// </summary>
		private static pjqgr ImportPublicPoint(string curveName, byte[] publicPoint) {
			gxlhl key = haxeg.kjesw(publicPoint);
			key.wctgt = curveName;
			return lvaur(haxeg.desyb(key));
		}

		// construction/destruction

		private pjqgr(ECDiffieHellman algorithm, bool ownsAlgorithm) :
			base(algorithm, ownsAlgorithm) {
		}

		/// <summary>
		/// Gets algorithm identifier.
		/// </summary>
		public override AsymmetricKeyAlgorithmId tdogy {
			get { return AsymmetricKeyAlgorithmId.ECDH; }
		}

		/// <summary>
		/// Gets key-agreement algorithm name.
		/// </summary>
		public override string plgvy {
			// Joins a fixed prefix to the curve name.
			get { return bg.ck(58265) + fquwu; }
		}

		/// <summary>
		/// Generates shared secret with the hash algorithm that belongs to this key-agreement algorithm.
		/// </summary>
		/// <param name="publicPoint"><b>Q<sub>S</sub></b> public point on the curve</param>
		/// <returns>The shared secret.</returns>
		public KeyMaterialDeriver tofbg(byte[] publicPoint) {
			// If kndil yields bytes, they are wrapped with a hash chosen by jhege.pkpzz from
			// plgvy; otherwise derivation is deferred to KeyDerivation.
			byte[] rawSecret = kndil(publicPoint);
			if (rawSecret != null)
				return new sjyza(rawSecret, jhege.pkpzz(plgvy));

			// The temporary key is disposed when the using block ends, but its PublicKey is handed
			// to KeyDerivation, which disposes that key itself.
			using (pjqgr otherKey = ImportPublicPoint(fquwu, publicPoint))
				return new pjqgr.KeyDerivation((ECDiffieHellman)gvtmm, ((ECDiffieHellman)otherKey.gvtmm).PublicKey);
		}

		/// <summary>
		/// Generates raw shared secret.
		/// </summary>
		/// <param name="publicPoint">Elliptic curve point Q<sub>s</sub></param>
		/// <returns>The raw shared secret.</returns>
		public byte[] kndil(byte[] publicPoint) {
			using (pjqgr otherKey = ImportPublicPoint(fquwu, publicPoint))
			{
				// The peer key is imported only to get a platform public-key object, which is
				// agreed with this key's private part.
				ECDiffieHellmanPublicKey otherPublicKey = ((ECDiffieHellman)otherKey.gvtmm).PublicKey;
				return ((ECDiffieHellman)gvtmm).DeriveRawSecretAgreement(otherPublicKey);
			}
		}


		/// <summary>
		/// Exports the <see cref="T:System.Security.Cryptography.ECParameters" />.
		/// </summary>
		/// <param name="includePrivateParameters">
		/// A value of true includes the private parameters D; otherwise, only the public parameters are included.
		/// </param>
		/// <returns>The exported parameters.</returns>
		public override ECParameters btvzp(bool includePrivateParameters) {
			try {
				return ((ECDiffieHellman)gvtmm).ExportParameters(includePrivateParameters);
			} catch (Exception error) {
				// Export failures, for example when private parameters are requested, are rethrown
				// as CryptographicException.
				throw new CryptographicException(bg.ck(57408), error);
			}
		}

		private class KeyDerivation : KeyMaterialDeriver {
			private readonly ECDiffieHellman algorithm;
			private readonly ECDiffieHellmanPublicKey otherPublicKey;

			public KeyDerivation(ECDiffieHellman algorithm, ECDiffieHellmanPublicKey otherPublicKey) {
				if (algorithm == null)
					throw new ArgumentNullException(bg.ck(7729));
				if (otherPublicKey == null)
					throw new ArgumentNullException(bg.ck(2693));
				this.algorithm = algorithm;
				this.otherPublicKey = otherPublicKey;
			}

			public override byte[] DeriveKeyMaterial(KeyDerivationParameters parameters) {
				if (parameters == null)
					throw new ArgumentNullException(bg.ck(3496));
				string method = parameters.KeyDerivationFunction;
				// Chooses derivation by function name: hash, HMAC or TLS PRF. The TLS form applies
				// only to versions TLS10 and TLS11; any other name or version reaches the
				// NotSupportedException.
				if (method == bg.ck(13690))
					return algorithm.DeriveKeyFromHash(otherPublicKey, new HashAlgorithmName(parameters.HashAlgorithm.ToString()), parameters.SecretPrepend, parameters.SecretAppend);
				if (method == bg.ck(13640))
					return algorithm.DeriveKeyFromHmac(otherPublicKey, new HashAlgorithmName(parameters.HashAlgorithm.ToString()), parameters.HmacKey, parameters.SecretPrepend, parameters.SecretAppend);
				if (method == bg.ck(61711))
				{
					switch (parameters.Version)
					{
						case (int)TlsProtocol.TLS10:
						case (int)TlsProtocol.TLS11:
							return algorithm.DeriveKeyTls(otherPublicKey, parameters.Label, parameters.Seed);
					}
				}
				throw new NotSupportedException(bg.ck(13695));
			}

			/// <summary>
			/// Disposes only the peer public key; the algorithm belongs to the outer key and is
			/// left alive.
			/// </summary>
			internal override void Dispose(bool disposing) {
				base.Dispose(disposing);
				if (disposing) {
					otherPublicKey.Dispose();
				}
			}
		}
	}
}
