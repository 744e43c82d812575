namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Any is the zero value, so a default value places no restriction on the provider.
	/// </summary>
	internal enum AsymmetricAlgorithmProviderKind
	{
		Any,
		Managed,
		BCrypt
	}
}
