// Written from its callers (the SSH server host QZA, which creates it for each accepted socket and
// sets its banner and limits, the server authentication SEA in CFA.cs, and the abstract members of
// the session IFM that it completes): no file declares FFM or the server's connection service.
using System;
using System.Net.Sockets;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;

namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// Server-side SSH session: negotiates as the server, authenticates users through the
	/// provider and accepts only the connection service.
	/// </summary>
	internal class FFM : IFM
	{
		private readonly PZA provider;

		private string banner;

		private int maxAuthenticationAttempts;

		internal FFM(Socket socket, Type logSource, int logIndent, int id, PZA provider)
			: base(socket, logSource, logIndent, id, JEA.D)
		{
			if (provider == null)
			{
				throw new ArgumentNullException("provider");
			}
			this.provider = provider;
		}

		/// <summary>
		/// Gets or sets the banner sent to the client before authentication.
		/// </summary>
		public string GM
		{
			get => banner;
			set => banner = value;
		}

		/// <summary>
		/// Gets or sets the number of authentication attempts allowed.
		/// </summary>
		public int LM
		{
			get => maxAuthenticationAttempts;
			set => maxAuthenticationAttempts = value;
		}

		internal override XXN NF()
		{
			return new XXN(provider.A(), this, JEA.D);
		}

		/// <summary>
		/// Creates the server side of the named key exchange, signing with the host key of the
		/// negotiated host key algorithm. An unknown name returns null.
		/// </summary>
		internal override NXN PF(string name, string payload)
		{
			ZZA algorithms = provider.A();
			NZA hostKey = algorithms.O(payload);
			switch (name)
			{
				case "ecdh-sha2-nistp256":
					return new IXN(this, algorithms, hostKey, "1.2.840.10045.3.1.7", 256);
				case "ecdh-sha2-nistp384":
					return new IXN(this, algorithms, hostKey, "1.3.132.0.34", 384);
				case "ecdh-sha2-nistp521":
					return new IXN(this, algorithms, hostKey, "1.3.132.0.35", 521);
				case "curve25519-sha256":
				case "curve25519-sha256@libssh.org":
					return new IXN(this, algorithms, hostKey, "1.3.101.110", 256);
				case "diffie-hellman-group-exchange-sha256":
				case "diffie-hellman-group-exchange-sha1":
					return new YXN(this, algorithms, hostKey);
				case "diffie-hellman-group1-sha1":
					return new YXN(this, algorithms, hostKey, 1024);
				case "diffie-hellman-group14-sha256":
				case "diffie-hellman-group14-sha1":
					return new YXN(this, algorithms, hostKey, 2048);
				case "diffie-hellman-group15-sha512":
					return new YXN(this, algorithms, hostKey, 3072);
				case "diffie-hellman-group16-sha512":
					return new YXN(this, algorithms, hostKey, 4096);
				case "diffie-hellman-group17-sha512":
					return new YXN(this, algorithms, hostKey, 6144);
				case "diffie-hellman-group18-sha512":
					return new YXN(this, algorithms, hostKey, 8192);
				default:
					return null;
			}
		}

		internal override DEA ZF()
		{
			SEA authenticator = new SEA(this, provider, null);
			authenticator.UD(banner);
			return authenticator;
		}

		/// <summary>
		/// Starts the service the client authenticated for. Any service other than
		/// "ssh-connection" is refused.
		/// </summary>
		internal YEA BM(string serviceName, HNA user)
		{
			if (serviceName != "ssh-connection")
			{
				throw new AFM(true, ODM.U, "Requested service not supported.");
			}
			return new ConnectionService(user);
		}

		/// <summary>
		/// The connection service of the server: opens the session channels and tunnels the client asks for
		/// and passes channel messages to their channels.
		/// </summary>
		private class ConnectionService : OEA, WEA
		{
			private IFM manager;

			public ConnectionService(HNA user)
				: base(user)
			{
			}

			object WEA.FD()
			{
				return FD();
			}

			protected internal override void L(IFM manager)
			{
				base.L(manager);
				this.manager = manager;
			}

			protected internal override void O(YDM type, PX from)
			{
				switch (type)
				{
					case YDM.CD:
						// Global requests are refused; a reply is sent only when one is wanted.
						from.ZD();
						if (from.FD() != 0)
						{
							manager.TA(new RequestFailure());
						}
						break;
					case YDM.JD:
						{
							ChannelOpenPacket open = new ChannelOpenPacket(from);
							if (open.ChannelType == "direct-tcpip")
							{
								OpenTunnel(open);
								break;
							}
							if (open.ChannelType != "session")
							{
								// SSH_OPEN_UNKNOWN_CHANNEL_TYPE
								manager.TA(new ChannelOpenFailurePacket(open.SenderChannel, PIM.A, "Unknown channel type."));
								break;
							}
							int id = T();
							ChannelOpenConfirmationPacket confirmation = new ChannelOpenConfirmationPacket(open.SenderChannel, id, 0);
							// The channel is installed before the confirmation goes out, so the
							// client's first request on it finds it.
							J(id, new GEA(manager, this, open, confirmation, false));
							manager.TA(confirmation);
						}
						break;
					case YDM.PD:
					case YDM.ZD:
					case YDM.ED:
					case YDM.IF:
					case YDM.DF:
					case YDM.FF:
					case YDM.AF:
					case YDM.MF:
						{
							int localChannel;
							try
							{
								localChannel = from.CD();
							}
							catch (Exception e)
							{
								throw new AFM(false, ODM.D, "Error while parsing packet.", e);
							}
							N(localChannel).KF(type, from);
							if (type == YDM.DF)
							{
								Q(localChannel);
							}
						}
						break;
					default:
						throw new AFM(true, ODM.D, "Unexpected packet received.");
				}
			}

			/// <summary>
			/// A tunnel (direct-tcpip) is handed to the host (DD), which connects in the background;
			/// the channel is confirmed and started once the connection stands, refused otherwise.
			/// </summary>
			private void OpenTunnel(ChannelOpenPacket open)
			{
				int id = T();
				bool accepted = DD(open.HostToConnect, open.PortToConnect, delegate(BZA tunnel)
				{
					if (tunnel == null)
					{
						Q(id);
						// SSH_OPEN_CONNECT_FAILED
						manager.TA(new ChannelOpenFailurePacket(open.SenderChannel, PIM.D, "Connect failed."));
						return;
					}
					ChannelOpenConfirmationPacket confirmation = new ChannelOpenConfirmationPacket(open.SenderChannel, id, 0);
					GEA channel = new GEA(manager, this, open, confirmation, false);
					J(id, channel);
					manager.TA(confirmation);
					tunnel.QF(channel, null);
					channel.GF(tunnel);
				});
				if (!accepted)
				{
					Q(id);
					// SSH_OPEN_ADMINISTRATIVELY_PROHIBITED
					manager.TA(new ChannelOpenFailurePacket(open.SenderChannel, PIM.I, "Tunneling not enabled."));
				}
			}
		}

		/// <summary>
		/// SSH_MSG_REQUEST_FAILURE, which has no fields.
		/// </summary>
		private class RequestFailure : KEA
		{
			public RequestFailure()
				: base(YDM.WD)
			{
			}

			protected override void DA(PX writer)
			{
			}
		}
	}
}
