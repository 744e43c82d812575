namespace Rebex.Net.Protocols.Ssh
{
	// Provides backend of an SSH instance.
	internal interface ISshServerProvider
	{
		ICryptographyProvider GetCryptography();

		IAuthenticationProvider GetAuthentication(ISshConnection connection);
	}
}
