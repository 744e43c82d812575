using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace przdo {
	/// <summary>
	/// Provides Elliptic Curve Digital Signature Algorithm.
	/// </summary>
	internal class uaykc : tkedh {
		private static bool supportChecked;
		private static bool supported;

		/// <summary>
		/// Determines whether specified curve is supported.
		/// </summary>
		public static bool ippcq(string curveName) {
			// These three curves are reported supported without a probe; there is no platform gate
			// here as in the ECDH check.
			if (curveName == bg.ck(7297) || curveName == bg.ck(7349) || curveName == bg.ck(7334))
				return true;
			if (curveName != bg.ck(7507) && curveName != bg.ck(7492) && curveName != bg.ck(7550))
				return false;
			// The probe result is cached per process; a failed probe caches false because the
			// finally block always marks it checked.
			if (supportChecked)
				return supported;
			ECParameters testParameters = haxeg.xatba();
			try {
				ECDsa.Create(testParameters).Dispose();
				supported = true;
				return true;
			} catch (Exception) {
				return false;
			} finally {
				supportChecked = true;
			}
		}

		/// <summary>
		/// Creates new ECDSA key on the specified curve.
		/// </summary>
		public static uaykc uaihv(ECCurve curve) {
			// Unlike the ECDH factories, platform exceptions from ECDsa.Create propagate
			// unwrapped.
			return new uaykc(ECDsa.Create(curve), true);
		}

		/// <summary>
		/// Imports ECDSA key from the specified ECParameters.
		/// </summary>
		public static uaykc sowfi(ECParameters parameters) {
			return new uaykc(ECDsa.Create(parameters), true);
		}

		/// <summary>
		/// Creates new ECDSA key instance using specific ECDSA provider.
		/// </summary>
		public static uaykc sabzw(AsymmetricAlgorithm algorithm, bool ownsAlgorithm) {
			ECDsa ecdsa = algorithm as ECDsa;
			// A non-ECDSA algorithm gives null instead of an exception, so callers must check the
			// result.
			if (ecdsa == null) return null;
			return new uaykc(ecdsa, ownsAlgorithm);
		}

		// construction/destruction

		private uaykc(ECDsa algorithm, bool ownsAlgorithm) :
			base(algorithm, ownsAlgorithm) {
		}

		/// <summary>
		/// Gets algorithm identifier.
		/// </summary>
		public override AsymmetricKeyAlgorithmId tdogy {
			get { return AsymmetricKeyAlgorithmId.ECDsa; }
		}

		/// <summary>
		/// Gets signature algorithm name.
		/// </summary>
		public override string plgvy {
			get { return bg.ck(54635) + fquwu; }
		}

		// operations

		/// <summary>
		/// Verifies whether the specified hash is supported.
		/// </summary>
		/// <param name="hashParameters">Hashing algorithm parameters</param>
		public override bool czgvy(rsjjs hashParameters) {
			// Only one hash parameter kind is accepted; signing and verifying throw for any other
			// kind instead of returning false.
			return hashParameters.Padding == hgueb.krpni;
		}

		/// <summary>
		/// Signs the hash.
		/// </summary>
		/// <param name="hash">Data hash.</param>
		/// <param name="hashParameters">Hashing algorithm parameters</param>
		public override byte[] lmrji(byte[] hash, rsjjs hashParameters) {
			if (hashParameters.Padding != hgueb.krpni)
				throw new CryptographicException(bg.ck(12951));
			// The hash is signed as given; its length and algorithm are not checked against the
			// curve here.
			return ((ECDsa)gvtmm).SignHash(hash);
		}

		/// <summary>
		/// Verifies the specified hash.
		/// </summary>
		/// <param name="hash">Data hash.</param>
		/// <param name="signature">Signature to verify.</param>
		/// <param name="hashParameters">Hashing algorithm parameters</param>
		public override bool fhldt(byte[] hash, byte[] signature, rsjjs hashParameters) {
			if (hashParameters.Padding != hgueb.krpni)
				throw new CryptographicException(bg.ck(12951));
			return ((ECDsa)gvtmm).VerifyHash(hash, signature);
		}

		/// <summary>
		/// Exports the <see cref="T:System.Security.Cryptography.ECParameters" />.
		/// </summary>
		/// <param name="includePrivateParameters">
		/// A value of true includes the private parameters D; otherwise, only the public parameters are included.
		/// </param>
		/// <returns>The exported parameters.</returns>
		public override ECParameters btvzp(bool includePrivateParameters) {
			return ((ECDsa)gvtmm).ExportParameters(includePrivateParameters);
		}
	}
}
