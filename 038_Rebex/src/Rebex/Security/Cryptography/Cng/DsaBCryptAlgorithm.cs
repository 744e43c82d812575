/*
 * Decides which DSA sign/verify requests a key accepts. Only IsSupported and the constructor are
 * defined here; the rest is inherited from RsaDsaBCryptAlgorithmBase.
 */
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography.Interfaces;
using System.Security;

namespace Rebex.Security.Cryptography.Cng
{
	[SecuritySafeCritical]
	internal class DsaBCryptAlgorithm : RsaDsaBCryptAlgorithmBase
	{
		/// <summary>
		/// <see cref="IKeyProvider.IsSupported"/>
		/// </summary>
		public override bool IsSupported(SignVerifyParameters signVerifyParameters)
		{
			// Any padding scheme other than None rules the request out before the hash is checked.
			if (signVerifyParameters.PaddingScheme != SignVerifyPaddingScheme.None)
			{
				return false;
			}

			switch (signVerifyParameters.HashAlgorithm)
			{
				case SignatureHashAlgorithm.MD5:
				case SignatureHashAlgorithm.SHA1:
				case SignatureHashAlgorithm.MD4:
					// MD5, SHA-1 and MD4 pass only when KeySize is 2048 or less, so a KeySize of
					// 3072 returns false.
					return KeySize <= 2048;

				case SignatureHashAlgorithm.SHA256:
				case SignatureHashAlgorithm.SHA384:
				case SignatureHashAlgorithm.SHA512:
					return true;

				default:
					return false;
			}
		}

		public DsaBCryptAlgorithm(BCryptAsymmetricAlgorithmDescriptor algorithmDescriptor)
			: base(algorithmDescriptor)
		{
		}
	}
}
