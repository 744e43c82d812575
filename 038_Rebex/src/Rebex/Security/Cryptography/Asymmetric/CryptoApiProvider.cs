using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Interfaces;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Cryptography.Asymmetric
{
	using System.Runtime.Versioning;

	[SupportedOSPlatform("windows")]
	[SuppressMessage("NDepend", "ND1902:AvoidNamespaceCyclicDependencies", Justification = "Naming")]
	internal partial class CryptoApiProvider : IAsymmetricAlgorithmProvider
	{
		/// <summary>
		/// Instances come only from TryGetRsaProvider.
		/// </summary>
		private CryptoApiProvider()
		{
		}

		/// <summary>
		/// Gets <see cref="CryptoApiProvider"/> for RSA with specific parameters.
		/// </summary>
		/// <param name="name">Canonical algorithm name ("rsa", "rsa2048", "rsa-sha256", etc.)</param>
		/// <returns><see cref="CryptoApiProvider"/> for the specific algorithm or null if unsupported</returns>
		public static IAsymmetricAlgorithmProvider TryGetRsaProvider(string name)
		{
			AsymmetricKeyAlgorithmId keyAlgorithm; int keyBits;
			// Unknown names, non-RSA keys and bad sizes all return null rather than throwing.
			if (!Algorithms.TryGetAlgorithmInfo(name, out keyAlgorithm, out keyBits))
				return null;

			if (keyAlgorithm != AsymmetricKeyAlgorithmId.Rsa)
				return null;

			// Masking with 0x3f keeps the low six bits, so nonzero means not a multiple of 64:
			// 1000 leaves 40 and is refused, 1024 leaves 0.
			if ((keyBits & 0x3f) != 0 || keyBits < 512 || keyBits > 4096)
			{
				//CAPI rsa keys must be multiple of 64 and must have a limit on size
				return null;
			}

			return new CryptoApiProvider();
		}

		public IAsymmetricAlgorithm CreateFromPublicKey(PublicKeyInfo publicKey)
		{
			if (publicKey == null)
				throw new ArgumentNullException("publicKey");

			var keyAlg = publicKey.KeyAlgorithm.ToAsymmetricKeyAlgorithmId();
			if (keyAlg != AsymmetricKeyAlgorithmId.Rsa)
				throw new CryptographicException("Unsupported key algorithm.");

			return CryptoApiKey.CreateRsaPublicKey(publicKey);
		}
	}
}
