/*
 * Handles the server side of an SSH connection's packets: it answers port-forwarding global
 * requests, opens session and direct TCP tunnel channels, and routes per-channel packets to their
 * channel. A "tcpip-forward" request starts a TCP listener. Each socket that listener accepts gets
 * a new channel id and is sent to the client as a "forwarded-tcpip" open request. The socket waits
 * in pendingReverseChannels under that id until zbwfi receives the client's confirmation or
 * failure and then accepts or rejects it. Both dictionaries are shared by concurrent callbacks,
 * and klnqq detaches each with an atomic swap before closing what it holds and then runs the base
 * shutdown.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh.Packets;

namespace axqwa
{
	internal class jmwpq : clgwy
	{
		/// <summary>
		/// Forwarding listeners keyed by the host text and port exactly as the client sent them, so
		/// a cancel request must repeat the same host string to match. klnqq sets the field to null
		/// once it detaches the dictionary.
		/// </summary>
		private ConcurrentDictionary<ListenerKey, jecyw> reverseListeners;

		/// <summary>
		/// Accepted sockets waiting for the client's answer to their "forwarded-tcpip" open
		/// request, keyed by the local channel id put in that request. An entry leaves on
		/// confirmation, on failure, or when shutdown detaches the dictionary.
		/// </summary>
		private ConcurrentDictionary<int, PendingChannel> pendingReverseChannels;

		public jmwpq(rrkux parent, wdynb context)
			: base(parent, context)
		{
			reverseListeners = new ConcurrentDictionary<ListenerKey, jecyw>();
			pendingReverseChannels = new ConcurrentDictionary<int, PendingChannel>();
		}

		protected override async ValueTask klnqq()
		{
			// CompareExchange swaps the field to null, so only one concurrent shutdown call gets
			// the dictionary and closes its listeners. A later caller sees null and skips this
			// block.
			ConcurrentDictionary<ListenerKey, jecyw> listeners = reverseListeners;
			if (listeners != null && (listeners = Interlocked.CompareExchange(ref reverseListeners, null, listeners)) != null)
			{
				foreach (jecyw listener in listeners.Values)
				{
					// A listener that fails to close is logged, and the loop goes on to close the
					// rest.
					try
					{
						await listener.oztxh().ConfigureAwait(false);
					}
					catch (Exception ex)
					{
						vvkec.zhlcf(LogLevel.Error, "Error while closing reverse tunnel listener: {0}", ex);
					}
				}
				listeners.Clear();
			}
			CloseReverseTunnelSockets();
			await base.klnqq().ConfigureAwait(false);
		}

		private void CloseReverseTunnelSockets()
		{
			ConcurrentDictionary<int, PendingChannel> channels = pendingReverseChannels;
			// Same atomic detach as for the listeners: if another call already took the
			// dictionary, there is nothing to close here.
			if (channels == null || (channels = Interlocked.CompareExchange(ref pendingReverseChannels, null, channels)) == null)
			{
				return;
			}
			foreach (PendingChannel value in channels.Values)
			{
				Socket socket = value.ClientSocket;
				if (socket != null)
				{
					try
					{
						socket.Close();
					}
					catch (Exception ex)
					{
						vvkec.zhlcf(LogLevel.Error, "Error while closing reverse tunnel socket: {0}", ex);
					}
				}
			}
			channels.Clear();
		}

		/// <summary>
		/// Dispatches one decoded packet by type and returns the work as a ValueTask for the caller
		/// to await. Replies the protocol does not allow here raise an SshException instead of
		/// being ignored. Types not listed below are logged and answered with smtqm, which carries
		/// the packet's sequence number.
		/// </summary>
		protected internal override ValueTask zbwfi(gylkf packetType, ahifc reader, int sequenceNumber)
		{
			switch (packetType)
			{
			case gylkf.qaqoc:
				return ProcessGlobalRequestAsync(reader);
			case gylkf.glezr:
			{
				nmxwy confirmation = new nmxwy(reader);
				int channelId = confirmation.wyndo;
				// The confirmation's wyndo must be the channel id this side put in a
				// forwarded-tcpip request. An id with no pending entry is treated as a protocol
				// error.
				if (!pendingReverseChannels.TryRemove(channelId, out var pending))
				{
					throw new SshException(true, ptffa.ubhlo, "Received unexpected SSH_MSG_CHANNEL_OPEN_CONFIRMATION packet.");
				}
				return AcceptReverseChannelAsync(pending.OpenRequest, confirmation, pending.ClientSocket, pending.ConnectionId);
			}
			case gylkf.afjnm:
			{
				rggxa failure = new rggxa(reader);
				int channelId = failure.lfvne;
				if (!pendingReverseChannels.TryRemove(channelId, out var pending))
				{
					throw new SshException(true, ptffa.ubhlo, "Received unexpected SSH_MSG_CHANNEL_OPEN_FAILURE packet.");
				}
				return RejectReverseChannel(failure, pending.ClientSocket, pending.ConnectionId);
			}
			// Replies to global requests are not expected from the peer in this handler, so both
			// kinds are fatal protocol errors.
			case gylkf.wwtvu:
				throw new SshException(true, ptffa.ubhlo, "Received unexpected SSH_MSG_REQUEST_SUCCESS packet.");
			case gylkf.pzbls:
				throw new SshException(true, ptffa.ubhlo, "Received unexpected SSH_MSG_REQUEST_FAILURE packet.");
			case gylkf.dplnn:
			{
				xxfvm openRequest = new xxfvm(reader);
				switch (openRequest.nglhg)
				{
				case "session":
				{
					// Session channels start with a window of 1 or 0, chosen by vvkec.nlqxt, and a
					// maximum packet size of 64 KiB.
					uint windowSize = (vvkec.nlqxt ? 1u : 0u);
					uint maxPacketSize = 65536u;
					ValueTask<twjwi> valueTask = CreateChannelAsync(openRequest, windowSize, maxPacketSize);
					// If channel creation already finished successfully, a completed default task
					// is returned without an async state machine. A pending or faulted task is
					// wrapped so that its exception reaches the caller.
					if (!valueTask.IsCompletedSuccessfully)
					{
						return AwaitChannelAsync(valueTask);
					}
					return default(ValueTask);
				}
				case "direct-tcpip":
					return OpenDirectTunnelAsync(openRequest);
				default:
					return SendOpenFailureAsync(openRequest, SSH_OPEN_RESULT.SSH_OPEN_UNKNOWN_CHANNEL_TYPE, kmhqr.zqksg("Received SSH_MSG_CHANNEL_OPEN request with unsupported channel type '{0}'.", openRequest.nglhg));
				}
			}
			case gylkf.pepfx:
			case gylkf.rfegx:
			case gylkf.lwpdq:
			case gylkf.tzziw:
			case gylkf.rbspl:
			case gylkf.mxmbr:
			case gylkf.mjizr:
			case gylkf.jzilm:
			{
				int channelNumber;
				try
				{
					// The first field of every channel-scoped packet is the recipient channel
					// number. A parse failure becomes an SshException naming the packet type.
					channelNumber = reader.cnjyx();
				}
				catch (muopf ex)
				{
					throw new SshException(false, ptffa.ubhlo, kmhqr.zqksg("Error while parsing channel packet {0}.", tfkyi.boogf(packetType)), ex);
				}
				xpbdu(channelNumber, out var channel);
				if (channel == null)
				{
					throw new SshException(true, ptffa.ubhlo, kmhqr.fgotn("Received packed {0} for channel {1} that does not exist.", tfkyi.boogf(packetType), channelNumber)).bztud();
				}
				ValueTask task = channel.uvovz(packetType, reader, sequenceNumber);
				// A task that already finished successfully is replaced by the shared gqagr.fikjo.
				// Pending, faulted or cancelled tasks, and every rbspl packet, go through vppxa
				// instead.
				if (packetType != gylkf.rbspl && task.IsCompleted && !task.IsCanceled && !task.IsFaulted)
				{
					return gqagr.fikjo;
				}
				return vppxa(task, packetType, channelNumber);
			}
			}
			vvkec.zhlcf(LogLevel.Info, "Received unimplemented packet {0}.", tfkyi.boogf(packetType));
			return vvkec.fokhi(new smtqm(sequenceNumber));
		}

		private async ValueTask ProcessGlobalRequestAsync(ahifc reader)
		{
			// The request payload holds a host string followed by a port. When a start or stop
			// succeeds, its helper has already sent the success reply. Every other outcome (an
			// unknown request name, a rejected start, a cancel for an unknown key) sends kvqtl
			// only if the client asked for a reply.
			ergqp request = new ergqp(reader);
			if (request.lejca == "tcpip-forward")
			{
				ahifc data = request.cvepn();
				string host = data.acvop();
				int port = data.cnjyx();
				if (await StartReverseListenerAsync(host, port, request.btpbe).ConfigureAwait(false))
				{
					vvkec.pzztc(LogLevel.Info, "Started reverse tunnel listener at {0}:{1}", host, port);
					return;
				}
				vvkec.pzztc(LogLevel.Debug, "Rejected attempt to start reverse tunnel listener at {0}:{1}", host, port);
			}
			else if (request.lejca == "cancel-tcpip-forward")
			{
				ahifc data = request.cvepn();
				string host = data.acvop();
				int port = data.cnjyx();
				if (await StopReverseListenerAsync(host, port, request.btpbe).ConfigureAwait(false))
				{
					vvkec.pzztc(LogLevel.Info, "Stopped reverse tunnel listener at {0}:{1}", host, port);
					return;
				}
			}
			if (request.btpbe)
			{
				kvqtl failure = new kvqtl();
				await vvkec.fokhi(failure).ConfigureAwait(false);
			}
		}

		private async ValueTask<bool> StartReverseListenerAsync(string host, int port, bool wantReply)
		{
			// mpbnc decides whether this host and port may be forwarded at all.
			if (!mpbnc(host, port))
			{
				return false;
			}
			ListenerKey key = CreateListenerKey(host, port);
			if (reverseListeners.ContainsKey(key))
			{
				return false;
			}
			// The runner gets the host as the client sent it, so the forwarded-tcpip requests
			// report the address the client asked for, not the mapped bind address.
			IncomingTunnelRunner runner = new IncomingTunnelRunner(this, host, port);
			if (host == "")
			{
				host = "0.0.0.0";
			}
			else if (host == "localhost")
			{
				host = "127.0.0.1";
			}
			if (!IPAddress.TryParse(host, out var address))
			{
				return false;
			}
			jecyw listener = new jecyw(new IPEndPoint(address, port), null, runner);
			// TryAdd catches a concurrent request for the same key that slipped past ContainsKey.
			// The loser closes its listener, which was never started.
			if (!reverseListeners.TryAdd(key, listener))
			{
				await listener.oztxh().ConfigureAwait(false);
				return false;
			}
			try
			{
				// If starting the listener throws, its entry is removed and the listener closed,
				// so a later request for the same key can try again.
				await listener.jfdpx().ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				vvkec.zhlcf(LogLevel.Error, "Error while starting reverse tunnel listener: {0}",
					ex);
				reverseListeners.TryRemove(key, out _);
				await listener.oztxh().ConfigureAwait(false);
				return false;
			}
			if (wantReply)
			{
				// The success reply carries the requested port.
				gktul success = new gktul(port);
				await vvkec.fokhi(success).ConfigureAwait(false);
			}
			return true;
		}

		private async ValueTask<bool> StopReverseListenerAsync(string host, int port, bool wantReply)
		{
			reverseListeners.TryRemove(CreateListenerKey(host, port), out var listener);
			if (listener == null)
			{
				return false;
			}
			await listener.oztxh().ConfigureAwait(false);
			if (wantReply)
			{
				gktul success = new gktul();
				await vvkec.fokhi(success).ConfigureAwait(false);
			}
			return true;
		}

		private async ValueTask HandleIncomingConnectionAsync(Socket socket, string host, int port)
		{
			// grbxy decides whether to admit the socket and supplies the connection id that is
			// later passed to nsnbw or bcpfn.
			if (!grbxy(socket, out int connectionId))
			{
				vvkec.tjibc(LogLevel.Debug, "Rejected incoming connection from {0} to {1}:{2}.", socket.RemoteEndPoint, host, port);
				socket.Close();
				return;
			}
			int channelId = kolkh();
			bool opened = false;
			try
			{
				// A remote endpoint that is not an IPEndPoint is reported as IPAddress.None, port
				// 0.
				IPEndPoint remoteEndPoint = socket.RemoteEndPoint as IPEndPoint ?? new IPEndPoint(IPAddress.None, 0);
				uint windowSize = (vvkec.nlqxt ? 1u : 0u);
				uint maxPacketSize = 65536u;
				xxfvm openRequest = new xxfvm("forwarded-tcpip", channelId, windowSize, maxPacketSize, host, port, remoteEndPoint);
				// The pending entry is stored before the open request is sent, so a reply that
				// arrives at once still finds it.
				if (!pendingReverseChannels.TryAdd(channelId, new PendingChannel(openRequest, socket, connectionId)))
				{
					vvkec.tjibc(LogLevel.Error, "Unable to accept incoming connection from {0} to {1}:{2}.", socket.RemoteEndPoint, host, port);
					return;
				}
				vvkec.tjibc(LogLevel.Debug, "Accepted incoming connection from {0} to {1}:{2}.", socket.RemoteEndPoint, host, port);
				await vvkec.fokhi(openRequest).ConfigureAwait(false);
				opened = true;
			}
			finally
			{
				// Any exit before the open request is sent, whether a failed TryAdd or an
				// exception from fokhi, removes the entry, calls ckclg on the id and closes the
				// socket.
				if (!opened)
				{
					pendingReverseChannels.TryRemove(channelId, out _);
					await ckclg(channelId).ConfigureAwait(false);
					socket.Close();
				}
			}
		}

		private ValueTask RejectReverseChannel(rggxa failure, Socket socket, int connectionId)
		{
			// The remote endpoint is read before Close, because it is still needed for logging and
			// for bcpfn after the socket is closed.
			EndPoint remoteEndPoint = socket.RemoteEndPoint;
			vvkec.rmept(LogLevel.Debug, "Reverse tunnel request from {0} to {1} rejected by the client on channel {2}: {3}", remoteEndPoint, socket.LocalEndPoint, failure.lfvne, failure.ToString());
			socket.Close();
			bcpfn(remoteEndPoint, connectionId);
			return gqagr.fikjo;
		}

		private async ValueTask AcceptReverseChannelAsync(xxfvm openRequest, nmxwy confirmation, Socket socket, int connectionId)
		{
			// nsnbw turns the socket into a tunnel for the connection id. If it returns null,
			// nothing more is done here.
			scyyl tunnel = nsnbw(socket, connectionId);
			if (tunnel == null)
			{
				return;
			}
			vvkec.tjibc(LogLevel.Debug, "Incoming tunnel request from {0} to {1} accepted by the client on channel {2}.", socket.RemoteEndPoint, socket.LocalEndPoint, confirmation.wyndo);
			twjwi channel = new twjwi(vvkec, this, openRequest, confirmation, true);
			// The channel is registered under openRequest.forth, which for these requests is the
			// local id allocated in HandleIncomingConnectionAsync.
			zbvnz(openRequest.forth, channel);
			Exception error = null;
			try
			{
				await channel.ywbyu(tunnel).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				vvkec.tjibc(LogLevel.Error, "Channel '{0}' InitSubsystemAsync method called with tunnel '{1}' failed with error: {2}", channel.szrbp, tunnel.czadk, ex);
				error = ex;
			}
			if (error != null)
			{
				// After a failed init, the tunnel is disposed only when channel.gqhzc is false,
				// and the channel only when ckclg returns false. ttmgl.zpfyg then hands the error
				// on to the caller.
				if (!channel.gqhzc)
				{
					await tunnel.DisposeAsync().ConfigureAwait(false);
				}
				if (!await ckclg(openRequest.forth).ConfigureAwait(false))
				{
					await channel.DisposeAsync().ConfigureAwait(false);
				}
				ttmgl.zpfyg(error);
			}
		}

		private static ListenerKey CreateListenerKey(string host, int port)
		{
			return new ListenerKey(host, port);
		}

		private async ValueTask OpenDirectTunnelAsync(xxfvm openRequest)
		{
			jkjjr<SSH_OPEN_RESULT, scyyl> result = default(jkjjr<SSH_OPEN_RESULT, scyyl>);
			Exception error = null;
			try
			{
				// oggzx connects to the requested target (qqdre, aimcp). If it throws, the client
				// gets SSH_OPEN_CONNECT_FAILED. If it returns a failed result (cljtu), the client
				// gets that result's reason, dfqjy.
				result = await oggzx(openRequest.qqdre, openRequest.aimcp).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				error = ex;
				vvkec.zhlcf(LogLevel.Error, "Error while processing channel request: {0}", ex);
			}
			if (error != null)
			{
				await SendOpenFailureAsync(openRequest, SSH_OPEN_RESULT.SSH_OPEN_CONNECT_FAILED, "Unable to start tunnel.").ConfigureAwait(false);
				return;
			}
			if (result.cljtu)
			{
				await SendOpenFailureAsync(openRequest, result.dfqjy, "Unable to start tunnel.").ConfigureAwait(false);
				return;
			}
			scyyl tunnel = result.godhi;
			// The tunnel's ijbga, clamped at zero, becomes the initial window: -1 gives 0, and
			// 32768 stays 32768.
			uint windowSize = (uint)Math.Max(0, tunnel.ijbga);
			uint maxPacketSize = 65536u;
			// The confirmation is sent inside CreateChannelAsync before the tunnel is attached. An
			// init failure after that point is handled by closing the channel.
			twjwi channel = await CreateChannelAsync(openRequest, windowSize, maxPacketSize).ConfigureAwait(false);
			Exception initError = null;
			try
			{
				await channel.ywbyu(tunnel).ConfigureAwait(false);
				vvkec.jxcij(LogLevel.Debug, tunnel.rormn, tunnel.czadk, "Tunnel", "Started tunnel to '{0}:{1}'.", openRequest.qqdre, openRequest.aimcp);
			}
			catch (Exception ex)
			{
				initError = ex;
				vvkec.tjibc(LogLevel.Error, "Channel '{0}' InitSubsystemAsync method called with tunnel '{1}' failed with error: {2}", channel.szrbp, tunnel.czadk, ex);
			}
			if (initError != null)
			{
				if (!channel.gqhzc)
				{
					await tunnel.DisposeAsync().ConfigureAwait(false);
				}
				if (!await ckclg(channel.szrbp).ConfigureAwait(false))
				{
					await channel.DisposeAsync().ConfigureAwait(false);
				}
				ttmgl.zpfyg(initError);
			}
		}

		private async ValueTask AwaitChannelAsync(ValueTask<twjwi> task)
		{
			await task.ConfigureAwait(false);
		}

		private async ValueTask<twjwi> CreateChannelAsync(xxfvm openRequest, uint windowSize, uint maxPacketSize)
		{
			vvkec.zhlcf(LogLevel.Debug, "Creating channel {0}.", openRequest.forth);
			// The confirmation pairs the peer's channel id (forth) with a newly allocated local
			// id. The channel is registered under the local id before the confirmation goes out,
			// so packets that follow the confirmation at once find it.
			int channelId = kolkh();
			twjwi channel = null;
			Exception error;
			try
			{
				nmxwy confirmation = new nmxwy(openRequest.forth, channelId, windowSize, maxPacketSize);
				channel = new twjwi(vvkec, this, openRequest, confirmation, false);
				zbvnz(channelId, channel);
				await vvkec.fokhi(confirmation).ConfigureAwait(false);
				return channel;
			}
			catch (Exception ex)
			{
				error = ex;
			}
			// On failure the id is released through ckclg, and the channel is disposed only if it
			// was constructed and ckclg returned false. ttmgl.zpfyg then raises the captured
			// error.
			if (!await ckclg(channelId).ConfigureAwait(false) && channel != null)
			{
				await channel.DisposeAsync().ConfigureAwait(false);
			}
			ttmgl.zpfyg(error);
			return null;
		}

		private async ValueTask SendOpenFailureAsync(xxfvm openRequest, SSH_OPEN_RESULT reason, string message)
		{
			rggxa failure = new rggxa(openRequest.forth, reason, message);
			await vvkec.fokhi(failure).ConfigureAwait(false);
		}

		/// <summary>
		/// Callback object given to each forwarding listener. For every accepted socket, edpdp
		/// starts RunAsync without awaiting it and passes the task to srqwm.ieflq. Name combines
		/// the runner label with the host and port the client requested.
		/// </summary>
		private class IncomingTunnelRunner : ofizt
		{
			private const string RunnerName = "IncomingTunnelRunner";

			private readonly jmwpq owner;

			private readonly string host;

			private readonly int port;

			private string name;

			public string Name
			{
				get
				{
					return name;
				}
				private set
				{
					name = value;
				}
			}

			public IncomingTunnelRunner(jmwpq owner, string host, int port)
			{
				this.owner = owner;
				this.host = host;
				this.port = port;
				Name = kmhqr.gqwxe("{0}-{1}:{2}", RunnerName, host, port);
			}

			void ofizt.lvhjn(LogLevel level, string message, Exception error)
			{
				if (error != null)
				{
					owner.vvkec.tjibc(level, "{0}: {1} Exception: {2}", Name, message, error);
					return;
				}
				owner.vvkec.pzztc(level, "{0}: {1}", RunnerName, message);
			}

			public async ValueTask RunAsync(Socket socket)
			{
				if (socket == null)
				{
					throw new ArgumentNullException("socket");
				}
				await gqagr.xbfjc();
				try
				{
					await owner.HandleIncomingConnectionAsync(socket, host, port).ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					((ofizt)this).lvhjn(LogLevel.Error, "An exception occured while running StartAsync method.", ex);
					// Rethrowing after logging leaves the task handed to srqwm.ieflq faulted.
					throw;
				}
			}

			void ofizt.edpdp(Socket socket)
			{
				srqwm.ieflq(RunAsync(socket).AsTask());
			}
		}

		private struct ListenerKey : IEquatable<ListenerKey>
		{
			private string host;

			private int port;

			public string Host
			{
				get
				{
					return host;
				}
			}

			public int Port
			{
				get
				{
					return port;
				}
			}

			public ListenerKey(string host, int port)
			{
				this = default(ListenerKey);
				this.host = host;
				this.port = port;
			}

			public bool Equals(ListenerKey other)
			{
				return host.Equals(other.Host, StringComparison.Ordinal) && port == other.port;
			}

			public override bool Equals(object obj)
			{
				if (obj == null)
				{
					return false;
				}
				return obj is ListenerKey && Equals((ListenerKey)obj);
			}

			public override int GetHashCode()
			{
				return host.GetHashCode() * 397 ^ port;
			}
		}

		/// <summary>
		/// Holds the open request, the accepted socket and the connection id while the client's
		/// answer is outstanding. Equality compares all three fields.
		/// </summary>
		private struct PendingChannel : IEquatable<PendingChannel>
		{
			private xxfvm openRequest;

			private Socket clientSocket;

			private int connectionId;

			public PendingChannel(xxfvm openRequest, Socket clientSocket, int connectionId)
			{
				this = default(PendingChannel);
				this.openRequest = openRequest;
				this.clientSocket = clientSocket;
				this.connectionId = connectionId;
			}

			public xxfvm OpenRequest
			{
				get
				{
					return openRequest;
				}
			}

			public Socket ClientSocket
			{
				get
				{
					return clientSocket;
				}
			}

			public int ConnectionId
			{
				get
				{
					return connectionId;
				}
			}

			public bool Equals(PendingChannel other)
			{
				return openRequest.Equals((object)other.openRequest) && clientSocket.Equals((object)other.clientSocket) && connectionId == other.connectionId;
			}

			public override bool Equals(object obj)
			{
				if (obj == null)
				{
					return false;
				}
				return obj is PendingChannel && Equals((PendingChannel)obj);
			}

			public override int GetHashCode()
			{
				return (openRequest.GetHashCode() * 397 ^ clientSocket.GetHashCode()) * 397 ^ connectionId;
			}
		}
	}
}
