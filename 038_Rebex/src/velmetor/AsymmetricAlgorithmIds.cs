/*
 * Defines one extra AsymmetricKeyAlgorithmId by casting the number 9 to that enum.
 */
using Rebex.Security.Cryptography;

namespace velmetor
{
	internal static class AsymmetricAlgorithmIds
	{
		public const AsymmetricKeyAlgorithmId Additional = (AsymmetricKeyAlgorithmId)9;
	}
}
