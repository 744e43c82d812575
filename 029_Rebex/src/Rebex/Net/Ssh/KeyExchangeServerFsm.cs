/*
 * Server-side key exchange state machine that gets its settings, host keys and authentication
 * handling from a required SshServerProvider. Negotiated algorithm names are turned into key
 * exchange objects bound to the host key found for the negotiated host key algorithm. The banner
 * set on the machine is handed to the user authentication service when that service is created.
 * After authentication, only the "ssh-connection" service can be created.
 */
#region Using Directives

using System;
using System.Net;

using Rebex.Net;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

#endregion

namespace Rebex.Net.Ssh
{
	internal class KeyExchangeServerFsm : KeyExchangeFsm
	{
		/// <summary>
		/// Supplies settings, host keys and user authentication, and is never null after
		/// construction.
		/// </summary>
		private readonly SshServerProvider provider;
		/// <summary>
		/// A plain settable value that this class neither checks nor uses.
		/// </summary>
		private int connectionId;
		/// <summary>
		/// Passed to the user authentication service when it is created, and may still be null at
		/// that point if it was never set.
		/// </summary>
		private string banner;

		public int ConnectionId
		{
			get { return connectionId; }
			set { connectionId = value; }
		}

		public string Banner
		{
			get { return banner; }
			set { banner = value; }
		}

		/// <summary>
		/// The base constructor runs before these null checks, so it already receives the channel
		/// even when the checks then throw.
		/// </summary>
		public KeyExchangeServerFsm(SshConnectionContext channel, EndPoint localAddress, EndPoint remoteAddress, Type fsmType,
			int cachingTimeout, int assessmentPeriod, SshServerProvider provider, SshParameters parameters)
			: base(channel, localAddress, remoteAddress, fsmType, cachingTimeout, assessmentPeriod, SshSessionRole.Server, parameters)
		{
			if (object.ReferenceEquals(channel, null))
				throw new ArgumentNullException("channel");
			if (provider == null)
				throw new ArgumentNullException("provider");

			this.provider = provider;
		}

		internal override bool ServerCallbackAvailable
		{
			// Reads the provider's settings on every access, so a change in those settings shows
			// here at once.
			get { return provider.GetSettings().ServerCallbackAvailable; }
		}

		protected override AsyncResult<SshHostKeyList> GetHostKeysAsync(bool includeAll)
		{
			return provider.GetHostKeysAsync(this, includeAll);
		}

		internal override SshAlgorithmSelector CreateAlgorithmSelector(string identification, bool strict)
		{
			return new SshAlgorithmSelector(provider.GetSettings(), this, SshSessionRole.Server, identification, strict);
		}

		internal override KeyExchangeAlgorithm CreateKeyExchange(string keyExchangeAlgorithm, string hostKeyAlgorithm)
		{
			SshServerSettings settings = provider.GetSettings();
			// The host key is looked up before the key exchange name is checked, so a missing key
			// throws KeyExchangeFailed even for a name the switch below would not recognise.
			ServerHostKey hostKey = settings.FindHostKey(hostKeyAlgorithm);
			if (hostKey == null)
				throw new SshException(false, SshDisconnectReason.KeyExchangeFailed, "Server key not found.");

			// Any name not listed below returns null rather than throwing, so the caller must deal
			// with an unknown algorithm.
			switch (keyExchangeAlgorithm)
			{
				case "ecdh-sha2-nistp256":
					// Each ECDH name passes a curve identifier with null and a default hashing id;
					// both curve25519 names below share one identifier.
					return new EcdhKeyExchange(this, settings, hostKey, "1.2.840.10045.3.1.7", null, default(Rebex.Security.Cryptography.HashingAlgorithmId));
				case "ecdh-sha2-nistp384":
					return new EcdhKeyExchange(this, settings, hostKey, "1.3.132.0.34", null, default(Rebex.Security.Cryptography.HashingAlgorithmId));
				case "ecdh-sha2-nistp521":
					return new EcdhKeyExchange(this, settings, hostKey, "1.3.132.0.35", null, default(Rebex.Security.Cryptography.HashingAlgorithmId));
				case "ecdh-sha2-1.3.132.0.10":
					return new EcdhKeyExchange(this, settings, hostKey, "1.3.132.0.10", null, default(Rebex.Security.Cryptography.HashingAlgorithmId));
				case "curve25519-sha256":
				case "curve25519-sha256@libssh.org":
					return new EcdhKeyExchange(this, settings, hostKey, "1.3.101.110", null, default(Rebex.Security.Cryptography.HashingAlgorithmId));
				// Both group-exchange names use the same constructor with no group number, so the
				// hash variant is not passed here.
				case "diffie-hellman-group-exchange-sha256":
				case "diffie-hellman-group-exchange-sha1":
					return new DiffieHellmanKeyExchange(this, settings, hostKey);
				// Fixed-group names pass a group number to the constructor; for example, group14
				// with sha1 or sha256 passes 14.
				case "diffie-hellman-group1-sha1":
					return new DiffieHellmanKeyExchange(this, settings, hostKey, 2);
				case "diffie-hellman-group14-sha256":
				case "diffie-hellman-group14-sha1":
					return new DiffieHellmanKeyExchange(this, settings, hostKey, 14);
				case "diffie-hellman-group15-sha512":
					return new DiffieHellmanKeyExchange(this, settings, hostKey, 15);
				case "diffie-hellman-group16-sha512":
					return new DiffieHellmanKeyExchange(this, settings, hostKey, 16);
				case "diffie-hellman-group17-sha512":
					return new DiffieHellmanKeyExchange(this, settings, hostKey, 17);
				case "diffie-hellman-group18-sha512":
					return new DiffieHellmanKeyExchange(this, settings, hostKey, 18);
				default:
					return null;
			}
		}

		internal override SshAuthenticationService CreateUserAuthService()
		{
			ServerUserAuthService service = new ServerUserAuthService(this, provider);
			service.SetBanner(banner);
			return service;
		}

		internal SshServiceHandler CreateService(string serviceName, AuthenticatedUser user)
		{
			// Any other name, including an empty one, ends the session with ServiceNotAvailable.
			if (serviceName != "ssh-connection")
				throw new SshException(true, SshDisconnectReason.ServiceNotAvailable, "Service not supported by the server.");

			return new ServerConnectionService(user, this);
		}
	}
}
