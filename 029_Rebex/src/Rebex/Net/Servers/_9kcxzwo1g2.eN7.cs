/*
 * Handles port forwarding for an SSH server session at the connection layer. ProcessPacketAsync
 * dispatches each packet. A tcpip-forward or cancel-tcpip-forward global request starts or stops a
 * listener in reverseTunnels, keyed by address and port. Each connection accepted by such a
 * listener is announced to the client as a forwarded-tcpip channel open and held in
 * incomingChannels until the client confirms or rejects it. Session and direct-tcpip opens from
 * the client are answered directly, and per-channel packets go to the registered channel by id.
 * CloseAsync disposes listeners and pending sockets before the base close runs.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SshPacketType = global::idwzl.SshPacketType;
using DisconnectReason = global::Rebex.Net.Protocols.Ssh.Packets.DisconnectReason;
using ChannelOpenFailureReason = global::Rebex.Net.Protocols.Ssh.Packets.ChannelOpenFailureReason;

namespace Rebex.Net.Servers
{
	#region SshReverseTunnelService
	/// <summary>
	/// Handles port forwarding requests of an SSH connection - reverse tunnel listeners, forwarded and direct tunnel channels.
	/// </summary>
	internal partial class SshReverseTunnelService : SshConnectionService
	{
		/// <summary>
		/// Every channel open and confirmation this service sends advertises this value as the
		/// maximum packet size.
		/// </summary>
		private const uint MaxPacketSize = 65536;

		/// <summary>
		/// Holds one listener per client-supplied address and port. CloseReverseTunnels sets this
		/// field to null once and then empties the detached dictionary.
		/// </summary>
		private SyncDictionary<TunnelKey, SshTunnelListener> reverseTunnels;
		/// <summary>
		/// Keyed by the server-side channel id sent in a forwarded-tcpip open. The client's
		/// confirmation or failure names that id as RecipientChannel, which removes the entry.
		/// </summary>
		private SyncDictionary<int, PendingChannel> incomingChannels;

		public SshReverseTunnelService(SshServerContext context, SshServerSession session)
			: base(context, session)
		{
			reverseTunnels = new SyncDictionary<TunnelKey, SshTunnelListener>();
			incomingChannels = new SyncDictionary<int, PendingChannel>();
		}

		#region Overrides of SshService

		protected override async Asynchronizer CloseAsync()
		{
			CloseReverseTunnels();
			await base.CloseAsync().ConfigureAwait(false);
		}

		protected internal override Asynchronizer ProcessPacketAsync(SshPacketType type, SshPacketReader reader, int sequenceNumber)
		{
			switch (type)
			{
				case SshPacketType.GlobalRequest: // SSH_MSG_GLOBAL_REQUEST
					return HandleRequestPacketAsync(reader);

				case SshPacketType.ChannelOpenConfirmation: // SSH_MSG_CHANNEL_OPEN_CONFIRMATION
					var confirmationPacket = new ChannelOpenConfirmationPacket(reader);
					PendingChannel confirmedChannel;
					// TryRemove lets each pending open be answered only once. A duplicate or
					// unsolicited confirmation finds no entry and disconnects the session with
					// ProtocolError.
					if (!incomingChannels.TryRemove(confirmationPacket.RecipientChannel, out confirmedChannel))
						throw new SshException(true, DisconnectReason.ProtocolError, "Received unexpected SSH_MSG_CHANNEL_OPEN_CONFIRMATION packet.");
					return HandleChannelOpenConfirmationPacketAsync(confirmedChannel.OpenPacket, confirmationPacket, confirmedChannel.Socket, confirmedChannel.ConnectionId);
				case SshPacketType.ChannelOpenFailure: // SSH_MSG_CHANNEL_OPEN_FAILURE
					var failurePacket = new ChannelOpenFailurePacket(reader);
					PendingChannel rejectedChannel;
					if (!incomingChannels.TryRemove(failurePacket.RecipientChannel, out rejectedChannel))
						throw new SshException(true, DisconnectReason.ProtocolError, "Received unexpected SSH_MSG_CHANNEL_OPEN_FAILURE packet.");
					return HandleChannelOpenFailurePacketAsync(failurePacket, rejectedChannel.Socket, rejectedChannel.ConnectionId);

				case SshPacketType.RequestSuccess: // SSH_MSG_REQUEST_SUCCESS
					throw new SshException(true, DisconnectReason.ProtocolError, "Received unexpected SSH_MSG_REQUEST_SUCCESS packet.");
				case SshPacketType.RequestFailure: // SSH_MSG_REQUEST_FAILURE
					throw new SshException(true, DisconnectReason.ProtocolError, "Received unexpected SSH_MSG_REQUEST_FAILURE packet.");

				case SshPacketType.ChannelOpen: // SSH_MSG_CHANNEL_OPEN
					var chnOpenPck = new ChannelOpenPacket(reader);
					switch (chnOpenPck.ChannelType)
					{
						case "session":
							// Session and forwarded-tcpip opens use an initial window of 1 or 0,
							// depending on InitialWindowEnabled. Direct-tcpip instead sizes the
							// window from the tunnel buffer.
							uint initWindowSize = Session.InitialWindowEnabled ? 1u : 0u;
							uint maxPacketSize = MaxPacketSize;
							return CreateChannelAsync(chnOpenPck, initWindowSize, maxPacketSize);

						case "direct-tcpip":
							return HandleDirectTcpIpChannelOpenAsync(chnOpenPck);

						default:
							// Any other type, such as "x11", gets a channel open failure with
							// UnknownChannelType, and the session stays up.
							return OpenChannelFailureAsync(chnOpenPck, ChannelOpenFailureReason.UnknownChannelType,
								string.Format("Received SSH_MSG_CHANNEL_OPEN request with unsupported channel type '{0}'.", chnOpenPck.ChannelType));
					}

				// Each of these packets begins with the recipient channel id. It is read here to
				// find the channel, and the rest of the reader is left for the channel itself.
				case SshPacketType.ChannelWindowAdjust:
					// modify other side's window (inc)
				case SshPacketType.ChannelData:
					// receive data
				case SshPacketType.ChannelExtendedData:
					// receive extended data
				case SshPacketType.ChannelEof:
					// no further data
				case SshPacketType.ChannelClose:
					// close a channel
				case SshPacketType.ChannelRequest:
					// request something
				case SshPacketType.ChannelSuccess:
					// operation succeeded
				case SshPacketType.ChannelFailure:
					// operation failed
					int channelId;
					try
					{
						channelId = reader.ReadInt32();
					}
					catch (PacketFormatException ex)
					{
						throw new SshException(false, DisconnectReason.ProtocolError, string.Format("Error while parsing channel packet {0}.", SshPacketTypeNames.GetName(type)), ex);
					}

					SshServerChannel channel;
					GetChannel(channelId, out channel);
					// A packet for an id that has no registered channel disconnects the session.
					if (channel == null)
						throw new SshException(true, DisconnectReason.ProtocolError, string.Format("Received packed {0} for channel {1} that does not exist.", SshPacketTypeNames.GetName(type), channelId)).AsMarked();

					var packetProcessing = channel.ProcessPacketAsync(type, reader, sequenceNumber);

					// If the channel finished the packet synchronously and successfully, the
					// shared completed value is returned. ChannelClose is always passed to
					// AwaitAsync, even when it has already finished.
					if (type != SshPacketType.ChannelClose && packetProcessing.IsCompleted && !packetProcessing.IsFaulted && !packetProcessing.IsCanceled)
						return ServiceHelper.Completed;

					return AwaitAsync(packetProcessing, type, channelId);
			}

			// Packet types not handled above are answered with an unimplemented packet that
			// carries their sequence number, and the session is not dropped.
			Session.Log(LogLevel.Info, "Received unimplemented packet {0}.", SshPacketTypeNames.GetName(type));
			return Session.SendPacketAsync(new UnimplementedPacket(sequenceNumber));
		}

		#endregion

		/// <summary>
		/// Each dictionary is detached with CompareExchange, so only one call gets the non-null
		/// reference and disposes its contents. A later call returns at the first check. If the
		/// listener dictionary was already taken, this call does not reach the pending sockets.
		/// </summary>
		private void CloseReverseTunnels()
		{
			var tunnels = reverseTunnels;
			if (tunnels == null || (tunnels = Interlocked.CompareExchange(ref reverseTunnels, null, tunnels)) == null)
				return;

			foreach (SshTunnelListener tunnelListener in tunnels.Values)
			{
				try
				{
					// An error while disposing one listener is logged and does not stop the
					// remaining listeners from being disposed.
					tunnelListener.Dispose();
				}
				catch (Exception ex)
				{
					Session.Log(LogLevel.Error, "Error while closing reverse tunnel listener: {0}", ex);
				}
			}
			tunnels.Clear();

			var channels = incomingChannels;
			if (channels == null || (channels = Interlocked.CompareExchange(ref incomingChannels, null, channels)) == null)
				return;

			// Pending entries have no channel yet, so only their accepted sockets need closing.
			foreach (PendingChannel pending in channels.Values)
			{
				Socket socket = pending.Socket;
				if (socket != null)
				{
					try
					{
						socket.Close();
					}
					catch (Exception ex)
					{
						Session.Log(LogLevel.Error, "Error while closing reverse tunnel socket: {0}", ex);
					}
				}
			}
			channels.Clear();
		}

		/// <summary>
		/// The payload of both requests is the bind address string followed by the port. A
		/// successful start or stop sends its own reply and returns here. Every other outcome,
		/// including an unrecognized request name, falls through to a RequestFailure when the
		/// client asked for a reply.
		/// </summary>
		private async Asynchronizer HandleRequestPacketAsync(SshPacketReader reader)
		{
			var reqPacket = new GlobalRequestPacket(reader);
			switch (reqPacket.RequestName)
			{
				case "tcpip-forward":
					SshPacketReader startReader = reqPacket.CreateDataReader();
					string bindAddress = startReader.ReadString();
					int bindPort = startReader.ReadInt32();
					bool started = await StartReverseTunnelAsync(bindAddress, bindPort, reqPacket.WantReply).ConfigureAwait(false);
					if (started)
					{
						Session.Log(LogLevel.Info, "Started reverse tunnel listener at {0}:{1}", bindAddress, bindPort);
						return;
					}

					Session.Log(LogLevel.Debug, "Rejected attempt to start reverse tunnel listener at {0}:{1}", bindAddress, bindPort);
					break;
				case "cancel-tcpip-forward":
					SshPacketReader stopReader = reqPacket.CreateDataReader();
					string bindAddressStop = stopReader.ReadString();
					int bindPortStop = stopReader.ReadInt32();
					bool stopped = await StopReverseTunnelAsync(bindAddressStop, bindPortStop, reqPacket.WantReply).ConfigureAwait(false);
					if (stopped)
					{
						Session.Log(LogLevel.Info, "Stopped reverse tunnel listener at {0}:{1}", bindAddressStop, bindPortStop);
						return;
					}

					break;
			}

			if (reqPacket.WantReply)
				await Session.SendPacketAsync(new RequestFailurePacket()).ConfigureAwait(false);
		}

		/// <summary>
		/// Returns false without replying when the listener is refused by CanStartReverseTunnel,
		/// already exists, has an unparseable address or fails to start. The caller then sends the
		/// failure reply.
		/// </summary>
		private async Asynchronizer<bool> StartReverseTunnelAsync(string bindAddress, int bindPort, bool wantReply)
		{
			if (!CanStartReverseTunnel(bindAddress, bindPort))
				return false;

			var identifier = GetTunnelKey(bindAddress, bindPort);
			if (reverseTunnels.ContainsKey(identifier))
				return false;

			var incomingTunnelRunner = new IncomingTunnelRunner(this, bindAddress, bindPort);

			// An empty address listens on all IPv4 interfaces, and "localhost" becomes 127.0.0.1.
			// Any other host name, such as "example.org", fails to parse below and is refused.
			if (bindAddress == "")
				bindAddress = "0.0.0.0";
			else if (bindAddress == "localhost")
				bindAddress = "127.0.0.1";

			IPAddress address;
			try
			{
				address = IPAddress.Parse(bindAddress);
			}
			catch (ArgumentNullException)
			{
				return false;
			}
			catch (FormatException)
			{
				return false;
			}

			var localEndPoint = new IPEndPoint(address, bindPort);

			var tunnelListener = new SshTunnelListener(localEndPoint, null, incomingTunnelRunner);
			// TryAdd catches a second request for the same key that arrives between ContainsKey
			// and this call. The listener that loses is disposed without being started.
			var added = reverseTunnels.TryAdd(identifier, tunnelListener);
			if (!added)
			{
				tunnelListener.Dispose();
				return false;
			}

			try
			{
				tunnelListener.Start();
			}
			catch (Exception ex)
			{
				Session.Log(LogLevel.Error, "Error while starting reverse tunnel listener: {0}",
					ex);
				// The entry is removed before disposal, so a later request for the same address
				// and port can try again.
				reverseTunnels.TryRemove(identifier, out _);
				tunnelListener.Dispose();
				return false;
			}

			if (wantReply)
			{
				// The success reply carries the port as the client requested it.
				var replyPacket = new RequestSuccessPacket(bindPort);
				await Session.SendPacketAsync(replyPacket).ConfigureAwait(false);
			}

			return true;
		}

		/// <summary>
		/// An unknown key returns false, which makes the caller send RequestFailure if a reply was
		/// wanted. The success reply carries no port.
		/// </summary>
		private async Asynchronizer<bool> StopReverseTunnelAsync(string bindAddress, int bindPort, bool wantReply)
		{
			var identifier = GetTunnelKey(bindAddress, bindPort);
			SshTunnelListener tunnelListener;
			reverseTunnels.TryRemove(identifier, out tunnelListener);

			if (tunnelListener == null)
				return false;

			tunnelListener.Dispose();

			if (wantReply)
			{
				var replyPacket = new RequestSuccessPacket();
				await Session.SendPacketAsync(replyPacket).ConfigureAwait(false);
			}

			return true;
		}

		private async Asynchronizer RunIncomingTunnelAsync(Socket socket, string bindAddress, int bindPort)
		{
			int connectionId;
			// A connection refused by TryAcceptTunnelConnection is closed here and never gets a
			// channel id.
			if (!TryAcceptTunnelConnection(socket, out connectionId))
			{
				Session.Log(LogLevel.Debug, "Rejected incoming connection from {0} to {1}:{2}.", socket.RemoteEndPoint, bindAddress, bindPort);
				socket.Close();
				return;
			}

			// This server-side id becomes the open packet's sender channel and later comes back as
			// the client's RecipientChannel.
			int channelId = GetNextChannelId();
			bool opened = false;
			Exception socketException = null;
			try
			{
				var clientAddress = socket.RemoteEndPoint as IPEndPoint;
				// When the remote endpoint is not an IPEndPoint, the originator sent to the client
				// is IPAddress.None with port 0.
				if (clientAddress == null)
					clientAddress = new IPEndPoint(IPAddress.None, 0);

				uint initWindowSize = Session.InitialWindowEnabled ? 1u : 0u;
				uint maxPacketSize = MaxPacketSize;
				var openPacket = new ChannelOpenPacket("forwarded-tcpip", channelId, initWindowSize, maxPacketSize, bindAddress, bindPort, clientAddress);

				// The entry is added before the open is sent, so a confirmation that arrives right
				// after the send already finds it.
				bool acquired = incomingChannels.TryAdd(channelId, new PendingChannel(openPacket, socket, connectionId));
				if (!acquired)
				{
					Session.Log(LogLevel.Error, "Unable to accept incoming connection from {0} to {1}:{2}.", socket.RemoteEndPoint, bindAddress, bindPort);
					return;
				}

				Session.Log(LogLevel.Debug, "Accepted incoming connection from {0} to {1}:{2}.", socket.RemoteEndPoint, bindAddress, bindPort);

				// This packet is not a reply to another packet, it is a request initiated by the server
				await Session.SendPacketAsync(openPacket).ConfigureAwait(false);
				opened = true;
			}
			catch (Exception ex)
			{
				socketException = ex;
			}

			// If building or sending the open fails, the pending entry and channel id are released
			// and the socket is closed. The exception is then rethrown, so the runner's StartAsync
			// logs it.
			if (!opened)
			{
				PendingChannel pending;
				incomingChannels.TryRemove(channelId, out pending);
				await TryCloseChannelAsync(channelId).ConfigureAwait(false);
				socket.Close();
			}

			if (socketException != null)
				ExceptionHelper.Rethrow(socketException);
		}

		private Asynchronizer HandleChannelOpenFailurePacketAsync(ChannelOpenFailurePacket failurePacket, Socket socket, int connectionId)
		{
			// The endpoint is read before Close because a closed Socket throws
			// ObjectDisposedException on endpoint access. The value is needed to release the
			// connection slot.
			EndPoint remoteEndPoint = socket.RemoteEndPoint;
			Session.Log(LogLevel.Debug, "Reverse tunnel request from {0} to {1} rejected by the client on channel {2}: {3}",
				remoteEndPoint, socket.LocalEndPoint, failurePacket.RecipientChannel, failurePacket.ToString());
			socket.Close();
			// This releases the slot that TryAcceptTunnelConnection reserved for this connection.
			ReleaseTunnelConnection(remoteEndPoint, connectionId);
			return ServiceHelper.Completed;
		}

		private async Asynchronizer HandleChannelOpenConfirmationPacketAsync(ChannelOpenPacket openPacket, ChannelOpenConfirmationPacket confirmationPacket, Socket socket, int connectionId)
		{
			// When CreateTunnel returns null, the method returns without creating a channel.
			TunnelConnection tunnel = CreateTunnel(socket, connectionId);
			if (tunnel == null)
				return;

			Session.Log(LogLevel.Debug, "Incoming tunnel request from {0} to {1} accepted by the client on channel {2}.",
				socket.RemoteEndPoint, socket.LocalEndPoint, confirmationPacket.RecipientChannel);

			var newChannel = new SshServerChannel(Session, this, openPacket, confirmationPacket, true);
			// The channel is registered under the server-side id that was sent in the open, which
			// is what later channel packets from the client address.
			RegisterChannel(openPacket.SenderChannel, newChannel);

			Exception channelInitException = null;
			try
			{
				await newChannel.InitSubsystemAsync(tunnel).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				Session.Log(LogLevel.Error, "Channel '{0}' InitSubsystemAsync method called with tunnel '{1}' failed with error: {2}", newChannel.ChannelId, tunnel.Id, ex);
				channelInitException = ex;
			}

			// Cleanup order matters. The tunnel is closed unless the channel is already closing.
			// The channel is then closed through the registry, and closed directly if
			// TryCloseChannelAsync reports false. Finally the original exception is rethrown.
			if (channelInitException != null)
			{
				if (!newChannel.IsClosing)
					await tunnel.CloseAsync().ConfigureAwait(false);

				bool closed = await TryCloseChannelAsync(openPacket.SenderChannel).ConfigureAwait(false);
				if (!closed)
					await newChannel.CloseAsync().ConfigureAwait(false);

				ExceptionHelper.Rethrow(channelInitException);
			}
		}

		private static TunnelKey GetTunnelKey(string bindAddress, int bindPort)
		{
			return new TunnelKey(bindAddress, bindPort);
		}

		/// <summary>
		/// The target is connected first, and the channel is confirmed only after the connection
		/// succeeds. An exception becomes ConnectFailed, while a failed Result sends its own
		/// reason.
		/// </summary>
		private async Asynchronizer HandleDirectTcpIpChannelOpenAsync(ChannelOpenPacket requestPacket)
		{
			Result<ChannelOpenFailureReason, TunnelConnection> acquiredData = default(Result<ChannelOpenFailureReason, TunnelConnection>);
			Exception exception = null;

			try
			{
				acquiredData = await ConnectTunnelAsync(requestPacket.TargetHost, requestPacket.TargetPort).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				exception = ex;
				Session.Log(LogLevel.Error, "Error while processing channel request: {0}", ex);
			}

			if (exception != null)
			{
				await OpenChannelFailureAsync(requestPacket, ChannelOpenFailureReason.ConnectFailed, "Unable to start tunnel.").ConfigureAwait(false);
				return;
			}

			if (acquiredData.IsFailure)
			{
				await OpenChannelFailureAsync(requestPacket, acquiredData.Error, "Unable to start tunnel.").ConfigureAwait(false);
				return;
			}

			TunnelConnection tunnel = acquiredData.Value;
			// Negative buffer sizes clamp to zero. For example, a BufferSize of 32768 gives an
			// initial window of 32768, and -1 gives 0.
			uint initWindowSize = (uint)Math.Max(0, tunnel.BufferSize);
			uint maxPacketSize = MaxPacketSize;
			SshServerChannel channel = await CreateChannelAsync(requestPacket, initWindowSize, maxPacketSize).ConfigureAwait(false);

			Exception channelinitException = null;
			try
			{
				await channel.InitSubsystemAsync(tunnel).ConfigureAwait(false);

				Session.Log(LogLevel.Debug, tunnel.ObjectType, tunnel.Id, "Tunnel", "Started tunnel to '{0}:{1}'.", requestPacket.TargetHost, requestPacket.TargetPort);
			}
			catch (Exception ex)
			{
				channelinitException = ex;
				Session.Log(LogLevel.Error, "Channel '{0}' InitSubsystemAsync method called with tunnel '{1}' failed with error: {2}", channel.ChannelId, tunnel.Id, ex);
			}

			if (channelinitException != null)
			{
				if (!channel.IsClosing)
					await tunnel.CloseAsync().ConfigureAwait(false);

				bool closed = await TryCloseChannelAsync(channel.ChannelId).ConfigureAwait(false);
				if (!closed)
					await channel.CloseAsync().ConfigureAwait(false);

				ExceptionHelper.Rethrow(channelinitException);
			}
		}

		/// <summary>
		/// Allocates a server-side id and answers the client's sender channel with a confirmation
		/// carrying that id. The channel is registered before the confirmation is sent, because the
		/// client may send channel packets as soon as it receives the confirmation. If sending
		/// fails, the id is released, or the channel is closed directly, and the exception is
		/// rethrown.
		/// </summary>
		private async Asynchronizer<SshServerChannel> CreateChannelAsync(ChannelOpenPacket requestPacket, uint initWinSize, uint maxPacketSize)
		{
			Session.Log(LogLevel.Debug, "Creating channel {0}.", requestPacket.SenderChannel);

			int channelId = GetNextChannelId(); // will be channel identifier at server side

			SshServerChannel newChannel = null;
			Exception exception = null;
			try
			{
				var acceptedPacketData = new ChannelOpenConfirmationPacket(requestPacket.SenderChannel, channelId, initWinSize, maxPacketSize);
				newChannel = new SshServerChannel(Session, this, requestPacket, acceptedPacketData, false);

				RegisterChannel(channelId, newChannel);
				await Session.SendPacketAsync(acceptedPacketData).ConfigureAwait(false);

				return newChannel;
			}
			catch (Exception ex)
			{
				exception = ex;
			}

			var removed = await TryCloseChannelAsync(channelId).ConfigureAwait(false);
			if (!removed && newChannel != null)
				await newChannel.CloseAsync().ConfigureAwait(false);

			ExceptionHelper.Rethrow(exception);

			return null;
		}

		/// <summary>
		/// The failure is addressed to the client's sender channel, and no server-side id is
		/// allocated.
		/// </summary>
		private async Asynchronizer OpenChannelFailureAsync(ChannelOpenPacket packet, ChannelOpenFailureReason reason, string reasonDetail)
		{
			var replyPacket = new ChannelOpenFailurePacket(packet.SenderChannel, reason, reasonDetail);
			await Session.SendPacketAsync(replyPacket).ConfigureAwait(false);
		}

		/// <summary>
		/// Identifies a reverse tunnel by the address string as the client sent it and the port.
		/// </summary>
		private struct TunnelKey : IEquatable<TunnelKey>
		{
			private string address;
			private int port;

			public TunnelKey(string address, int port)
				: this()
			{
				this.address = address;
				this.port = port;
			}

			public string Address
			{
				get { return address; }
			}

			public int Port
			{
				get { return port; }
			}

			public bool Equals(TunnelKey other)
			{
				// Comparison is ordinal and case-sensitive, so ("Localhost", 80) and ("localhost",
				// 80) are different tunnels.
				return address.Equals(other.Address, StringComparison.Ordinal) && port == other.port;
			}

			public override bool Equals(object obj)
			{
				if (ReferenceEquals(null, obj))
					return false;

				return obj is TunnelKey && Equals((TunnelKey)obj);
			}

			public override int GetHashCode()
			{
				// Mixes the address hash and the port so that equal keys always hash alike.
				return address.GetHashCode() * 397 ^ port;
			}
		}

		/// <summary>
		/// Holds what is needed to finish a forwarded-tcpip open once the client answers. That is
		/// the sent open packet, the accepted socket, and the connection id for releasing the slot.
		/// </summary>
		private struct PendingChannel : IEquatable<PendingChannel>
		{
			private ChannelOpenPacket openPacket;
			private Socket socket;
			private int connectionId;

			public PendingChannel(ChannelOpenPacket openPacket, Socket socket, int connectionId)
				: this()
			{
				this.openPacket = openPacket;
				this.socket = socket;
				this.connectionId = connectionId;
			}

			public ChannelOpenPacket OpenPacket
			{
				get { return openPacket; }
			}

			public Socket Socket
			{
				get { return socket; }
			}

			public int ConnectionId
			{
				get { return connectionId; }
			}

			public bool Equals(PendingChannel other)
			{
				// Equal only when all three parts are equal, and the packet and socket are
				// compared with their own Equals.
				return openPacket.Equals(other.openPacket) && socket.Equals(other.socket) && connectionId == other.connectionId;
			}

			public override bool Equals(object obj)
			{
				if (ReferenceEquals(null, obj))
					return false;

				return obj is PendingChannel && Equals((PendingChannel)obj);
			}

			public override int GetHashCode()
			{
				int hash = openPacket.GetHashCode();
				hash = hash * 397 ^ socket.GetHashCode();
				hash = hash * 397 ^ connectionId;
				return hash;
			}
		}
	}
	#endregion
}
