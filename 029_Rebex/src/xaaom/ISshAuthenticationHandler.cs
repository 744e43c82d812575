/*
 * Server-side SSH user authentication: checks public keys and verifies public key, password, none
 * and token logins, builds keyboard-interactive and SSPI sessions, and lists the methods offered.
 */
using System;
using System.Threading.Tasks;

using Rebex;
using Rebex.Net;
using Rebex.Security.Authentication;
using Rebex.Security.Cryptography;

using xaaom;

namespace xaaom
{
	internal interface ISshAuthenticationHandler
	{
		Task StartAsync();

		bool IsEnabled();

		/// <summary>
		/// Only asks whether a key would be accepted; AuthenticatePublicKeyAsync then receives the
		/// session id and data as well.
		/// </summary>
		Task<bool> IsPublicKeyAcceptableAsync(SshPublicKey publicKey, string username);

		ITunnelHandler GetTunnelHandler();

		Task<qnoui> AuthenticatePublicKeyAsync(SshPublicKey publicKey, byte[] sessionId, byte[] data, string username);

		Task<qnoui> AuthenticateNoneAsync(string username);

		/// <summary>
		/// Token logins pass a native handle as nint.
		/// </summary>
		Task<qnoui> AuthenticateTokenAsync(nint handle);

		IKeyboardInteractiveSession CreateKeyboardInteractiveSession();

		SspiAuthentication CreateSspiAuthentication(System.Collections.Generic.IEnumerable<ObjectIdentifier> proposedAuthMechanisms, out ObjectIdentifier mechOid);

		Task<bool> AuthenticatePasswordAsync(string user, string password);

		System.Collections.Generic.IEnumerable<string> GetAuthenticationMethods();
	}
}
