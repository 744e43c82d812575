// Written from its callers (the server's authentication callback ONA, the server settings and
// the SSH parameters' AuthenticationMethods): no file declares it.
using System;

namespace Rebex.Net
{
	/// <summary>
	/// SSH user authentication methods, one bit each.
	/// </summary>
	[Flags]
	public enum SshAuthenticationMethod
	{
		None = 0,
		Password = 1,
		PublicKey = 2,
		KeyboardInteractive = 4,
		GssapiWithMic = 8,
		External = 16,
		Any = Password | PublicKey | KeyboardInteractive | GssapiWithMic | External,
	}
}
