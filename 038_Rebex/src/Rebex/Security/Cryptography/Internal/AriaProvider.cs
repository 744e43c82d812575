/*
 * Gives the Aria symmetric algorithm id a named constant.
 */
namespace Rebex.Security.Cryptography.Internal
{
	internal static class AriaProvider
	{
		public const Rebex.Security.Cryptography.SymmetricKeyAlgorithmId SymmetricKeyAlgorithm = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Aria;
	}
}
