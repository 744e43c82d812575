using uauzs = System.Threading.CancellationTokenSource;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace idwzl
{
	/// <summary>
	/// Represents a single SOCKS5 session.
	/// </summary>
	internal class SocksSession : IDisposable
	{
		private const int BufferSize = 65536; // data exchange buffer size
		private const byte SocksVersion = 5; // SOCKS version
		private const byte AuthVersion = 1; // SOCKS v5 authentication version
		private const string ExpectedVersionMessage = "Expected SOCKS protocol version.";
		private static int sessionCounter; // session id

		private readonly uauzs cancellation;
		private mpfzv clientChannel;
		private Socket clientSocket;
		private mpfzv hostChannel;
		private readonly ihjrp settings;
		private readonly jihkh server; // parent server
		private readonly cjbnu logger;
		private int id;
		private EndPoint clientEndPoint; // not necessarily an IPEndPoint, can be a DnsEndPoint
		private EndPoint targetEndPoint; // not necessarily an IPEndPoint, can be a DnsEndPoint

		// id of the session, for debugging purposes
		internal int Id
		{
			get
			{
				return id;
			}

			private set
			{
				id = value;
			}
		}

		/// <summary>
		/// Constructs <see cref="SocksSession"/> from given <paramref name="socket"/>.
		/// </summary>
		/// <param name="socket">Client socket associated with this session.</param>
		/// <param name="server">Parent server.</param>
		public SocksSession(Socket socket, jihkh server)
			: this(new ucfwq(socket), server)
		{
			// This runs only after the chained constructor has already wrapped the socket.
			if (socket == null)
				throw new ArgumentNullException();

			// need to store the original socket in order to obtain EndPoints
			this.clientSocket = socket;
		}

		/// <summary>
		/// Constructs <see cref="SocksSession"/> from given <paramref name="clientChannel"/>.
		/// </summary>
		/// <param name="clientChannel">Client socket associated with this session.</param>
		/// <param name="server">Parent server.</param>
		public SocksSession(mpfzv clientChannel, jihkh server)
		{
			if (clientChannel == null)
				throw new ArgumentNullException("clientChannel");
			if (server == null)
				throw new ArgumentNullException("server");

			this.clientChannel = clientChannel;
			this.cancellation = new uauzs();
			this.settings = server.zwkcb; // parent server settings
			this.server = server;
			// Interlocked gives each session a distinct id even when sessions are created on
			// several threads at once.
			this.Id = Interlocked.Increment(ref sessionCounter);

			this.logger = server.zwkcb.lxakv.hitvw(typeof(SocksSession), Id);

			this.logger.yzqjt(LogLevel.Info, "SocksServer", "Creating SOCKS5 session #{0} (server #{1}).", this.Id, this.server.pwzmb);
		}

		/// <summary>
		/// Gets or sets client <see cref="EndPoint"/>.
		/// </summary>
		public EndPoint ClientEndPoint
		{
			get
			{
				return this.clientEndPoint;
			}

			private set
			{
				this.clientEndPoint = value;
			}
		}

		/// <summary>
		/// Gets or sets target <see cref="EndPoint"/>.
		/// </summary>
		public EndPoint TargetEndPoint
		{
			get
			{
				return this.targetEndPoint;
			}

			private set
			{
				this.targetEndPoint = value;
			}
		}

		/// <summary>
		/// Closes the client's connection.
		/// </summary>
		public void Close()
		{
			// Cancellation is signalled before the channels are disposed, so pending operations
			// are cancelled first.
			this.cancellation.Cancel();
			this.DisposeField(ref this.clientChannel, "client channel");
			this.DisposeField(ref this.clientSocket, "client socket");
			this.DisposeField(ref this.hostChannel, "host channel");
		}

		public void Dispose()
		{
			this.Close();
			this.logger.qdsgh(LogLevel.Info, "SocksServer", "SOCKS5 session #{0} ended.", this.Id);
		}

		/// <summary>
		/// Asynchronously runs SOCKS5 session.
		/// </summary>
		public async Task RunAsync()
		{
			fbjmj<byte> buffer = new fbjmj<byte>(1024);
			mgdxd reader = new mgdxd(buffer, this.clientChannel);

			gkxjt method = await this.NegotiateMethodAsync(reader, this.clientChannel).ConfigureAwait(false);

			switch (method)
			{
				case gkxjt.xzdvx: // username password
					// The settings validator is passed in; this branch is only selected when that
					// validator is non-null.
					bool authenticated = await this.AuthenticateAsync(reader, this.clientChannel, this.settings.zjcbd).ConfigureAwait(false);
					if (!authenticated)
						return;
					break;
				case gkxjt.vmvjb:
					break;
				default:
					return;
			}

			Request request = await this.ReadRequestAsync(reader).ConfigureAwait(false);
			if (request == null)
				return;

			switch (request.Command)
			{
				case uyhoo.ljzcj:
					await this.ConnectAsync(request.EndPoint).ConfigureAwait(false);
					return;
				case uyhoo.wiphy:
					if (this.settings.eefhs)
					{
						await this.BindAsync(request.EndPoint).ConfigureAwait(false);
						return;
					}
					break;
			}

			// Reached for an unknown command, or for bind when binding is disabled in the
			// settings.
			await this.SendReplyAsync(czegt.toejt, null).ConfigureAwait(false);
		}

		private Task TunnelAsync(mpfzv hostChannel)
		{
			// Both directions run at once; the client-to-host copy is flagged as incoming.
			Task[] tasks = new Task[2];
			tasks[0] = this.CopyAsync(this.clientChannel, hostChannel, BufferSize, true);
			tasks[1] = this.CopyAsync(hostChannel, this.clientChannel, BufferSize, false);
			return dwxsl.pfqdn(tasks);
		}

		/// <summary>
		/// Asynchronously copies data from the source channel to the target channel
		/// and finishes the target when the source ends.
		/// </summary>
		/// <param name="source"></param>
		/// <param name="target"></param>
		/// <param name="maxBytesLength"></param>
		/// <param name="isIncoming"></param>
		/// <returns></returns>
		private async Task CopyAsync(mpfzv source, mpfzv target, int maxBytesLength, bool isIncoming)
		{
			using (ikvly<ArraySegment<byte>> buffer = qzsqb.qoamj<byte>(tzrsa<byte>.plnbd, maxBytesLength))
			{
				ArraySegment<byte> segment = buffer.zsjcw;
				while (true)
				{
					int read = await ((yvszf)source).sphyy(segment).ConfigureAwait(false);
					if (read == 0)
						break;

					// Only the bytes just read are written; the rest of the buffer may hold stale
					// data from earlier reads.
					await fjzqc.uvcsu((rcyyr)target, new supgy<byte>(segment.Array, segment.Offset, read)).ConfigureAwait(false);
				}
			}

			// Runs only after the source has ended, so the target is finished once all copied data
			// has been written.
			await ((rcyyr)target).ewzeg().ConfigureAwait(false);
		}

		private static byte[] EncodeAddress(EndPoint endPoint, out ijuzw addressType, out ushort port)
		{
			byte[] by;

			// A null endpoint is encoded as the IPv4 any address with port 0, so failure replies
			// still carry a well-formed address field.
			if (endPoint == null)
			{
				addressType = ijuzw.aewro;
				port = 0;

				return IPAddress.Any.GetAddressBytes();
			}

			if (endPoint is IPEndPoint)
			{
				// "The SOCKS server typically evaluates the request based on either the source and destination addresses,
				// or source and destination ports. This lets clients specify restrictions on which hosts and ports are
				// valid targets of connections and binds."
				var ep = (IPEndPoint)endPoint;

				by = ep.Address.GetAddressBytes();
				// Only 4-byte addresses are sent as IPv4; every other length is sent with the IPv6
				// address type.
				addressType = (by.Length == 4) ? ijuzw.aewro : ijuzw.dznie;
				port = (ushort)ep.Port;

				return by;
			}

			if (endPoint is Rebex.Net.DnsEndPoint)
			{
				var de = (Rebex.Net.DnsEndPoint)endPoint;
				by = new byte[1 + de.Host.Length];
				by[0] = (byte)de.Host.Length;
				Encoding.ASCII.GetBytes(de.Host, 0, de.Host.Length, by, 1);
				addressType = ijuzw.bvdio;
				port = (ushort)de.Port;
				return by;
			}

			// Only IPEndPoint and Rebex.Net.DnsEndPoint can be encoded; any other endpoint type
			// throws here.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Asynchronously creates (secondary) connection
		/// to serve client requests in tandem with the first
		/// one.
		/// </summary>
		private async Task BindAsync(EndPoint endPoint)
		{
			equkk listener = null;
			// ask the owner for an interface
			fsgse createListener = this.settings.vbhai;
			if (createListener != null)
				listener = createListener(endPoint, this.cancellation.Token);

			// A missing factory and a factory returning null are both answered with the same
			// failure reply.
			if (listener == null)
			{
				await this.SendReplyAsync(czegt.enasj, null).ConfigureAwait(false);
				return;
			}

			// The reply sent here carries the listening endpoint; a second reply follows once a
			// peer connects, as SOCKS5 bind uses two replies.
			EndPoint listenEndPoint = await listener.hwmax.ConfigureAwait(false);
			await this.SendReplyAsync(czegt.tdxqd, listenEndPoint).ConfigureAwait(false);

			this.logger.kvofh(LogLevel.Info, "SocksServer",
				"SOCKS5 Bind on session #{0}: (client) {1} <==> {2} (proxy) {3} <==> (waiting for connection).",
				this.Id,
				this.clientSocket != null ? (object)this.clientSocket.RemoteEndPoint : "-",
				this.clientSocket != null ? (object)this.clientSocket.LocalEndPoint : "-",
				listenEndPoint);

			// pass info to the channel listener
			dmqna connection = await listener.hshbn.ConfigureAwait(false);

			this.hostChannel = connection.tcfmk;

			// The second bind reply reports the address of the peer that connected.
			await this.SendReplyAsync(czegt.tdxqd, connection.ctnuu).ConfigureAwait(false);

			await this.TunnelAsync(connection.tcfmk).ConfigureAwait(false);

			this.Close();
		}

		/// <summary>
		/// Asynchronously attempts to resolve host and create connection to it.
		/// </summary>
		/// <param name="endPoint">Host description.</param>
		private async Task ConnectAsync(EndPoint endPoint)
		{
			// ask the owner for an interface
			dkiow connect = this.settings.excda;
			dmqna connection = null;
			if (connect != null)
				connection = await connect(endPoint).ConfigureAwait(false);

			// A missing connect delegate and a null connection are both answered with the same
			// failure reply.
			if (connection == null)
			{
				await this.SendReplyAsync(czegt.enasj, null).ConfigureAwait(false);
				return;
			}

			this.ClientEndPoint = endPoint;
			this.TargetEndPoint = connection.bwmuj;
			this.hostChannel = connection.tcfmk;

			// The success reply reports the endpoint given by the connection, or the IPv4 any
			// address when that is null.
			await this.SendReplyAsync(czegt.tdxqd, connection.bwmuj).ConfigureAwait(false);

			this.logger.kvofh(LogLevel.Info, "SocksServer",
				"SOCKS5 Connect on session #{0}: (client) {1} <==> {2} (proxy) {3} <==> {4} (target).",
				this.Id,
				this.clientSocket != null ? (object)this.clientSocket.RemoteEndPoint : "-",
				this.clientSocket != null ? (object)this.clientSocket.LocalEndPoint : "-",
				connection.bwmuj != null ? (object)connection.bwmuj : "-",
				endPoint);

			// tunnel client request to the target
			await this.TunnelAsync(connection.tcfmk).ConfigureAwait(false);

			this.Close();
		}

		/// <summary>
		/// Asynchronously reads the offered authentication methods, selects one and sends it to the client.
		/// </summary>
		/// <returns>The selected authentication method.</returns>
		private async Task<gkxjt> NegotiateMethodAsync(mgdxd reader, rcyyr writer)
		{
			await reader.sxczx(2).ConfigureAwait(false);

			reader.kejgp(SocksVersion, ExpectedVersionMessage); // checking SOCKS5 protocol version.

			byte methodCount = reader.otaip(IsNotZero, "At least one SOCKS5 method is expected.");

			// The count was checked to be non-zero, so at least one method byte is awaited.
			await reader.sxczx(methodCount).ConfigureAwait(false);

			// If no offered method matches, this initial value is sent and returned, and RunAsync
			// then ends the session.
			gkxjt selected = gkxjt.rufjz;

			supgy<byte> methods = reader.wyofx.pgztr(methodCount);
			supgy<byte>.pxuxx enumerator = methods.wxdve();
			try
			{
				while (enumerator.MoveNext())
				{
					gkxjt method = (gkxjt)enumerator.Current;

					// if no authentication needed -> we must offer "no auth" mechanism
					if ((this.settings.zjcbd == null && (byte)method == 0) ||
						(this.settings.zjcbd != null && method == gkxjt.xzdvx))
					{
						selected = method;
						break;
					}
				}
			}
			finally
			{
				enumerator.Dispose();
			}

			// Consumes the method bytes whether or not one was selected, so the next read starts
			// at the following message.
			reader.wyofx.ftyab(methodCount);

			await SendResponseAsync(writer, SocksVersion, (byte)selected).ConfigureAwait(false);

			return selected;
		}

		/// <summary>
		/// Asynchronously parses incoming command request.
		/// </summary>
		/// <returns>A task for request.</returns>
		private async Task<Request> ReadRequestAsync(mgdxd reader)
		{
			await reader.sxczx(4).ConfigureAwait(false);

			reader.kejgp(SocksVersion, ExpectedVersionMessage);
			uyhoo command = reader.ttpui<uyhoo>();
			reader.kejgp(0x00, null); // reserved
			ijuzw addressType = reader.ttpui<ijuzw>();

			EndPoint endPoint;
			switch (addressType)
			{
				case ijuzw.aewro:
					{
						// 4 address bytes plus the 2-byte port.
						await reader.sxczx(6).ConfigureAwait(false);
						byte[] address = reader.jottd(4);
						ushort port = reader.ojhrq();
						endPoint = new IPEndPoint(new IPAddress(address), port);
						break;
					}
				case ijuzw.dznie:
					{
						// 16 address bytes plus the 2-byte port.
						await reader.sxczx(18).ConfigureAwait(false);
						byte[] address = reader.jottd(16);
						ushort port = reader.ojhrq();
						endPoint = new IPEndPoint(new IPAddress(address), port);
						break;
					}
				case ijuzw.bvdio:
					{
						// The host form is prefixed by a one-byte length, so the length must be
						// read before the host and port can be awaited.
						byte hostLength = await reader.mjbhj().ConfigureAwait(false);
						// Example: a 9-byte host needs 11 more bytes, the host plus the 2-byte
						// port.
						await reader.sxczx(hostLength + 2).ConfigureAwait(false);
						string host = reader.xalyc<string>(hostLength, data => Encoding.ASCII.GetString(data.ayntb, data.mlwpx, hostLength));
						ushort port = reader.ojhrq();
						endPoint = new Rebex.Net.DnsEndPoint(host, port);
						break;
					}
				default:
					// An unknown address type is answered with a reply carrying no address and
					// ends the request with null, so RunAsync returns without a second reply.
					await this.SendReplyAsync(czegt.ahwgf, null).ConfigureAwait(false);
					return null;
			}

			Request request = new Request();
			request.Command = command;
			request.EndPoint = endPoint;
			return request;
		}

		private void DisposeField<T>(ref T field, string description)
			where T : class
		{
			// Exchange clears the field before disposing, so repeated or concurrent Close calls
			// dispose each object at most once.
			var e = Interlocked.Exchange(ref field, null) as IDisposable;
			if (e != null)
			{
				try
				{
					e.Dispose();
				}
				catch (Exception n)
				{
					// Errors are logged and not rethrown so the other fields are still disposed.
					this.logger.yzqjt(LogLevel.Error, "SocksServer", "Unexpected error while disposing {0}: {1}", description, n);
				}
			}
		}

		/// <summary>
		/// Asynchronously sends command reply to client.
		/// </summary>
		/// <param name="reply">Reply code.</param>
		/// <param name="endPoint">Target connect endpoint.</param>
		private async Task SendReplyAsync(czegt reply, EndPoint endPoint)
		{
			ijuzw addressType;
			ushort port;
			byte[] address = EncodeAddress(endPoint, out addressType, out port);
			// Example: an IPv4 endpoint gives 4 address bytes, so the reply is 10 bytes; a
			// 9-character host name gives 1 + 9 = 10 address bytes and a 16-byte reply.
			int length = 6 + address.Length; // 6 = VER, REP, RVS, ATYP, 2 x bndport
			// The pooled array may be longer than length, so only the first length bytes are sent;
			// it is returned to the pool even if the send fails.
			byte[] packet = tzrsa<byte>.plnbd.vabsu(length);

			try
			{
				packet[0] = SocksVersion;
				packet[1] = (byte)reply;
				packet[2] = 0x00; // RSV
				packet[3] = (byte)addressType;

				Array.Copy(address, 0, packet, 4, address.Length);

				// The port goes right after the address, filling the last two bytes of the packet.
				qhuzd.tazpc(packet, 4 + address.Length, port);

				await fjzqc.uvcsu((rcyyr)this.clientChannel, new supgy<byte>(packet, 0, length)).ConfigureAwait(false);
			}
			finally
			{
				tzrsa<byte>.plnbd.ufrfn(packet, false);
			}
		}

		/// <summary> Asynchronously parses and replies to username/password authentication request of SOCKS5 protocol. </summary>
		/// <returns> True if the credentials were accepted. </returns>
		private async Task<bool> AuthenticateAsync(mgdxd reader, rcyyr writer, wmuyv validate)
		{
			await reader.sxczx(2).ConfigureAwait(false);

			// parse client request
			reader.kejgp(AuthVersion, null);
			byte userNameLength = reader.uajmo();

			// Waits for the user name and the password length byte together; the password is then
			// read by a call that waits for its own bytes.
			await reader.sxczx(userNameLength + 1).ConfigureAwait(false);

			string userName = reader.xalyc<string>(userNameLength, data => Encoding.ASCII.GetString(data.ayntb, data.mlwpx, userNameLength));
			byte passwordLength = reader.uajmo();

			string password = await reader.oykpr<string>(passwordLength, data => Encoding.ASCII.GetString(data.ayntb, data.mlwpx, passwordLength)).ConfigureAwait(false);

			bool authenticated = await validate(userName, password).ConfigureAwait(false);

			// Any rejection answers with the failure status, after which RunAsync ends the session
			// without reading a request.
			czegt status = authenticated ? czegt.tdxqd : czegt.enasj;

			await SendResponseAsync(writer, AuthVersion, (byte)status).ConfigureAwait(false);

			return authenticated;
		}

		/// <summary>
		/// Asynchronously sends the response to the client.
		/// </summary>
		private static async Task SendResponseAsync(rcyyr writer, byte version, byte status)
		{
			byte[] response = tzrsa<byte>.plnbd.vabsu(2);
			response[0] = version;
			response[1] = status;

			try
			{
				await fjzqc.uvcsu(writer, new supgy<byte>(response, 0, 2)).ConfigureAwait(false);
			}
			finally
			{
				tzrsa<byte>.plnbd.ufrfn(response, false);
			}
		}

		/// <summary>
		/// Checks whether the value is not zero.
		/// </summary>
		/// <param name="value"></param>
		private static bool IsNotZero(byte value)
		{
			return (value != 0x00);
		}

		private class Request
		{
			public uyhoo Command;
			public EndPoint EndPoint;
		}
	}
}
