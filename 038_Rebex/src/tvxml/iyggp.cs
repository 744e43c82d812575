/*
 * Holds an AsymmetricKeyAlgorithmId value made by casting the integer 9.
 */
namespace tvxml
{
	using Rebex;
	using Rebex.Security.Cryptography;
		
	internal static class iyggp
	{
		public const AsymmetricKeyAlgorithmId ypcnd = (AsymmetricKeyAlgorithmId) 9;
	}
}
