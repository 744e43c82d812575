using System.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Implements ECDSA key algorithm.
	/// </summary>
	/// <exclude/>
	internal class ecdsa : asymetric_provider_base
	{
		/// <summary>
		/// The cache is separate from the one ECDH keeps, so each algorithm runs its own one-time
		/// probe.
		/// </summary>
		private static bool curveOID_WrapperFailed;

		private static bool curveOID_WrapperFailed_Result;

		/// <summary>
		/// Determines whether EC algorithm supports provided curve.
		/// </summary>
		public static bool IsCurveSupported(string curveOID)
		{
			// The same three-tier rule as ECDH applies: the first three identifiers are always
			// accepted, and the next three depend on a single probe with test parameters. Unlike
			// ECDH, platform availability is not checked first.
			switch (curveOID)
			{
				case "1.2.840.10045.3.1.7":
				case "1.3.132.0.34":
				case "1.3.132.0.35":
					return true;
				case "1.3.36.3.3.2.8.1.1.7":
				case "1.3.36.3.3.2.8.1.1.11":
				case "1.3.36.3.3.2.8.1.1.13":
					break;
				default:
					return false;
			}

			if (curveOID_WrapperFailed)
				return curveOID_WrapperFailed_Result;

			var parameters = Ciphers.GetTestECParameters();
			try
			{
				ECDsa.Create(parameters).Dispose();
				curveOID_WrapperFailed_Result = true;
				return true;
			}
			catch
			{
				// A failure leaves the cached result false. The finally block marks the probe as
				// done, so it is not retried.
				return false;
			}
			finally
			{
				curveOID_WrapperFailed = true;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ecdsa"/> class.
		/// </summary>
		public static ecdsa Create(ECCurve curve)
		{
			// Instances created from a curve or from parameters always own the platform object.
			return new ecdsa(ECDsa.Create(curve), true);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ecdsa"/> class.
		/// </summary>
		public static ecdsa Create(ECParameters parameters)
		{
			return new ecdsa(ECDsa.Create(parameters), true);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ecdsa"/> class.
		/// </summary>
		public static ecdsa Create(AsymmetricAlgorithm aa, bool ownsAlgorithm)
		{
			// Returns null for a non-ECDsa algorithm; no exception is thrown.
			var inner = aa as ECDsa;
			if (inner == null)
				return null;

			return new ecdsa(inner, ownsAlgorithm);
		}

		private ecdsa(ECDsa inner, bool ownsAlgorithm) : base(inner, ownsAlgorithm)
		{
		}

		/// <summary>
		/// Gets the algorithm identifier.
		/// </summary>
		public override AsymmetricKeyAlgorithmId Algorithm => AsymmetricKeyAlgorithmId.ECDsa;

		/// <summary>
		/// Gets the SSH name of the algorithm.
		/// </summary>
		public override string SshName => "ecdsa-sha2-" + GetSshCurveName(this.CurveOid);

		internal static string GetSshCurveName(string curveOid)
		{
			switch (curveOid)
			{
				case "1.2.840.10045.3.1.7": return "nistp256";
				case "1.3.132.0.34": return "nistp384";
				case "1.3.132.0.35": return "nistp521";
				case "1.3.36.3.3.2.8.1.1.7": return "brainpoolp256r1";
				case "1.3.36.3.3.2.8.1.1.11": return "brainpoolp384r1";
				case "1.3.36.3.3.2.8.1.1.13": return "brainpoolp512r1";
				default: return curveOid;
			}
		}

		/// <summary>
		/// Determines whether the specified signature padding scheme is supported by this implementation and can be used for signing.
		/// </summary>
		/// <param name="padding">The signature padding scheme.</param>
		/// <returns><c>true</c> if signature padding scheme is supported; otherwise, <c>false</c>.</returns>
		public override bool SupportsSignaturePadding(SignaturePadding padding)
		{
			// Pkcs1 is the only mode accepted. It is used only as the tag for plain ECDSA signing,
			// and no padding is applied to the digest.
			return padding.Mode == SignaturePaddingMode.Pkcs1;
		}

		/// <summary>
		/// Generates a digital signature for the specified digest, using the specified padding.
		/// </summary>
		public override byte[] SignDigest(byte[] digest, SignaturePadding padding)
		{
			// The digest is signed as given, so the caller must hash with the intended algorithm.
			// The signature format is whatever ECDsa.SignHash produces.
			if (padding.Mode != SignaturePaddingMode.Pkcs1)
				throw new CryptographicException("Padding scheme is not supported for this algorithm.");

			return ((ECDsa)inner).SignHash(digest);
		}

		/// <summary>
		/// Verifies a digital signature against a hash value using the specified signature padding.
		/// </summary>
		public override bool VerifyDigest(byte[] digest, byte[] signature, SignaturePadding padding)
		{
			if (padding.Mode != SignaturePaddingMode.Pkcs1)
				throw new CryptographicException("Padding scheme is not supported for this algorithm.");

			// A mismatched signature returns false, while an unsupported padding mode throws.
			return ((ECDsa)inner).VerifyHash(digest, signature);
		}

		/// <summary>
		/// Exports the C# structure containing values that represent the algebraic properties of the elliptic curve.
		/// </summary>
		public override ECParameters ExportParameters(bool includePrivateParameters)
		{
			return ((ECDsa)inner).ExportParameters(includePrivateParameters);
		}
	}
}
