/*
 * Runs the server side of SSH reverse port forwarding for one connection, along with "session" and
 * "direct-tcpip" channel opens. A "tcpip-forward" global request starts a local listener, and
 * "cancel-tcpip-forward" stops it; listeners live in outgoingTunnels, keyed by the address text
 * and port the peer sent. Each socket a listener accepts becomes a "forwarded-tcpip" channel-open
 * sent to the peer, and is parked in outgoingSessions under its local channel number until the
 * peer confirms or refuses. Shutdown detaches both maps with Interlocked.CompareExchange, closes
 * what they hold and then runs the base shutdown.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using Rebex;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh.Packets;

namespace ityul
{
	internal class ReverseTunnelClientConnection : zvwyv {

		/// <summary>
		/// Keys hold the address exactly as the peer sent it, before "" or "localhost" are
		/// rewritten, so a cancel must repeat the same text to match.
		/// </summary>
		private axats<TunnelAddress, nlcqe> outgoingTunnels;
		/// <summary>
		/// Keyed by the local channel number from yzkva; each entry keeps the sent open packet, the
		/// accepted socket and the srcPort from wgcvy until the peer answers.
		/// </summary>
		private axats<int, TunnelSession> outgoingSessions;

		public ReverseTunnelClientConnection(gqybb engine, zlada config) : base(engine, config) {
			outgoingTunnels = new axats<TunnelAddress, nlcqe>();
			outgoingSessions = new axats<int, TunnelSession>();
		}

		/// <summary>
		/// The first caller to swap the field to null owns the map; a concurrent or repeated call
		/// reads null and skips closing. Each listener's error is logged so the remaining ones
		/// still close; sessions and then the base shutdown follow.
		/// </summary>
		protected override async yrpio xvyeb() {
			//close tunnels
			var tunnels = outgoingTunnels;
			if (tunnels != null && (tunnels = Interlocked.CompareExchange(ref outgoingTunnels, null, tunnels)) != null) {
				foreach (var tunnel in tunnels.Values) {
					try {
						await tmirz.zamqo(tunnel.optqa(), false);
					} catch (Exception ex) {
						kszna.rkroo(LogLevel.Error, "Error while closing reverse tunnel listener: {0}", ex);
					}
				}
				tunnels.Clear();
			}
			CloseSessions();
			await tmirz.zamqo(base.xvyeb(), false);
		}

		/// <summary>
		/// Uses the same swap-to-null guard as the tunnel shutdown, and only closes the pending
		/// sockets; their channels are not touched here.
		/// </summary>
		private void CloseSessions() {
			var sessions = outgoingSessions;
			if (sessions == null || (sessions = Interlocked.CompareExchange(ref outgoingSessions, null, sessions)) == null) {
				return;
			}
			foreach (var session in sessions.Values) {
				var socket = session.Socket;
				if (socket != null) {
					try {
						socket.Close();
					} catch (Exception ex) {
						kszna.rkroo(LogLevel.Error, "Error while closing reverse tunnel socket: {0}", ex);
					}
				}
			}
			sessions.Clear();
		}

		/// <summary>
		/// Returns the work for one incoming message as a task; unknown peer channels and
		/// unexpected replies throw SshException rather than being ignored.
		/// </summary>
		protected internal override yrpio qxzhi(lendp messageCode, icgws reader, int generation) {
			switch (messageCode) {
				case lendp.ocngp:
					return HandleGlobalRequestAsync(reader);

				//outcoming direction
				case lendp.fldee:
					throw new SshException(true, kdtsx.zlkpe, "Received unexpected SSH_MSG_REQUEST_SUCCESS packet.");
				case lendp.featg:
					throw new SshException(true, kdtsx.zlkpe, "Received unexpected SSH_MSG_REQUEST_FAILURE packet.");

				case lendp.vwmvs: {
					var packet = new pssbc(reader);
					switch (packet.rqrsh) {
						case "session":
							// The initial window is 1 or 0 depending on kszna.pswye; the maximum
							// packet size is fixed at 65536.
							return CreateChannelAsync(packet, kszna.pswye ? 1u : 0u, 65536u);
						case "direct-tcpip":
							return HandleDirectTunnelAsync(packet);
						default:
							return SendChannelOpenFailureAsync(packet, SSH_OPEN_RESULT.SSH_OPEN_UNKNOWN_CHANNEL_TYPE, kgqsw.clswl("Received SSH_MSG_CHANNEL_OPEN request with unsupported channel type '{0}'.", packet.rqrsh));
					}
				}

				//incoming confirmation with no local answer
				case lendp.nrpzr: {
					// osuyu is matched against the channel numbers registered by
					// HandleTunnelConnection, so only answers to this side's own forwarded-tcpip
					// opens are accepted.
					var packet = new crvps(reader);
					var channel = packet.osuyu;
					TunnelSession session;
					if (!outgoingSessions.bpqoh(channel, out session)) {
						throw new SshException(true, kdtsx.zlkpe, "Received unexpected SSH_MSG_CHANNEL_OPEN_CONFIRMATION packet.");
					}
					return HandleChannelOpenConfirmation(session.ChannelOpenRequestPacket, packet, session.Socket, session.Port);
				}
				//incoming failure with no local answer
				case lendp.uonoh: {
					var packet = new jkirv(reader);
					var channel = packet.ibghd;
					TunnelSession session;
					if (!outgoingSessions.bpqoh(channel, out session)) {
						throw new SshException(true, kdtsx.zlkpe, "Received unexpected SSH_MSG_CHANNEL_OPEN_FAILURE packet.");
					}
					return HandleChannelOpenFailure(packet, session.Socket, session.Port);
				}

				case lendp.lfevz:
				case lendp.pehrd:
				case lendp.sibjh:
				case lendp.gumeb:
				case lendp.tbvkf:
				case lendp.uphzb:
				case lendp.gbfkq:
				case lendp.slbfj: {
					// The recipient channel is the first field of every channel message listed
					// above, so it is read before the message is handed to that channel.
					int channelRecipient;
					try {
						channelRecipient = reader.zovpz();
					} catch (ohcre ex) {
						throw new SshException(false, kdtsx.zlkpe, kgqsw.clswl("Error while parsing channel packet {0}.", kvwfh.sorsh(messageCode)), ex);
					}
					sdwkw channel;

					//get channel for request packet
					zxnbq(channelRecipient, out channel);
					if (channel == null) {
						throw new SshException(true, kdtsx.zlkpe, kgqsw.ivxxz("Received packed {0} for channel {1} that does not exist.", kvwfh.sorsh(messageCode), channelRecipient)).drnam();
					}

					var task = channel.lguvn(messageCode, reader, generation);
					// If the channel finished synchronously and neither wsigg nor yvaod is set,
					// the shared completed task prepw.vcurh is returned without wrapping; tbvkf
					// messages always go through wcuqb.
					if (messageCode != lendp.tbvkf && task.IsCompleted && !task.wsigg && !task.yvaod) {
						return prepw.vcurh;
					}
					return wcuqb(task, messageCode, channelRecipient);
				}
				default:
					kszna.rkroo(LogLevel.Warning, "Received unimplemented packet {0}.", kvwfh.sorsh(messageCode));
					// Unknown codes only log a warning and send back a kgyjr built from the
					// message's generation.
					return kszna.dftat(new kgyjr(generation));
			}
		}

		/// <summary>
		/// The payload reads the address string and then the port. After a successful start or stop
		/// the reply has already been sent; every other case, including unknown request names and a
		/// failed cancel, falls through to cnuvu when a reply is wanted.
		/// </summary>
		private async yrpio HandleGlobalRequestAsync(icgws data) {
			var request = new vqdtk(data);
			if (request.hgoeo == "tcpip-forward") {
				icgws reader = request.umlim();
				string ipAddress = reader.xgffq();
				int port = reader.zovpz();
				if (await tmirz.ymuij(StartTunnelAsync(ipAddress, port, request.xfvjz), false)) {
					kszna.jngam(LogLevel.Warning, "Started reverse tunnel listener at {0}:{1}", ipAddress, port);
					return;
				}
				kszna.jngam(LogLevel.Info, "Rejected attempt to start reverse tunnel listener at {0}:{1}", ipAddress, port);
			} else if (request.hgoeo == "cancel-tcpip-forward") {
				icgws reader = request.umlim();
				string ipAddress = reader.xgffq();
				int port = reader.zovpz();
				if (await tmirz.ymuij(StopTunnelAsync(ipAddress, port, request.xfvjz), false)) {
					kszna.jngam(LogLevel.Warning, "Stopped reverse tunnel listener at {0}:{1}", ipAddress, port);
					return;
				}
			}

			if (request.xfvjz) {
				await tmirz.zamqo(kszna.dftat(new cnuvu()), false);
			}
		}

		private async zqpvy<bool> StartTunnelAsync(string ipAddress, int port, bool wantReply) {
			if (!jdiea(ipAddress, port)) {
				return false;
			}
			var tunnel = CreateTunnelAddress(ipAddress, port);
			if (outgoingTunnels.ContainsKey(tunnel)) {
				return false;
			}

			// The runner keeps the unmapped address, so its log name and the forwarded-tcpip
			// packets carry the peer's own text.
			var listener = new IncomingTunnelRunner(this, ipAddress, port);

			// An empty address binds every IPv4 interface. Other host names fail TryParse below,
			// which rejects the request.
			if (ipAddress == "") {
				ipAddress = "0.0.0.0";
			} else if (ipAddress == "localhost") {
				ipAddress = "127.0.0.1";
			}

			IPAddress address;
			if (!IPAddress.TryParse(ipAddress, out address)) {
				return false;
			}

			var reverseTunnel = new nlcqe(new IPEndPoint(address, port), null, listener);

			if (!outgoingTunnels.vyzvp(tunnel, reverseTunnel)) {
				await tmirz.zamqo(reverseTunnel.optqa(), false);
				return false;
			}

			try {
				await tmirz.zamqo(reverseTunnel.htzkp(), false);
			} catch (Exception ex) {
				kszna.rkroo(LogLevel.Error, "Error while starting reverse tunnel listener: {0}",
					ex);
				// On a failed start, the entry is taken out of the map before the listener is
				// shut, so a later request for the same key can try again.
				outgoingTunnels.bpqoh(tunnel, out _);
				await tmirz.zamqo(reverseTunnel.optqa(), false);
				return false;
			}
			if (wantReply) {
				await tmirz.zamqo(kszna.dftat(new tmgsa(port)), false);
			}
			return true;
		}

		private async zqpvy<bool> StopTunnelAsync(string ipAddress, int port, bool wantReply) {
			nlcqe outgoingTunnel;
			var tunnel = CreateTunnelAddress(ipAddress, port);
			outgoingTunnels.bpqoh(tunnel, out outgoingTunnel);

			if (outgoingTunnel == null) {
				return false;
			}

			await tmirz.zamqo(outgoingTunnel.optqa(), false);
			if (wantReply) {
				await tmirz.zamqo(kszna.dftat(new tmgsa()), false);
			}
			return true;
		}

		/// <summary>
		/// The session is stored before the open packet is sent, so a confirmation that arrives
		/// quickly can still find it. Any path that leaves opened false runs the finally block,
		/// including the early return when vyzvp fails. That block drops the session, releases the
		/// channel number through qtxxz and closes the socket.
		/// </summary>
		private async yrpio HandleTunnelConnection(Socket socket, string ipAddress, int port) {
			int srcPort;
			if (!wgcvy(socket, out srcPort)) {
				kszna.jrxor(LogLevel.Info, "Rejected incoming connection from {0} to {1}:{2}.", socket.RemoteEndPoint, ipAddress, port);
				socket.Close();
				return;
			}
			var channel = yzkva();
			var opened = false;

			try {
				// A non-IP remote endpoint is reported as IPAddress.None, port 0, in the
				// originator fields.
				var remoteEndPoint = socket.RemoteEndPoint as IPEndPoint ?? new IPEndPoint(IPAddress.None, 0);
				var incomingPacket = new pssbc("forwarded-tcpip", channel, kszna.pswye ? 1u : 0u, 65536u, ipAddress, port, remoteEndPoint);
				if (!outgoingSessions.vyzvp(channel, new TunnelSession(incomingPacket, socket, srcPort))) {
					kszna.jrxor(LogLevel.Error, "Unable to accept incoming connection from {0} to {1}:{2}.", socket.RemoteEndPoint, ipAddress, port);
					return;
				}
				kszna.jrxor(LogLevel.Info, "Accepted incoming connection from {0} to {1}:{2}.", socket.RemoteEndPoint, ipAddress, port);
				await tmirz.zamqo(kszna.dftat(incomingPacket), false);
				opened = true;
			} finally {
				if (!opened) {
					TunnelSession ignored;
					outgoingSessions.bpqoh(channel, out ignored);
					await tmirz.ymuij(qtxxz(channel), false);
					socket.Close();
				}
			}
		}

		/// <summary>
		/// RemoteEndPoint is read before Close because a closed Socket throws
		/// ObjectDisposedException on that property; uwres receives the saved value.
		/// </summary>
		private yrpio HandleChannelOpenFailure(jkirv packet, Socket socket, int port) {
			var endpoint = socket.RemoteEndPoint;
			kszna.ogrgs(LogLevel.Info, "Reverse tunnel request from {0} to {1} rejected by the client on channel {2}: {3}", new object[] { endpoint, socket.LocalEndPoint, packet.ibghd, packet.ToString() });
			socket.Close();
			uwres(endpoint, port);
			return prepw.vcurh;
		}

		/// <summary>
		/// wnefy turns the accepted socket into a tunnel; if it gives null, nothing is registered
		/// and the confirmation is dropped. The channel is registered under openPacket.hdcmq, the
		/// local number sent in the open.
		/// </summary>
		private async yrpio HandleChannelOpenConfirmation(pssbc openPacket, crvps opennedPacket, Socket socket, int port) {
			var tunnel = wnefy(socket, port);
			if (tunnel == null) {
				return;
			}
			kszna.jrxor(LogLevel.Info, "Incoming tunnel request from {0} to {1} accepted by the client on channel {2}.", socket.RemoteEndPoint, socket.LocalEndPoint, opennedPacket.osuyu);
			var channel = new sdwkw(kszna, this, openPacket, opennedPacket, true);
			txluu(openPacket.hdcmq, channel);

			Exception error = null;
			try {
				await tmirz.ymuij(channel.oqbyq(tunnel), false);
			} catch (Exception ex) {
				kszna.jrxor(LogLevel.Error, "Channel '{0}' InitSubsystemAsync method called with tunnel '{1}' failed with error: {2}", channel.ojivo, tunnel.ecxvl, ex);
				error = ex;
			}

			// On init failure the tunnel is closed only when channel.xwmom is false, and the
			// channel is closed by jocad only when qtxxz reports false. The error is then raised
			// through yvxdh.acdld.
			if (error != null) {
				if (!channel.xwmom) {
					await tmirz.zamqo(tunnel.jocad(), false);
				}
				if (!await tmirz.ymuij(qtxxz(openPacket.hdcmq), false)) {
					await tmirz.zamqo(channel.jocad(), false);
				}
				yvxdh.acdld(error);
			}
		}

		private static TunnelAddress CreateTunnelAddress(string ipAddress, int port) {
			return new TunnelAddress(ipAddress, port);
		}

		/// <summary>
		/// Failures before a channel exists are answered with SSH_MSG_CHANNEL_OPEN_FAILURE: a
		/// thrown error becomes SSH_OPEN_CONNECT_FAILED, and an emnui result sends its own code
		/// icjqa.
		/// </summary>
		private async yrpio HandleDirectTunnelAsync(pssbc packet) {
			fewkh<SSH_OPEN_RESULT, tlygd> result = default(fewkh<SSH_OPEN_RESULT, tlygd>);
			Exception error = null;
			try {
				result = await tmirz.ymuij(alukf(packet.tufas, packet.qhtjg), false);
			} catch (Exception ex) {
				error = ex;
				kszna.rkroo(LogLevel.Error, "Error while processing channel request: {0}", ex);
			}

			if (error != null) {
				await tmirz.zamqo(SendChannelOpenFailureAsync(packet, SSH_OPEN_RESULT.SSH_OPEN_CONNECT_FAILED, "Unable to start tunnel."), false);
				return;
			}

			if (result.emnui) {
				await tmirz.zamqo(SendChannelOpenFailureAsync(packet, result.icjqa, "Unable to start tunnel."), false);
				return;
			}

			var tunnel = result.fjglf;
			// The window comes from tunnel.dqncs, clamped so that a negative value such as -5
			// becomes 0.
			var channel = await tmirz.ymuij(CreateChannelAsync(packet, (uint)Math.Max(0, tunnel.dqncs), 65536u), false);

			Exception initError = null;
			try {
				await tmirz.ymuij(channel.oqbyq(tunnel), false);
				kszna.ekjkd(LogLevel.Info, tunnel.kssep, tunnel.ecxvl, "Tunnel", "Started tunnel to '{0}:{1}'.", new object[] { packet.tufas, packet.qhtjg });
			} catch (Exception ex) {
				initError = ex;
				kszna.jrxor(LogLevel.Error, "Channel '{0}' InitSubsystemAsync method called with tunnel '{1}' failed with error: {2}", channel.ojivo, tunnel.ecxvl, ex);
			}

			if (initError != null) {
				if (!channel.xwmom) {
					await tmirz.zamqo(tunnel.jocad(), false);
				}
				if (!await tmirz.ymuij(qtxxz(channel.ojivo), false)) {
					await tmirz.zamqo(channel.jocad(), false);
				}
				yvxdh.acdld(initError);
			}
		}

		/// <summary>
		/// The confirmation pairs the peer's channel (hdcmq) with a new local number. The channel
		/// is registered before the confirmation is sent, so data that follows finds it. On failure
		/// the number is released, and jocad runs only if qtxxz reports false and a channel was
		/// built.
		/// </summary>
		private async zqpvy<sdwkw> CreateChannelAsync(pssbc packet, uint initialWindowSize, uint maxPacketSize) {
			kszna.rkroo(LogLevel.Info, "Creating channel {0}.", packet.hdcmq);
			int localChannel = yzkva();
			sdwkw channel = null;
			Exception error = null;
			try {
				var confirmation = new crvps(packet.hdcmq, localChannel, initialWindowSize, maxPacketSize);
				channel = new sdwkw(kszna, this, packet, confirmation, false);
				txluu(localChannel, channel);
				await tmirz.zamqo(kszna.dftat(confirmation), false);
				return channel;
			} catch (Exception ex) {
				error = ex;
			}

			if (!await tmirz.ymuij(qtxxz(localChannel), false) && channel != null) {
				await tmirz.zamqo(channel.jocad(), false);
			}
			yvxdh.acdld(error);
			return null;
		}

		private async yrpio SendChannelOpenFailureAsync(pssbc packet, SSH_OPEN_RESULT result, string description) {
			var failure = new jkirv(packet.hdcmq, result, description);
			await tmirz.zamqo(kszna.dftat(failure), false);
		}

		/// <summary>
		/// Listener callback for one reverse tunnel; snbij starts kmpaj for each accepted socket
		/// and does not wait for it.
		/// </summary>
		private class IncomingTunnelRunner : wiaow {
			private const string RunnerType = "IncomingTunnelRunner";
			private readonly ReverseTunnelClientConnection _owner;
			private readonly string _ipAddress;
			private readonly int _port;

			public IncomingTunnelRunner(ReverseTunnelClientConnection owner, string ipAddress, int port) {
				_owner = owner;
				_ipAddress = ipAddress;
				_port = port;
				fkamu = kgqsw.bknir("{0}-{1}:{2}", RunnerType, ipAddress, port);
			}

			public string fkamu { get; private set; }

			/// <summary>
			/// Log lines that carry an exception use the full name with address and port; the
			/// others use only RunnerType.
			/// </summary>
			void wiaow.fxxgd(LogLevel level, string message, Exception exception) {
				if (exception != null) {
					_owner.kszna.jrxor(level, "{0}: {1} Exception: {2}", fkamu, message, exception);
				} else {
					_owner.kszna.jngam(level, "{0}: {1}", RunnerType, message);
				}
			}

			public async yrpio kmpaj(Socket socket) {
				if (socket == null) {
					throw new ArgumentNullException("socket");
				}
				// Awaits prepw.wllkv() before handling the connection.
				await prepw.wllkv();
				try {
					await tmirz.zamqo(_owner.HandleTunnelConnection(socket, _ipAddress, _port), false);
				} catch (Exception ex) {
					((wiaow)this).fxxgd(LogLevel.Error, "An exception occured while running StartAsync method.", ex);
					// The error is logged and then rethrown, so the task passed to tmirz.ipwwg in
					// snbij still ends faulted.
					throw;
				}
			}

			void wiaow.snbij(Socket socket) {
				tmirz.cmhtu(tmirz.ipwwg(kmpaj(socket)));
			}
		}

		/// <summary>
		/// Equality compares the address with StringComparison.Ordinal, so "LOCALHOST" and
		/// "localhost" are different keys. The hash multiplies the address hash by 397 and XORs the
		/// port.
		/// </summary>
		private struct TunnelAddress : IEquatable<TunnelAddress> {
			[hsoee]
			private string _address;
			[hsoee]
			private int _port;

			public TunnelAddress(string address, int port) {
				_address = address;
				_port = port;
			}

			public string Address {
				get { return _address; }
			}

			public int Port {
				get { return _port; }
			}

			public bool Equals(TunnelAddress other) {
				return _address.Equals(other.Address, StringComparison.Ordinal) && _port == other._port;
			}

			public override bool Equals(object obj) {
				if (obj == null) {
					return false;
				}
				return obj is TunnelAddress && Equals((TunnelAddress)obj);
			}

			public override int GetHashCode() {
				return _address.GetHashCode() * 397 ^ _port;
			}
		}

		/// <summary>
		/// Value equality over packet, socket and port, using the same 397 hash mixing as
		/// TunnelAddress.
		/// </summary>
		private struct TunnelSession : IEquatable<TunnelSession> {
			[hsoee]
			private pssbc _packet;
			[hsoee]
			private Socket _socket;
			[hsoee]
			private int _port;

			public TunnelSession(pssbc packet, Socket socket, int port) {
				_packet = packet;
				_socket = socket;
				_port = port;
			}

			public pssbc ChannelOpenRequestPacket {
				get { return _packet; }
			}

			public Socket Socket {
				get { return _socket; }
			}

			public int Port {
				get { return _port; }
			}

			public bool Equals(TunnelSession other) {
				return _packet.Equals((object)other._packet) && _socket.Equals((object)other._socket) && _port == other._port;
			}

			public override bool Equals(object obj) {
				if (obj == null) {
					return false;
				}
				return obj is TunnelSession && Equals((TunnelSession)obj);
			}

			public override int GetHashCode() {
				return (_packet.GetHashCode() * 397 ^ _socket.GetHashCode()) * 397 ^ _port;
			}
		}
	}
}
