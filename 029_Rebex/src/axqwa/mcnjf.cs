/*
 * Runs one server-side SOCKS5 session over a client channel. sxrkc reads the method offer and
 * picks a method, checks credentials when the server settings hold a validator, and reads one
 * request. It then hands a connect or bind to a handler from the settings, or replies with an
 * error. After a successful connect or bind, RelayAsync copies bytes both ways until both
 * directions end. dhjry then cancels the shared token and disposes the client channel, client
 * socket and host channel, and Dispose does the same again.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex;

namespace axqwa {
	/// <summary>
	/// Implement client-to-proxy communication for SOCKS5.
	/// </summary>
	internal class mcnjf : IDisposable {
		/// <summary>
		/// Size of the pooled buffer leased by each relay direction in CopyAsync.
		/// </summary>
		private const int BufferSize = 65536;
		/// <summary>
		/// Cancelled by dhjry; its token is passed to the bind handler.
		/// </summary>
		private readonly CancellationTokenSource cancellation;
		private ldqbu clientChannel;
		private System.Net.Sockets.Socket? clientSocket;
		/// <summary>
		/// Set only once a connect or bind has produced a host-side channel, so it stays null on
		/// early exits.
		/// </summary>
		private ldqbu? hostChannel;

		private readonly lhpem settings;
		private readonly pyyob server;
		private readonly rsjzl logger;
		private int id;

		internal int kydrc {
			get {
				return id;
			}
			private set {
				id = value;
			}
		}

		private const byte SocksVersion = 5;
		private const byte AuthVersion = 1;
		private const string VersionErrorMessage = "Expected SOCKS protocol version.";
		/// <summary>
		/// Shared by all sessions; Interlocked.Increment gives each new session a distinct id
		/// starting at 1.
		/// </summary>
		private static int sessionCounter;

		/// <summary>
		/// The socket is kept so the connect and bind log lines can show its remote and local
		/// endpoints; without a socket they show "-".
		/// </summary>
		public mcnjf(Socket socket, pyyob server) : this(new qaaeq(socket), server) {
			if (socket == null) {
				throw new System.ArgumentNullException();
			}
			clientSocket = socket;
		}

		public mcnjf(ldqbu clientChannel, pyyob server) {
			if (clientChannel == null) {
				throw new ArgumentNullException(nameof(clientChannel));
			}
			if (server == null) {
				throw new ArgumentNullException(nameof(server));
			}
			this.clientChannel = clientChannel;
			cancellation = new CancellationTokenSource();
			settings = server.gfbuh;
			this.server = server;
			// The id is taken before the logger is created because rizck receives it.
			kydrc = Interlocked.Increment(ref sessionCounter);
			logger = server.gfbuh.nxtqd.rizck(typeof(mcnjf), kydrc);
			rprsj.lpwni(logger, LogLevel.Info, "SocksServer", "Creating SOCKS5 session #{0} (server #{1}).", kydrc, this.server.eslby);
		}

		private EndPoint? requestedEndPoint;

		public EndPoint? oapmy {
			get {
				return requestedEndPoint;
			}
			private set {
				requestedEndPoint = value;
			}
		}

		private EndPoint? connectedEndPoint;

		/// <summary>
		/// The actual endpoint to established connection.
		/// </summary>
		public EndPoint? ponjs {
			get {
				return connectedEndPoint;
			}
			private set {
				connectedEndPoint = value;
			}
		}

		/// <summary>
		/// Also runs at the end of ConnectAsync and BindAsync and again from Dispose; DisposeField
		/// nulls each field atomically, so repeated calls dispose each object at most once.
		/// </summary>
		public void dhjry() {
			cancellation.Cancel();
			this.DisposeField(ref clientChannel, "client channel");
			this.DisposeField(ref clientSocket, "client socket");
			this.DisposeField(ref hostChannel, "host channel");
		}

		public void Dispose() {
			dhjry();
			rprsj.ldiot(logger, LogLevel.Info, "SocksServer", "SOCKS5 session #{0} ended.", kydrc);
		}

		/// <summary>
		/// Stops silently when the chosen method is neither 0 nor twkdz, or when authentication
		/// fails. Stops after the error reply when ReadRequestAsync returns null.
		/// </summary>
		public async Task sxrkc() {
			sgdni<byte> buffer = new sgdni<byte>(1024);
			skvzo reader = new skvzo(buffer, clientChannel);
			zutjt method = await NegotiateMethodAsync(reader, clientChannel).ConfigureAwait(continueOnCapturedContext: false);
			if ((byte)method != 0 && (method != zutjt.twkdz || !await AuthenticateAsync(reader, clientChannel, settings.rllwx).ConfigureAwait(continueOnCapturedContext: false))) {
				return;
			}
			SocksRequest request = await ReadRequestAsync(reader).ConfigureAwait(continueOnCapturedContext: false);
			if (request == null) {
				return;
			}
			// Bind runs only while settings.fvlyz is true; otherwise, and for any other command,
			// the client gets a lyric reply.
			switch (request.Command) {
				case zcvms.oawnx:
					await ConnectAsync(request.Target).ConfigureAwait(continueOnCapturedContext: false);
					break;
				case zcvms.brhmi when settings.fvlyz:
					await BindAsync(request.Target).ConfigureAwait(continueOnCapturedContext: false);
					break;
				default:
					await SendReplyAsync(wudjp.lyric, null).ConfigureAwait(continueOnCapturedContext: false);
					break;
			}
		}

		private Task RelayAsync(ldqbu hostSide) {
			return gqagr.bmqna(new Task[] {
				CopyAsync(clientChannel, hostSide, BufferSize, upstream: true),
				CopyAsync(hostSide, clientChannel, BufferSize, upstream: false)
			});
		}

		/// <summary>
		/// Copies until ReceiveAsync returns 0, writing exactly n bytes each time, then shuts down
		/// the target so its peer sees the end of this direction.
		/// </summary>
		private async Task CopyAsync(ldqbu source, ldqbu target, int bufferSize, bool upstream) {
			using (mqshw<ArraySegment<byte>> lease = kkyrw.eziuv<byte>(jathe<byte>.fopkv, bufferSize)) {
				ArraySegment<byte> buffer = lease.hmlmp;
				int n;
				while ((n = await ((lxlvj)source).ReceiveAsync(buffer).ConfigureAwait(continueOnCapturedContext: false)) != 0) {
					await pifty.poqai(target, new cvgth<byte>(buffer.Array, buffer.Offset, n)).ConfigureAwait(continueOnCapturedContext: false);
				}
			}
			await ((wuchm)target).ShutdownAsync().ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Returns the address bytes of a SOCKS5 reply together with its type and port. A null
		/// endpoint becomes the four bytes of IPAddress.Any with type tsiqw and port 0. A 16-byte
		/// IP address gets type cbwjf. A DnsEndPoint "example.com" becomes 12 bytes: the length 11
		/// and then the ASCII host.
		/// </summary>
		private static byte[] EncodeEndPoint(EndPoint? endPoint, out qbuuu addressType, out ushort port) {
			if (endPoint == null) {
				addressType = qbuuu.tsiqw;
				port = 0;
				return IPAddress.Any.GetAddressBytes();
			}

			if (endPoint is IPEndPoint iPEndPoint) {
				byte[] addressBytes = iPEndPoint.Address.GetAddressBytes();
				addressType = addressBytes.Length == 4 ? qbuuu.tsiqw : qbuuu.cbwjf;
				port = (ushort)iPEndPoint.Port;
				return addressBytes;
			}

			if (endPoint is DnsEndPoint dnsEndPoint) {
				byte[] array = new byte[1 + dnsEndPoint.Host.Length];
				array[0] = (byte)dnsEndPoint.Host.Length;
				Encoding.ASCII.GetBytes(dnsEndPoint.Host, 0, dnsEndPoint.Host.Length, array, 1);
				addressType = qbuuu.nxaqf;
				port = (ushort)dnsEndPoint.Port;
				return array;
			}

			throw new NotSupportedException();
		}

		/// <summary>
		/// Sends two success replies: first with the endpoint the binding listens on, then, once a
		/// peer is accepted, with accepted.vlfqm. Relaying starts only after both. A missing
		/// handler or a null binding yields an aegjn reply.
		/// </summary>
		private async Task BindAsync(EndPoint target) {
			sbobr? binding = null;
			anbjp? bindHandler = settings.nigxl;
			if (bindHandler != null) {
				binding = bindHandler(target, cancellation.Token);
			}
			if (binding == null) {
				await SendReplyAsync(wudjp.aegjn, null).ConfigureAwait(continueOnCapturedContext: false);
				return;
			}

			EndPoint listenEndPoint = await binding.ptrbs.ConfigureAwait(continueOnCapturedContext: false);
			await SendReplyAsync(wudjp.eqkvv, listenEndPoint).ConfigureAwait(continueOnCapturedContext: false);
			rprsj.azate(logger, LogLevel.Info, "SocksServer", "SOCKS5 Bind on session #{0}: (client) {1} <==> {2} (proxy) {3} <==> (waiting for connection).", kydrc, clientSocket != null ? clientSocket.RemoteEndPoint : (object)"-", clientSocket != null ? clientSocket.LocalEndPoint : (object)"-", listenEndPoint);
			jgluf accepted = await binding.zbuus.ConfigureAwait(continueOnCapturedContext: false);
			hostChannel = accepted.jwlxj;
			await SendReplyAsync(wudjp.eqkvv, accepted.vlfqm).ConfigureAwait(continueOnCapturedContext: false);
			await RelayAsync(accepted.jwlxj).ConfigureAwait(continueOnCapturedContext: false);
			dhjry();
		}

		/// <summary>
		/// Without a handler or with a null connection the client gets aegjn and the session stops.
		/// On success, oapmy and ponjs record the target and the endpoint actually reached before
		/// the reply is sent.
		/// </summary>
		private async Task ConnectAsync(EndPoint target) {
			ojqmx connectHandler = settings.fejnv;
			jgluf? connection = ((connectHandler != null) ? (await connectHandler(target).ConfigureAwait(continueOnCapturedContext: false)) : null);
			if (connection == null) {
				await SendReplyAsync(wudjp.aegjn, null).ConfigureAwait(continueOnCapturedContext: false);
				return;
			}

			oapmy = target;
			ponjs = connection.sttmw;
			hostChannel = connection.jwlxj;
			await SendReplyAsync(wudjp.eqkvv, connection.sttmw).ConfigureAwait(continueOnCapturedContext: false);
			rprsj.azate(logger, LogLevel.Info, "SocksServer", "SOCKS5 Connect on session #{0}: (client) {1} <==> {2} (proxy) {3} <==> {4} (target).", kydrc, clientSocket != null ? clientSocket.RemoteEndPoint : (object)"-", clientSocket != null ? clientSocket.LocalEndPoint : (object)"-", (object)connection.sttmw ?? "-", target);
			await RelayAsync(connection.jwlxj).ConfigureAwait(continueOnCapturedContext: false);
			dhjry();
		}

		/// <summary>
		/// Reads the version byte and a nonzero method count, then waits until that many method
		/// bytes are buffered.
		/// </summary>
		private async Task<zutjt> NegotiateMethodAsync(skvzo reader, wuchm writer) {
			await reader.ctspg(2).ConfigureAwait(continueOnCapturedContext: false);
			reader.damzz((byte)5, "Expected SOCKS protocol version.");
			byte methodCount = reader.jkhad((byte b) => b != 0, "At least one SOCKS5 method is expected.");
			await reader.ctspg(methodCount).ConfigureAwait(continueOnCapturedContext: false);
			zutjt selected = zutjt.qjisi;
			using (cvgth<byte>.eaxnc methods = reader.qwtnk.jbuvz(methodCount).udbkx()) {
				while (methods.MoveNext()) {
					zutjt method = (zutjt)methods.Current;
					// Without a validator only method 0 is accepted; with one only twkdz is. The
					// first acceptable method in the client's order wins, and if none matches
					// qjisi is sent back.
					if ((settings.rllwx == null && (byte)method == 0) || (settings.rllwx != null && method == zutjt.twkdz)) {
						selected = method;
						break;
					}
				}
			}
			reader.qwtnk.vbqzp(methodCount);
			await SendShortReplyAsync(writer, 5, (byte)selected).ConfigureAwait(continueOnCapturedContext: false);
			return selected;
		}

		/// <summary>
		/// Waits for four bytes: version, command, a reserved byte that must be 0, and the address
		/// type.
		/// </summary>
		private async Task<SocksRequest> ReadRequestAsync(skvzo reader) {
			await reader.ctspg(4).ConfigureAwait(continueOnCapturedContext: false);
			reader.damzz((byte)5, "Expected SOCKS protocol version.");
			zcvms command = reader.exnhz<zcvms>();
			reader.damzz((byte)0, null);
			qbuuu addressType = reader.exnhz<qbuuu>();
			EndPoint? target = null;
			switch (addressType) {
				case qbuuu.tsiqw:
					// IPv4 needs 4 address bytes plus the 2-byte port, so 6 bytes are awaited; the
					// IPv6 case below awaits 16 + 2 = 18.
					await reader.ctspg(6).ConfigureAwait(continueOnCapturedContext: false);
					target = new IPEndPoint(new IPAddress(reader.vxpes(4)), (int)reader.ckais());
					break;
				case qbuuu.cbwjf:
					await reader.ctspg(18).ConfigureAwait(continueOnCapturedContext: false);
					target = new IPEndPoint(new IPAddress(reader.vxpes(16)), (int)reader.ckais());
					break;
				case qbuuu.nxaqf: {
					byte hostLength = await reader.eegqj().ConfigureAwait(continueOnCapturedContext: false);
					// The host length comes first; for "example.com" this awaits 11 + 2 = 13
					// bytes.
					await reader.ctspg(hostLength + 2).ConfigureAwait(continueOnCapturedContext: false);
					string host = reader.drbqo((int)hostLength, (cvgth<byte> data) => Encoding.ASCII.GetString(data.jipoq, data.dtxma, (int)hostLength));
					target = new DnsEndPoint(host, (int)reader.ckais());
					break;
				}
				default:
					// An unknown address type gets an ocaux reply, and null tells sxrkc to stop.
					await SendReplyAsync(wudjp.ocaux, null).ConfigureAwait(continueOnCapturedContext: false);
					return null;
			}
			return new SocksRequest {
				Command = command,
				Target = target
			};
		}

		/// <returns>True if the client was authenticated.</returns>
		private async Task<bool> AuthenticateAsync(skvzo reader, wuchm writer, sysub validate) {
			await reader.ctspg(2).ConfigureAwait(continueOnCapturedContext: false);
			reader.damzz((byte)1, null);
			byte userNameLength = reader.yvoue();
			await reader.ctspg(userNameLength + 1).ConfigureAwait(continueOnCapturedContext: false);
			string userName = reader.drbqo((int)userNameLength, (cvgth<byte> data) => Encoding.ASCII.GetString(data.jipoq, data.dtxma, (int)userNameLength));
			byte passwordLength = reader.yvoue();
			string password = await reader.aojft(passwordLength, (cvgth<byte> data) => Encoding.ASCII.GetString(data.jipoq, data.dtxma, (int)passwordLength)).ConfigureAwait(continueOnCapturedContext: false);
			bool authenticated = await validate(userName, password).ConfigureAwait(continueOnCapturedContext: false);
			wudjp status = (authenticated ? wudjp.eqkvv : wudjp.aegjn);
			// The reply carries version 1 and eqkvv or aegjn as its status; on failure sxrkc ends
			// the session.
			await SendShortReplyAsync(writer, 1, (byte)status).ConfigureAwait(continueOnCapturedContext: false);
			return authenticated;
		}

		private static async Task SendShortReplyAsync(wuchm writer, byte version, byte status) {
			// The pooled array goes back to jathe<byte>.fopkv in finally, even when the send
			// throws.
			byte[] array = jathe<byte>.fopkv.wurnj(2);
			try {
				array[0] = version;
				array[1] = status;
				await pifty.poqai(writer, new cvgth<byte>(array, 0, 2)).ConfigureAwait(continueOnCapturedContext: false);
			} finally {
				jathe<byte>.fopkv.khzhk(array, false);
			}
		}

		/// <summary>
		/// Exchanging with null before disposing means concurrent or repeated calls cannot dispose
		/// the same object twice. A failing Dispose is logged and does not stop the remaining
		/// disposals.
		/// </summary>
		private void DisposeField<T>(ref T field, string description) where T : class {
			System.IDisposable? disposable = Interlocked.Exchange(ref field, null) as System.IDisposable;
			if (disposable != null) {
				try {
					disposable.Dispose();
				} catch (System.Exception error) {
					rprsj.lpwni(logger, LogLevel.Error, "SocksServer", "Unexpected error while disposing {0}: {1}", description, error);
				}
			}
		}

		private async Task SendReplyAsync(wudjp status, EndPoint? endPoint) {
			byte[] address = EncodeEndPoint(endPoint, out qbuuu addressType, out ushort port);
			// The reply holds version, status, reserved byte and address type, then the address,
			// then a 2-byte port. For IPv4 that is 6 + 4 = 10 bytes, with the port written at
			// offset 8.
			int length = 6 + address.Length;
			byte[] array = jathe<byte>.fopkv.wurnj(length);
			try {
				array[0] = 5;
				array[1] = (byte)status;
				array[2] = 0;
				array[3] = (byte)addressType;
				Array.Copy(address, 0, array, 4, address.Length);
				vetxa.hezlm(array, 4 + address.Length, port);
				await pifty.poqai(clientChannel, new cvgth<byte>(array, 0, length)).ConfigureAwait(continueOnCapturedContext: false);
			} finally {
				jathe<byte>.fopkv.khzhk(array, false);
			}
		}

		private class SocksRequest {
			public zcvms Command;
			public EndPoint Target;
		}
	}
}
