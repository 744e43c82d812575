/*
 * Implements the server side of SSH connection-level message handling and Diffie-Hellman key
 * exchange. kkwrl dispatches incoming connection-protocol messages. It opens session and
 * direct-tcpip channels and starts or stops reverse-forwarding listeners on tcpip-forward
 * requests. When such a listener accepts a socket, it sends a forwarded-tcpip open request and
 * holds the socket in pendingChannels until the client confirms or refuses. vehxp runs the key
 * exchange with a fixed or negotiated group, gnqnh adds an SSPI token loop on top, and both hash
 * the values that ryjox.cmfic stores. bgdyw holds either a provider or a non-empty list of extra
 * authentication method names.
 */
namespace aymjo
{
	using Rebex;
	using Rebex.Net.Protocols.Ssh.Packets;
	using Rebex.Security.Cryptography;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net;
	using System.Net.Sockets;

	/// <summary>
	/// Channel ids come from rjcbk, channels are registered with bcgfr and found with cgvyn, and
	/// auspr is called whenever an id is given up. This class adds reverse-forward listeners and
	/// sockets that are waiting for the client's answer to a forwarded-tcpip open.
	/// </summary>
	internal class kkwrl : ildjg
	{
		private const int MessageGlobalRequest = 80;

		private const int MessageRequestSuccess = 81;

		private const int MessageRequestFailure = 82;

		private const int MessageChannelOpen = 90;

		private const int MessageChannelOpenConfirmation = 91;

		private const int MessageChannelOpenFailure = 92;

		/// <summary>
		/// Message types 93 to 100 inclusive are routed by the default branch of sovqi to a
		/// channel, using the first integer of the payload as the channel id.
		/// </summary>
		private const int MessageChannelFirst = 93;

		private const int MessageChannelLast = 100;

		private qqfse session;

		/// <summary>
		/// Keyed by the address string exactly as the client sent it, before "" or "localhost" is
		/// mapped to an IP, so a cancel must repeat the same string to match.
		/// </summary>
		private readonly Dictionary<Tuple<string, int>, ftrgn> listeners;

		/// <summary>
		/// Maps a local channel id to the forwarded-tcpip open request, the accepted socket and the
		/// token from lonet, from the moment the open request is sent until the client confirms or
		/// refuses.
		/// </summary>
		private readonly Dictionary<int, Tuple<kgukq, Socket, int>> pendingChannels;

		public kkwrl(yrecz provider) : base(provider)
		{
			listeners = new Dictionary<Tuple<string, int>, ftrgn>();
			pendingChannels = new Dictionary<int, Tuple<kgukq, Socket, int>>();
		}

		protected internal override void odnet(qqfse session)
		{
			base.odnet(session);
			this.session = session;
		}

		/// <summary>
		/// Both collections are copied and cleared under their locks, then disposed or closed
		/// outside the locks. An error on one item is logged and the rest are still closed. The
		/// base teardown runs last.
		/// </summary>
		protected internal override void uqswh()
		{
			ftrgn[] listenersToClose;
			lock (this.listeners)
			{
				listenersToClose = this.listeners.Values.ToArray<ftrgn>();
				this.listeners.Clear();
			}
			Tuple<kgukq, Socket, int>[] channelsToClose;
			lock (this.pendingChannels)
			{
				channelsToClose = this.pendingChannels.Values.ToArray<Tuple<kgukq, Socket, int>>();
				this.pendingChannels.Clear();
			}
			for (int i = 0; i < listenersToClose.Length; i++)
			{
				ftrgn listener = listenersToClose[i];
				try
				{
					listener.Dispose();
				}
				catch (Exception ex)
				{
					this.session.vlabt(LogLevel.Error, "Error while closing reverse tunnel listener: {0}", new object[]
					{
						ex
					});
				}
			}
			for (int i = 0; i < channelsToClose.Length; i++)
			{
				Socket socket = channelsToClose[i].Item2;
				if (socket != null)
				{
					try
					{
						socket.Close();
					}
					catch (Exception ex)
					{
						this.session.vlabt(LogLevel.Error, "Error while closing reverse tunnel socket: {0}", new object[]
						{
							ex
						});
					}
				}
			}
			base.uqswh();
		}

		protected internal override void sovqi(qvvie packetType, ngmaz packet, int sequenceNumber)
		{
			switch ((int)packetType)
			{
				case MessageGlobalRequest:
				{
					kojqq request = new kojqq(packet);
					// For tcpip-forward the success reply is sent inside StartListener. A refused
					// start is logged and falls through to the shared reply below.
					if (request.qdxze == "tcpip-forward")
					{
						ngmaz data = request.pvxku();
						string address = data.fkknb();
						int port = data.adsdw();
						if (this.StartListener(address, port, request.ckzwo))
						{
							this.session.vlabt(LogLevel.Info, "Started reverse tunnel listener at {0}:{1}", new object[]
							{
								address,
								port
							});
							return;
						}
						this.session.vlabt(LogLevel.Debug, "Rejected attempt to start reverse tunnel listener at {0}:{1}", new object[]
						{
							address,
							port
						});
					}
					else if (request.qdxze == "cancel-tcpip-forward")
					{
						// A cancel that matches no listener falls through to the same reply as a
						// refused start.
						ngmaz data = request.pvxku();
						string address = data.fkknb();
						int port = data.adsdw();
						if (this.StopListener(address, port, request.ckzwo))
						{
							this.session.vlabt(LogLevel.Info, "Stopped reverse tunnel listener at {0}:{1}", new object[]
							{
								address,
								port
							});
							return;
						}
					}
					// Reached for refused starts, unmatched cancels and any other request name. A
					// reply is sent only when the client asked for one.
					if (request.ckzwo)
					{
						pzmes failure = new pzmes();
						this.session.ittrz(failure, null);
					}
					return;
				}
				case MessageRequestSuccess:
					// Replies to global requests are treated as fatal protocol errors here.
					throw new Rebex.Net.Protocols.Ssh.SshException(true, kfqro.kradi, "Unexpected SSH_MSG_REQUEST_SUCCESS packet received.");
				case MessageRequestFailure:
					throw new Rebex.Net.Protocols.Ssh.SshException(true, kfqro.kradi, "Unexpected SSH_MSG_REQUEST_FAILURE packet received.");
				case MessageChannelOpen:
				{
					// Only session and direct-tcpip channels are accepted. The channel returned by
					// OpenChannel is not needed for a session.
					kgukq request = new kgukq(packet);
					string channelType = request.epybi;
					if (channelType == "session")
					{
						this.OpenChannel(request);
						return;
					}
					if (channelType == "direct-tcpip")
					{
						this.OpenDirectTunnel(request);
						return;
					}
					this.RejectChannel(request, SSH_OPEN_RESULT.SSH_OPEN_UNKNOWN_CHANNEL_TYPE, "Unsupported channel type.");
					return;
				}
				case MessageChannelOpenConfirmation:
				{
					// Answers a forwarded-tcpip open sent by AcceptConnection. The entry is
					// removed under the lock, so only one reply can claim it, and an id with no
					// entry is a protocol error.
					acggy confirmation = new acggy(packet);
					int channelId = confirmation.cfjqs;
					Tuple<kgukq, Socket, int> pending;
					lock (this.pendingChannels)
					{
						if (this.pendingChannels.TryGetValue(channelId, out pending))
						{
							this.pendingChannels.Remove(channelId);
						}
					}
					if (pending == null)
					{
						throw new Rebex.Net.Protocols.Ssh.SshException(true, kfqro.kradi, "Unexpected SSH_MSG_CHANNEL_OPEN_CONFIRMATION packet received.");
					}
					this.CompleteForwardedChannel(pending.Item1, confirmation, pending.Item2, pending.Item3);
					return;
				}
				case MessageChannelOpenFailure:
				{
					xetou failure = new xetou(packet);
					int channelId = failure.cncyb;
					Tuple<kgukq, Socket, int> pending;
					lock (this.pendingChannels)
					{
						if (this.pendingChannels.TryGetValue(channelId, out pending))
						{
							this.pendingChannels.Remove(channelId);
						}
					}
					if (pending == null)
					{
						throw new Rebex.Net.Protocols.Ssh.SshException(true, kfqro.kradi, "Unexpected SSH_MSG_CHANNEL_OPEN_FAILURE packet received.");
					}
					// Logged, then the accepted socket is closed.
					this.session.vlabt(LogLevel.Debug, "Incoming tunnel request from {0} to {1} rejected by the client: {2}", new object[]
					{
						pending.Item2.RemoteEndPoint,
						pending.Item2.LocalEndPoint,
						failure.tkaqh()
					});
					pending.Item2.Close();
					// The id reserved in AcceptConnection is given up because no channel was
					// created for it.
					this.auspr(channelId);
					return;
				}
				default:
				{
					// Example: a packet of type 94 falls in 93..100, so its first integer is read
					// as the channel id and the packet is handed to that channel. If the type is
					// aptru, the id is then released.
					if ((int)packetType >= MessageChannelFirst && (int)packetType <= MessageChannelLast)
					{
						int channelId;
						try
						{
							channelId = packet.adsdw();
						}
						catch (Exception ex)
						{
							throw new Rebex.Net.Protocols.Ssh.SshException(false, kfqro.kradi, "Error while parsing packet.", ex);
						}
						this.cgvyn(channelId).idoyj(packetType, packet, sequenceNumber);
						if (packetType == qvvie.aptru)
						{
							this.auspr(channelId);
						}
						return;
					}
					// Any other message type is answered with a ppgen packet built from its
					// sequence number.
					this.session.ittrz(new ppgen(sequenceNumber), null);
					return;
				}
			}
		}

		private bool StartListener(string address, int port, bool wantReply)
		{
			// yiymp is consulted first. A refusal returns false, so sovqi logs it and sends the
			// negative reply.
			if (!this.yiymp(address, port))
			{
				return false;
			}
			Tuple<string, int> key = aymjo.kkwrl.CreateKey(address, port);
			lock (this.listeners)
			{
				if (this.listeners.ContainsKey(key))
				{
					return false;
				}
			}
			aymjo.kkwrl.ListenerHandler handler = new aymjo.kkwrl.ListenerHandler(this, address, port);
			if (address == "")
			{
				address = IPAddress.Any.ToString();
			}
			else
			{
				if (address == "localhost")
				{
					address = IPAddress.Loopback.ToString();
				}
			}
			IPAddress ipAddress;
			if (!IPAddress.TryParse(address, out ipAddress))
			{
				return false;
			}
			ftrgn listener = new ftrgn(new IPEndPoint(ipAddress, port), null, handler);
			// The lock was released while the listener was built, so the key is checked again. If
			// another request added it meanwhile, the new listener is disposed and this request is
			// refused. zthte runs before Add, so if it throws, the key stays free.
			lock (this.listeners)
			{
				if (this.listeners.ContainsKey(key))
				{
					listener.Dispose();
					return false;
				}
				listener.zthte();
				this.listeners.Add(key, listener);
			}
			if (wantReply)
			{
				// The success reply carries the bound port number.
				xxwlx reply = new xxwlx(port);
				this.session.ittrz(reply, null);
			}
			return true;
		}

		private bool StopListener(string address, int port, bool wantReply)
		{
			Tuple<string, int> key = aymjo.kkwrl.CreateKey(address, port);
			ftrgn listener = null;
			lock (this.listeners)
			{
				this.listeners.TryGetValue(key, out listener);
				if (listener == null)
				{
					return false;
				}
				this.listeners.Remove(key);
			}
			// Disposed after leaving the lock, as in uqswh.
			listener.Dispose();
			if (wantReply)
			{
				xxwlx reply = new xxwlx();
				this.session.ittrz(reply, null);
			}
			return true;
		}

		/// <summary>
		/// Called by ListenerHandler for each socket accepted on a reverse-forward listener. The
		/// address and port are the ones the client requested.
		/// </summary>
		private void AcceptConnection(Socket socket, string address, int port)
		{
			int connectionToken;
			// lonet decides whether the connection may go ahead and yields a token that is later
			// passed to jvzmk. A refused socket is closed at once.
			if (!this.lonet(socket, out connectionToken))
			{
				this.session.vlabt(LogLevel.Debug, "Rejected incoming connection from {0} to {1}:{2}.", new object[]
				{
					socket.RemoteEndPoint,
					address,
					port
				});
				socket.Close();
				return;
			}
			this.session.vlabt(LogLevel.Debug, "Accepted incoming connection from {0} to {1}:{2}.", new object[]
			{
				socket.RemoteEndPoint,
				address,
				port
			});
			int channelId = this.rjcbk();
			bool registered = false;
			try
			{
				IPEndPoint remoteEndPoint;
				// A remote endpoint that is not an IPEndPoint is reported as IPAddress.None, port
				// 0, in the originator fields.
				if ((remoteEndPoint = (socket.RemoteEndPoint as IPEndPoint)) == null)
				{
					remoteEndPoint = new IPEndPoint(IPAddress.None, 0);
				}
				IPEndPoint originator = remoteEndPoint;
				// Flag value 1 is set when session.ckqlq is true; OpenChannel builds its
				// confirmation flags the same way.
				uint flags = this.session.ckqlq ? 1u : 0u;
				kgukq openRequest = new kgukq("forwarded-tcpip", channelId, flags, address, port, originator);
				// The pending entry is added before the open request is sent, so the client's
				// reply always finds it.
				lock (this.pendingChannels)
				{
					this.pendingChannels.Add(channelId, new Tuple<kgukq, Socket, int>(openRequest, socket, connectionToken));
				}
				this.session.ittrz(openRequest, null);
				registered = true;
			}
			finally
			{
				// If building or sending the request threw, the pending entry is dropped and the
				// id is released, and the exception still propagates.
				if (!registered)
				{
					lock (this.pendingChannels)
					{
						this.pendingChannels.Remove(channelId);
					}
					this.auspr(channelId);
				}
			}
		}

		private void CompleteForwardedChannel(kgukq request, acggy confirmation, Socket socket, int connectionToken)
		{
			// jvzmk turns the socket and token into a tunnel. A null result returns here with no
			// channel registered.
			acacl tunnel = this.jvzmk(socket, connectionToken);
			if (tunnel == null)
			{
				return;
			}
			this.session.vlabt(LogLevel.Debug, "Incoming tunnel request from {0} to {1} accepted by the client on channel {2}.", new object[]
			{
				socket.RemoteEndPoint,
				socket.LocalEndPoint,
				confirmation.cfjqs
			});
			// The channel is registered under request.snerx, the id chosen in AcceptConnection.
			// Tunnel and channel are then linked to each other in both directions.
			xgyob channel = new xgyob(this.session, this, request, confirmation, true);
			this.bcgfr(request.snerx, channel);
			tunnel.pvafx(channel, null);
			channel.cffjm(tunnel);
		}

		/// <summary>
		/// Tuple supplies value equality and hashing, so keys built from equal strings and ports
		/// find the same listener.
		/// </summary>
		private static Tuple<string, int> CreateKey(string address, int port)
		{
			return new Tuple<string, int>(address, port);
		}

		private void OpenDirectTunnel(kgukq request)
		{
			// This callback may run after OpenDirectTunnel has returned. A null tunnel is refused
			// with SSH_OPEN_CONNECT_FAILED. Otherwise a channel is opened and linked both ways to
			// the tunnel.
			Action<acacl> onConnected = delegate(acacl tunnel)
			{
				if (tunnel == null)
				{
					this.RejectChannel(request, SSH_OPEN_RESULT.SSH_OPEN_CONNECT_FAILED, "Unable to start tunnel.");
					return;
				}
				xgyob channel = this.OpenChannel(request);
				tunnel.pvafx(channel, null);
				channel.cffjm(tunnel);
			};
			// viqql receives the requested target host and port; a false result refuses the
			// channel as administratively prohibited.
			if (!this.viqql(request.umzgn, request.dosvp, onConnected))
			{
				this.RejectChannel(request, SSH_OPEN_RESULT.SSH_OPEN_ADMINISTRATIVELY_PROHIBITED, "Unable to start tunnel.");
			}
		}

		/// <summary>
		/// Pairs a new local id with the client's id (request.snerx) in the confirmation. The
		/// channel is registered before the confirmation is sent. If anything throws before that
		/// completes, the id is released.
		/// </summary>
		private xgyob OpenChannel(kgukq request)
		{
			this.session.vlabt(LogLevel.Debug, "Creating channel {0}.", new object[]
			{
				request.snerx
			});
			int channelId = this.rjcbk();
			bool created = false;
			xgyob result;
			try
			{
				uint flags = this.session.ckqlq ? 1u : 0u;
				acggy confirmation = new acggy(request.snerx, channelId, flags);
				xgyob channel = new xgyob(this.session, this, request, confirmation, false);
				this.bcgfr(channelId, channel);
				this.session.ittrz(confirmation, null);
				created = true;
				result = channel;
			}
			finally
			{
				if (!created)
				{
					this.auspr(channelId);
				}
			}
			return result;
		}

		private void RejectChannel(kgukq request, SSH_OPEN_RESULT reason, string description)
		{
			// The failure names the client's channel id, since no local id exists for a refused
			// request.
			xetou failure = new xetou(request.snerx, reason, description);
			this.session.ittrz(failure, null);
		}

		/// <summary>
		/// Bridges listener callbacks to kkwrl. Accepted sockets go to AcceptConnection with the
		/// address and port as the client requested them, and log callbacks are discarded.
		/// </summary>
		private class ListenerHandler : uqovn
		{
			private readonly kkwrl owner;

			private readonly string address;

			private readonly int port;

			public ListenerHandler(kkwrl owner, string address, int port)
			{
				this.owner = owner;
				this.address = address;
				this.port = port;
			}

			void uqovn.cwcfv(LogLevel level, string message, Exception error)
			{
			}

			void uqovn.zqbfj(Socket socket)
			{
				this.owner.AcceptConnection(socket, this.address, this.port);
			}
		}
	}
}
namespace aymjo
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Built in one of two modes. With a provider: nnrwz is set, itwvd is false and rapdv is null.
	/// With a non-empty list of method names: rapdv is set, itwvd is true and nnrwz is null. A null
	/// argument or an empty list throws.
	/// </summary>
	internal class bgdyw
	{
		public yrecz nnrwz
		{
			get;
			private set;
		}

		public bool itwvd
		{
			get;
			private set;
		}

		public IEnumerable<string> rapdv
		{
			get;
			private set;
		}

		public bgdyw(yrecz provider)
		{
			if (provider == null)
			{
				throw new ArgumentNullException("provider");
			}
			this.nnrwz = provider;
		}

		public bgdyw(IList<string> additionalAuthenticationMethods)
		{
			if (additionalAuthenticationMethods == null)
			{
				throw new ArgumentNullException("additionalAuthenticationMethods");
			}
			if (additionalAuthenticationMethods.Count == 0)
			{
				throw new ArgumentException("No additional authentication method specified.");
			}
			this.rapdv = additionalAuthenticationMethods;
			this.itwvd = true;
		}
	}
}
namespace aymjo
{
	using Rebex.Security.Cryptography;

	/// <summary>
	/// cmfic must run before an exchange hash is computed, because the hash uses the algorithm and
	/// the four version and key-exchange-init values it stores. In the subclasses, pkyfu returns
	/// true while more packets are expected and false once the final reply is sent.
	/// </summary>
	internal abstract class ryjox
	{
		protected HashingAlgorithm bjhkg;

		protected byte[] ovorj;

		protected byte[] gudvf;

		protected byte[] qjgyh;

		protected byte[] vsxgt;

		public abstract byte[] uisvz
		{
			get;
		}

		public abstract byte[] antaw
		{
			get;
		}

		public abstract bool pkyfu(qvvie p0, ngmaz p1);

		public virtual void cmfic(HashingAlgorithm hashAlgorithm, byte[] clientVersion, byte[] serverVersion, byte[] clientKexInit, byte[] serverKexInit)
		{
			this.bjhkg = hashAlgorithm;
			this.ovorj = clientVersion;
			this.gudvf = serverVersion;
			this.qjgyh = clientKexInit;
			this.vsxgt = serverKexInit;
		}
	}
}
namespace aymjo
{
	using Rebex;
	using Rebex.Net.Protocols.Ssh.Packets;
	using Rebex.Security.Authentication;
	using System;


	/// <summary>
	/// An init packet (type 30) derives the Diffie-Hellman values and passes its token to SSPI.
	/// yhhpw packets continue the token loop, and bhpyb goes to the base for group negotiation.
	/// When SSPI completes, SSPI rather than a host key signs the exchange hash.
	/// </summary>
	internal class gnqnh : vehxp
	{
		private const int MessageGssInit = 30;

		private byte[] clientValue;

		private byte[] serverValue;

		private byte[] hostKey;

		private SspiAuthentication sspi;

		public gnqnh(zssxx session, kvodq sspiProvider, rqaai groupProvider, wiqmm serverKey, int group) : base(session, groupProvider, serverKey, group)
		{
			this.sspi = sspiProvider.oruhu();
		}

		public gnqnh(zssxx session, kvodq sspiProvider, rqaai groupProvider, wiqmm serverKey) : base(session, groupProvider, serverKey)
		{
			this.sspi = sspiProvider.oruhu();
		}

		public override bool pkyfu(qvvie p0, ngmaz p1)
		{
			try
			{
				bool completed;
				byte[] token;
				if ((int)p0 == MessageGssInit)
				{
					// Init is accepted only once, because a second init would overwrite the
					// derived values.
					if (this.clientValue != null || this.serverValue != null)
					{
						throw new Rebex.Net.Protocols.Ssh.SshException(true, kfqro.kradi, "Unexpected packet received.");
					}
					// The empty host key is what enters the exchange hash. Its non-null value also
					// marks that init has run, which continuation packets check.
					this.hostKey = new byte[0];
					sdbht init = new sdbht(p1);
					this.mrcvu(init, out this.clientValue, out this.serverValue);
					token = this.sspi.GetNextMessage(init.gpgnj, out completed);
				}
				else if (p0 == qvvie.yhhpw)
				{
					if (this.clientValue == null || this.serverValue == null || this.hostKey == null)
					{
						throw new Rebex.Net.Protocols.Ssh.SshException(true, kfqro.kradi, "Unexpected packet received.");
					}
					rntkq continuation = new rntkq(p1);
					token = this.sspi.GetNextMessage(continuation.csyoy, out completed);
				}
				else if (p0 == qvvie.bhpyb)
				{
					// vehxp.pkyfu handles this as the group-size request of a group exchange and
					// sends the group.
					return base.pkyfu(p0, p1);
				}
				else
				{
					throw new Rebex.Net.Protocols.Ssh.SshException(true, kfqro.kradi, "Unexpected packet received.");
				}
				zxung reply;
				// On completion, the hash over the empty host key is signed by SSPI and sent
				// together with the server value and the last token.
				if (completed)
				{
					this.zvcca(this.hostKey, this.clientValue, this.serverValue);
					byte[] signature = this.sspi.MakeSignature(this.antaw);
					reply = new rgwab(this.serverValue, signature, token);
				}
				else
				{
					reply = new rntkq(token);
				}
				this.ppezl.ittrz(reply, null);
				// Returns true while the SSPI exchange still expects packets.
				return !completed;
			}
			catch (SspiException ex)
			{
				// SSPI failures are logged, reported to the client with an ecsmf packet and
				// rethrown as a fatal SshException.
				string message = "Error during SSPI key exchange. ";
				this.ppezl.vlabt(LogLevel.Error, "{0} Exception: {1}", new object[]
				{
					message,
					ex
				});
				this.ppezl.ittrz(new ecsmf(0, 0, message), null);
				throw new Rebex.Net.Protocols.Ssh.SshException(true, kfqro.lviml, message);
			}
		}
	}
}
namespace aymjo
{
	using Rebex.Net.Protocols.Ssh.Packets;
	using Rebex.Security.Cryptography;
	using System;

	/// <summary>
	/// With a fixed group, the parameters come from the group number and the only packet is ejakb.
	/// With group exchange, the first packet picks a group size and the second, xrtuy, carries the
	/// client value.
	/// </summary>
	internal class vehxp : ryjox
	{
		private readonly bool isGroupExchange;

		private readonly rqaai groupProvider;

		protected readonly zssxx ppezl;

		protected readonly wiqmm omshl;

		private int requestCount;

		private DiffieHellmanParameters parameters;

		private byte[] sharedSecret;

		private byte[] exchangeHash;

		private vkdxs groupRequest;

		public override byte[] uisvz
		{
			get
			{
				return this.sharedSecret;
			}
		}

		public override byte[] antaw
		{
			get
			{
				return this.exchangeHash;
			}
		}

		/// <summary>
		/// Chains to the group-exchange constructor for the shared fields, then clears
		/// isGroupExchange; a readonly field may be assigned inside a constructor.
		/// </summary>
		public vehxp(zssxx session, rqaai groupProvider, wiqmm serverKey, int group) : this(session, groupProvider, serverKey)
		{
			this.isGroupExchange = false;
			this.parameters = AsymmetricKeyAlgorithm.ypcox(group);
		}

		public vehxp(zssxx session, rqaai groupProvider, wiqmm serverKey)
		{
			this.isGroupExchange = true;
			this.ppezl = session;
			this.groupProvider = groupProvider;
			this.omshl = serverKey;
		}

		public override bool pkyfu(qvvie p0, ngmaz p1)
		{
			// First packet of a group exchange: a size is chosen, P and G are sent, and true is
			// returned to wait for the init packet.
			if (this.requestCount == 0 && this.isGroupExchange)
			{
				qvvie replyType;
				// The type of the group reply depends on which request type arrived.
				switch (p0)
				{
					case qvvie.ejakb:
					case qvvie.mkykl:
						replyType = qvvie.yhhpw;
						break;
					case qvvie.bhpyb:
						replyType = qvvie.swshn;
						break;
					default:
						throw new Rebex.Net.Protocols.Ssh.SshException(true, kfqro.kradi, "Unexpected packet received.");
				}
				this.groupRequest = new vkdxs(p1, p0);
				int[] keySizes = this.groupProvider.ifxke();
				int preferredSize = this.groupRequest.uauhs;
				int selectedSize = 0;
				// Takes the first in-range size that reaches the preferred size, or else the last
				// in-range size, in the order ifxke returns them. Example: sizes {1024, 2048,
				// 4096}, min 1024, preferred 3000, max 8192 picks 4096; with max 2048 it picks
				// 2048.
				for (int i = 0; i < keySizes.Length; i++)
				{
					int keySize = keySizes[i];
					if (this.groupRequest.yovey <= keySize && keySize <= this.groupRequest.xllnd)
					{
						selectedSize = keySize;
						if (selectedSize >= preferredSize)
						{
							break;
						}
					}
				}
				// It is fatal if no size is in range or if undzd yields no parameters for the
				// chosen size.
				if (selectedSize == 0 || !this.groupProvider.undzd(selectedSize, out this.parameters))
				{
					throw new Rebex.Net.Protocols.Ssh.SshException(true, kfqro.kradi, "Requested key size is not supported.");
				}
				vbsvd group = new vbsvd(this.parameters.P, this.parameters.G, replyType);
				this.ppezl.ittrz(group, null);
				this.requestCount++;
				return true;
			}
			hgoqg init;
			if (this.isGroupExchange)
			{
				if (p0 != qvvie.xrtuy)
				{
					throw new Rebex.Net.Protocols.Ssh.SshException(true, kfqro.kradi, "Unexpected packet received.");
				}
				init = new elxjp(p1);
			}
			else
			{
				if (p0 != qvvie.ejakb)
				{
					throw new Rebex.Net.Protocols.Ssh.SshException(true, kfqro.kradi, "Unexpected packet received.");
				}
				init = new ffehf(p1);
			}
			byte[] clientValue;
			byte[] serverValue;
			// The shared secret is derived first, then the hash over the host key; the server key
			// signs that hash.
			this.mrcvu(init, out clientValue, out serverValue);
			byte[] hostKey = this.omshl.cidau();
			this.zvcca(hostKey, clientValue, serverValue);
			byte[] signature = this.omshl.dhcvx(this.antaw);
			wqdyx reply;
			if (this.isGroupExchange)
			{
				reply = new dvxit(hostKey, serverValue, signature);
			}
			else
			{
				reply = new sbvtk(hostKey, serverValue, signature);
			}
			this.ppezl.ittrz(reply, null);
			// Returns false because the exchange is finished once this reply is sent.
			return false;
		}

		/// <summary>
		/// parameters must already be set, either by the fixed-group constructor or by the group
		/// step of pkyfu. sharedSecret is stored as a side effect.
		/// </summary>
		protected void mrcvu(hgoqg init, out byte[] clientValue, out byte[] serverValue)
		{
			using (AsymmetricKeyAlgorithm algorithm = new AsymmetricKeyAlgorithm())
			{
				algorithm.ImportKey(this.parameters);
				clientValue = init.zofon;
				this.sharedSecret = algorithm.sbuyt(clientValue);
				serverValue = algorithm.vatis();
			}
		}

		/// <summary>
		/// The client computes the same hash, so the fields and their order must stay as they are.
		/// For group exchange, groupRequest must be set. When pvpvl is true, only the preferred
		/// size is hashed, without the minimum and maximum.
		/// </summary>
		protected void zvcca(byte[] hostKey, byte[] clientValue, byte[] serverValue)
		{
			ngmaz data = new ngmaz();
			data.rydxa(this.ovorj);
			data.rydxa(this.gudvf);
			data.rydxa(this.qjgyh);
			data.rydxa(this.vsxgt);
			data.rydxa(hostKey);
			if (this.isGroupExchange)
			{
				if (!this.groupRequest.pvpvl)
				{
					data.dgejf(this.groupRequest.yovey);
				}
				data.dgejf(this.groupRequest.uauhs);
				if (!this.groupRequest.pvpvl)
				{
					data.dgejf(this.groupRequest.xllnd);
				}
				data.qymxh(this.parameters.P);
				data.qymxh(this.parameters.G);
			}
			data.qymxh(clientValue);
			data.qymxh(serverValue);
			data.qymxh(this.sharedSecret);
			this.exchangeHash = this.bjhkg.ComputeHash(data.lgzig());
		}
	}
}
