// Written from their callers (055's Sftp: its BannerReceived, FingerprintCheck and AuthenticationRequest events, the
// session channel it opens, its GSSAPI login). The event data of 029's Ssh2Args.cs stay out with that file, which
// also holds classes whose types stand nowhere (SshPromptCollection, SshForwardingHandle, SshChannelOpenInfo); its
// namespace Rebex.Net.Ssh is the name of 032's class Rebex.Net.Ssh here, so these stand in Rebex.Net.
using System;

namespace Rebex.Net
{
	/// <summary>
	/// A message of the SSH session, such as the server's banner.
	/// </summary>
	public class SshMessageEventArgs : EventArgs
	{
		public SshMessageEventArgs(string message)
		{
			Message = message;
		}

		public string Message { get; private set; }
	}

	/// <summary>
	/// The server's host key with its fingerprint; the connection goes on only when a handler sets <see cref="Accept" />.
	/// </summary>
	public class SshFingerprintEventArgs : EventArgs
	{
		public SshFingerprintEventArgs(SshPublicKey serverKey)
		{
			ServerKey = serverKey;
			Fingerprint = serverKey.Fingerprint;
		}

		public SshFingerprint Fingerprint { get; private set; }

		public SshPublicKey ServerKey { get; private set; }

		public bool Accept { get; set; }
	}

	/// <summary>
	/// A keyboard-interactive request of the server. The client authentication (028's AEA) answers a password
	/// prompt with the password itself and raises no request, so the session hands none of these on yet.
	/// </summary>
	public class SshAuthenticationRequestEventArgs : EventArgs
	{
	}

	/// <summary>
	/// The kind of channel that <see cref="SshSession.OpenChannel" /> opens.
	/// </summary>
	public enum SshChannelType
	{
		Session,
	}

	/// <summary>
	/// Credentials of a GSSAPI (Kerberos) logon: the target host name.
	/// </summary>
	public class SshGssApiCredentials
	{
		public string TargetName { get; set; }

		public SshGssApiCredentials Clone()
		{
			return (SshGssApiCredentials)MemberwiseClone();
		}
	}
}
