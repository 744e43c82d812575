/*
 * Server-side channel model that connects an SshServerProvider to the shared ChannelModel
 * machinery. It answers the base class's virtual hooks: whether SFTP is enabled, how files are
 * opened, which key-exchange object serves a negotiated algorithm, and how a user session is
 * created. Key exchange takes its host key from the provider's key set before authentication, and
 * the environment string stored on the channel is handed to each session created afterwards.
 */
using System;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.Net.Protocols;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Protocols.Ssh.Utils;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Net.Servers.Core;

namespace Rebex.Net.Servers
{
	internal class SshServerChannel : ChannelModel
	{
        #region private fields
		private readonly SshServerProvider provider;
        private int terminalWidth;
        private string environmentVariables;
        #endregion

        #region internal members
        public int terminalHeight
        {
            get { return terminalWidth; }
            set { terminalWidth = value; }
        }

        /// <summary>
        /// Stored verbatim and passed to SetEnvironmentVariables in CreateUserSession, so it must
        /// be set before the session is created to take effect.
        /// </summary>
        public string environmentString
        {
            get { return environmentVariables; }
            set { environmentVariables = value; }
        }

		/// <summary>
		/// Both socket and provider are required; the base is always constructed with
		/// SshAuthenticationMethod.None.
		/// </summary>
		internal SshServerChannel(Socket socket, Type loggingType, int loggingId, int id, SshServerProvider provider) :
            base(socket, loggingType, loggingId, id, SshAuthenticationMethod.None)
        {
            if (socket == null) throw new ArgumentNullException("socket");
            if (provider == null) throw new ArgumentNullException("provider");

            this.provider = provider;
        }

		#region virtual members
		internal override bool enableSftp { get { return provider.Sftp; } }

		internal override SshServerFileModel OpenFile(string fileName, bool writing)
		{
			return new SshServerFileModel(provider.GetHostKeys(), this, SshAuthenticationMethod.None, fileName, writing);
		}

		/// <summary>
		/// Looks up the host key for the negotiated host-key algorithm first and throws a
		/// BY_APPLICATION SshException if the provider has none; the key-exchange name then selects
		/// the object, and an unrecognized name returns null.
		/// </summary>
		internal override Osa GetKeyExchange(string algName, string serverHostKeyAlgorithm)
		{
			// key exchange must be done before UserAuth - we need to pick server host key for key exchange
			SshHostKeySet keyset = provider.GetHostKeys();
			SshHostKey hostkey = keyset.GetHostKey(serverHostKeyAlgorithm);
			if (hostkey == null)
				throw new SshException(false, SSH_DISCONNECT_REASON.BY_APPLICATION, "Server key not found.");

			switch (algName)
			{
				// Each ECDH name passes a curve identifier string and a bit size; both curve25519
				// names map to the same arguments.
				case "ecdh-sha2-nistp256":
					return new ServerEcdhOsa(this, keyset, hostkey, "1.2.840.10045.3.1.7", 256);
				case "ecdh-sha2-nistp384":
					return new ServerEcdhOsa(this, keyset, hostkey, "1.3.132.0.34", 384);
				case "ecdh-sha2-nistp521":
					return new ServerEcdhOsa(this, keyset, hostkey, "1.3.132.0.35", 521);
				case "ecdh-sha2-1.3.132.0.10":
					return new ServerEcdhOsa(this, keyset, hostkey, "1.3.132.0.10", 256);
				case "curve25519-sha256":
				case "curve25519-sha256@libssh.org":
					return new ServerEcdhOsa(this, keyset, hostkey, "1.3.101.110", 256);
				// The group-exchange names use the constructor without a group argument, while the
				// fixed-group names pass an integer; both group14 variants share 14.
				case "diffie-hellman-group-exchange-sha256":
				case "diffie-hellman-group-exchange-sha1":
					return new ServerDhOsa(this, keyset, hostkey);
				case "diffie-hellman-group1-sha1":
					return new ServerDhOsa(this, keyset, hostkey, 2);
				case "diffie-hellman-group14-sha256":
				case "diffie-hellman-group14-sha1":
					return new ServerDhOsa(this, keyset, hostkey, 14);
				case "diffie-hellman-group15-sha512":
					return new ServerDhOsa(this, keyset, hostkey, 15);
				case "diffie-hellman-group16-sha512":
					return new ServerDhOsa(this, keyset, hostkey, 16);
				case "diffie-hellman-group17-sha512":
					return new ServerDhOsa(this, keyset, hostkey, 17);
				case "diffie-hellman-group18-sha512":
					return new ServerDhOsa(this, keyset, hostkey, 18);
			}

			return null;
		}

		internal override Suosc CreateUserSession()
        {
            ServerUserSession result = new ServerUserSession(this, provider, null);
            result.SetEnvironmentVariables(environmentVariables);   // apply the env. variables

            return result;
        }
		#endregion

		#region internal services
		/// <summary>
		/// Only "ssh-connection" is served; any other name throws an SshException with
		/// SERVICE_NOT_AVAILABLE.
		/// </summary>
		internal SshSubsystemService GetSubsystemService(string subsystemName, ISubsystemChannel channel)
		{
			switch (subsystemName)
			{
				case "ssh-connection":
					return new SshConnectionSubsystem(channel);
				default:
					throw new SshException(true, SSH_DISCONNECT_REASON.SERVICE_NOT_AVAILABLE, "Service not supported by the server.");
			}
		}

        #endregion
		#endregion
	}
}
