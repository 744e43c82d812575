/*
 * Decides SSH user authentication. It reports which methods a user may use, whether a public key
 * is acceptable, and authenticates with no credential, with a key, or with a password, each
 * returning an IAuthenticationResult. It also starts keyboard-interactive exchanges and changes
 * passwords for a given endpoint.
 */
using System.Net;

namespace Rebex.Net.Protocols.Ssh
{
	internal interface IAuthenticator
	{
		bool IsMethodAllowed(string userName, string method);

		bool CheckPublicKey(string userName, string service, EndPoint remoteEndPoint, SshPublicKey key);

		IAuthenticationResult Authenticate(string userName, string service, EndPoint remoteEndPoint);

		IAuthenticationResult Authenticate(string userName, string service, EndPoint remoteEndPoint, SshPublicKey key);

		IAuthenticationResult Authenticate(string userName, string service, EndPoint remoteEndPoint, string password);

		IKeyboardInteractiveAuthentication StartKeyboardInteractive(string userName, string service, EndPoint remoteEndPoint);

		bool ChangePassword(string userName, EndPoint remoteEndPoint, string oldPassword, string newPassword);

		string[] GetAllowedMethods(string userName, string service, EndPoint remoteEndPoint);
	}
}
