namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Any is the zero value, so a default value places no restriction on the provider.
	/// </summary>
	internal enum AsymmetricAlgorithmProviderKind
	{
		Any,
		Managed,
		BCrypt,
		// the platform's CryptoAPI provider (tzguv/liguf and przdo's key engine choose it by this name)
		CryptoApi
	}
}
