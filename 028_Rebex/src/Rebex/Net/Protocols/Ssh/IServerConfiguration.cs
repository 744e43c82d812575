/*
 * Provides the algorithm provider and creates an authenticator for each session.
 */
namespace Rebex.Net.Protocols.Ssh
{
	internal interface IServerConfiguration
	{
		IAlgorithmProvider GetAlgorithmProvider();

		IAuthenticator CreateAuthenticator(IServerSshSession session);
	}
}
