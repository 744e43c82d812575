/*
 * Authentication backend, queried by user name, service and client endpoint. GetMethods lists the
 * offered methods and IsKeyAcceptable checks a public key. Each Authenticate overload, or a
 * keyboard-interactive request, yields an IUserSession, and ChangePassword handles password
 * changes.
 */
using System.Net;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	// Provides password and publickey authentication backend.
	internal interface IAuthenticationProvider
	{
		bool CanAuthenticate(string userName, string service);

		bool IsKeyAcceptable(string userName, string service, EndPoint endPoint, SshPublicKey key);

		IUserSession Authenticate(string userName, string service, EndPoint endPoint);

		IUserSession Authenticate(string userName, string service, EndPoint endPoint, SshPublicKey key);

		IUserSession Authenticate(string userName, string service, EndPoint endPoint, string password);

		IKeyboardInteractiveRequest StartKeyboardInteractive(string userName, string service, EndPoint endPoint);

		bool ChangePassword(string userName, EndPoint endPoint, string oldPassword, string newPassword);

		string[] GetMethods(string userName, string service, EndPoint endPoint);
	}
}
