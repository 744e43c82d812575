/*
 * Server-side SSH authentication. It is initialized first and then consulted per method: none,
 * password, public key, token, keyboard-interactive and GSSAPI. GetAllowedMethods lists what may
 * be tried, and a forwarding handler is handed out once authentication has been granted.
 */
namespace swhhl {
internal interface ISshAuthenticationHandler {
	smsua Initialize();
	bool IsAuthenticated();
	/// <summary>
	/// Unlike AuthenticatePublicKey, this takes no data or signature, so it only checks whether the
	/// key is acceptable.
	/// </summary>
	zeodo<bool> AcceptPublicKey(Rebex.Net.SshPublicKey key, string userName);
	IForwardingHandler GetForwardingHandler();
	zeodo<rqwoo> AuthenticatePublicKey(Rebex.Net.SshPublicKey key, byte[] data, byte[] signature, string userName);
	zeodo<rqwoo> AuthenticateNone(string userName);
	zeodo<rqwoo> AuthenticateToken(System.IntPtr token);
	ovvjq CreateKeyboardInteractive();
	/// <summary>
	/// The chosen mechanism is returned through the out parameter.
	/// </summary>
	Rebex.Security.Authentication.SspiAuthentication CreateGssapiAuthentication(System.Collections.Generic.IEnumerable<Rebex.Security.Cryptography.ObjectIdentifier> mechanisms, out Rebex.Security.Cryptography.ObjectIdentifier selectedMechanism);
	zeodo<bool> AuthenticatePassword(string userName, string password);
	System.Collections.Generic.IEnumerable<string> GetAllowedMethods();
}
}
