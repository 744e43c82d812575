using System.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
	internal class EcDsaAlgorithm : EcAsymmetricKeyAlgorithm
	{
		private static bool s_extendedEcdsaTested;
		private static bool s_extendedEcdsaSupported;

		/// <summary>
		/// Unlike the ECDH check, this one does not consult Helper.IsEccSupported before matching
		/// the curve OID.
		/// </summary>
		public static bool IsCurveSupported(string oid)
		{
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

			// The probe result is cached after the first call. Unlike ECDH there is no Windows
			// shortcut, so the probe runs on every platform. The flags are unsynchronized, so
			// concurrent first calls may probe twice.
			if (s_extendedEcdsaTested)
			{
				return s_extendedEcdsaSupported;
			}

			ECParameters parameters = EcCurveHelper.GetExtendedCurveTestParameters();
			try
			{
				using (ECDsa alg = ECDsa.Create(parameters))
				{ }

				s_extendedEcdsaSupported = true;
				return true;
			}
			catch
			{
				// On failure the supported flag stays false. The finally block still sets the
				// tested flag, so the probe is not repeated.
				return false;
			}
			finally
			{
				s_extendedEcdsaTested = true;
			}
		}

		public static EcDsaAlgorithm Create(ECCurve curve)
		{
			// Providers created here are always owned by the wrapper. Exceptions from ECDsa.Create
			// propagate unwrapped, unlike in the ECDH factory.
			return new EcDsaAlgorithm(ECDsa.Create(curve), true);
		}

		public static EcDsaAlgorithm Create(ECParameters parameters)
		{
			return new EcDsaAlgorithm(ECDsa.Create(parameters), true);
		}

		/// <summary>
		/// Creates the instance of the EcDsaAlgorithm class using an existing provider.
		/// </summary>
		/// <param name="providerKey">Provider key to use.</param>
		/// <param name="ownsAlgorithm">True if the algorithm owns the provider key.</param>
		/// <returns>An instance of the EcDsaAlgorithm class, or null if the provider key is not ECDsa.</returns>
		public static EcDsaAlgorithm Create(AsymmetricAlgorithm providerKey, bool ownsAlgorithm)
		{
			// Returns null when the provider is not ECDsa, so callers can try another algorithm
			// type.
			ECDsa ecdsa = providerKey as ECDsa;
			return ecdsa == null ? null : new EcDsaAlgorithm(ecdsa, ownsAlgorithm);
		}

		private EcDsaAlgorithm(ECDsa provider, bool ownsProvider)
			: base(provider, ownsProvider)
		{
		}

		// <inheritdoc/>
		public override AsymmetricKeyAlgorithmId AlgorithmId
		{
			get { return AsymmetricKeyAlgorithmId.ECDsa; }
		}

		// <inheritdoc/>
		public override string AlgorithmName
		{
			get { return "ecdsa-sha2-" + CurveLengthName; }
		}
		
		// <inheritdoc/>
		public override bool IsAlgorithmPaddingSupported(AlgorithmPadding padding, bool isHashingKnown)
		{
			// Only the default padding scheme is accepted. SignHash and VerifySignatureHash throw
			// CryptographicException for any other.
			return padding.PaddingScheme == PaddingScheme.Default;
		}

		// <inheritdoc/>
		public override byte[] SignHash(byte[] digest, AlgorithmPadding padding)
		{
			if (padding.PaddingScheme != PaddingScheme.Default)
			{
				throw new CryptographicException("Padding scheme is not supported for this algorithm.");
			}

			return ((ECDsa)provider).SignHash(digest);
		}

		// <inheritdoc/>
		public override bool VerifySignatureHash(byte[] digest, byte[] signature, AlgorithmPadding padding)
		{
			if (padding.PaddingScheme != PaddingScheme.Default)
			{
				throw new CryptographicException("Padding scheme is not supported for this algorithm.");
			}

			return ((ECDsa)provider).VerifyHash(digest, signature);
		}

		// <inheritdoc/>
		public override ECParameters ExportParameters(bool includePrivateParameters)
		{
			// Export errors propagate as thrown by the platform; the ECDH version rewraps them as
			// CryptographicException.
			return ((ECDsa)provider).ExportParameters(includePrivateParameters);
		}
	}
}
