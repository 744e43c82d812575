/*
 * Gives a name to SymmetricKeyAlgorithmId 7 by casting, one past the public enum's highest member,
 * Blowfish = 6.
 */
namespace swhhl {
	using Rebex.Security.Cryptography;
	using System.Diagnostics.CodeAnalysis;
	using System.Security.Cryptography;

	internal static class ExtendedSymmetricKeyAlgorithmIds
	{
		public const Rebex.Security.Cryptography.SymmetricKeyAlgorithmId Id7 = (Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)7;
	}
}
