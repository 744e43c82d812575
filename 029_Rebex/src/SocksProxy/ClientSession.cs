/*
 * Runs one SOCKS5 server session over a single client channel and drives it through a fixed
 * sequence of greeting, optional username/password check, request, reply and data relay.
 * ProcessAsync calls each step in order, and one BufferedChannelReader is shared by the handshake
 * steps so that bytes read ahead stay available to the next step. Connect and Bind get their
 * target or peer channel from the handlers in the server's settings and store it in hostChannel.
 * They then relay data in both directions until both directions end, and close everything with
 * Cancel. Cancel, Dispose and the relay share the clientChannel, clientSocket and hostChannel
 * fields, which are cleared atomically so that each object is disposed at most once.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex;

namespace SocksProxy
{
	/// <summary>
	/// SOCKS5 server session (incoming connection).
	/// </summary>
	/// <remarks>Summary:
	/// - One instance per incoming SOCKS connection.
	/// - Handles SOCKS5 greeting + optional username/password authentication.
	/// - Handles the Connect and Bind commands using the configured handlers.
	/// - Sends SOCKS5 replies.
	/// - Pipes data up and down, until either of the channels is closed.
	/// - Closes all channels on cancel and dispose.</remarks>
	class ClientSession : IDisposable
	{
		/// <summary>
		/// Size of the pooled segment that each relay direction rents, so a single receive moves at
		/// most 65536 bytes.
		/// </summary>
		const int MaxBufferSize = 65536;

		const byte SocksProtocolVersion = 0x05;
		const byte AuthenticationVersion = 0x01;

		const string SocksProtocolVersionErrorMessage = "Expected SOCKS protocol version.";

		const string LogSource = "SocksServer";

		/// <summary>
		/// Shared by all sessions and only incremented with Interlocked, so concurrent constructors
		/// get distinct IDs; the first session gets 1.
		/// </summary>
		static int idSequence;

		readonly CancellationTokenSource cts;

		// Connection to the SOCKS client.
		ITransmissionChannel clientChannel;

		// Low-level socket behind clientChannel (may be null).
		Socket clientSocket;

		// Connection to the target (Connect) or from the incoming peer (Bind).
		ITransmissionChannel hostChannel;

		readonly SocksConfiguration config;
		readonly SocksServer server;
		readonly SessionLog log;

		internal int SessionID { get; private set; }

		/// <summary>
		/// The chained constructor runs before this body, so the channel wrapper is created before
		/// the null check here. The raw socket is kept only for endpoint logging and for disposal
		/// in Cancel.
		/// </summary>
		public ClientSession(Socket socket, SocksServer server)
			: this(new SocketTransmissionChannel(socket), server)
		{
			if (socket == null)
				throw new ArgumentNullException();

			this.clientSocket = socket;
		}

		public ClientSession(ITransmissionChannel clientChannel, SocksServer server)
		{
			if (clientChannel == null)
				throw new ArgumentNullException(nameof(clientChannel));
			if (server == null)
				throw new ArgumentNullException(nameof(server));

			this.clientChannel = clientChannel;
			this.cts = new CancellationTokenSource();
			this.config = server.Settings;
			this.server = server;

			this.SessionID = Interlocked.Increment(ref idSequence);
			this.log = server.Settings.LogWriter.CreateSessionLog(typeof(ClientSession), SessionID);

			LogHelper.Write(log, LogLevel.Info, LogSource, "Creating SOCKS5 session #{0} (server #{1}).", new object[] { SessionID, server.Id });
		}

		/// <summary>
		/// Target endpoint requested by the client (Connect).
		/// </summary>
		public EndPoint ClientEndpoint { get; private set; }
		/// <summary>
		/// Local endpoint of the connection to the target (Connect).
		/// </summary>
		public EndPoint ClientActualEndpoint { get; private set; }

		/// <summary>
		/// Cancels the session and closes all transmission channels and sockets.
		/// </summary>
		public void Cancel()
		{
			// The token is cancelled first so that a bind handler holding it sees cancellation.
			// DisposeField nulls each field, so a later Cancel, for example from Dispose after
			// Connect or Bind has finished, finds nothing left to dispose.
			cts.Cancel();
			DisposeField(ref clientChannel, "client channel");
			DisposeField(ref clientSocket, "client socket");
			DisposeField(ref hostChannel, "host channel");
		}

		/// <summary>
		/// Closes the all transmission channels and sockets.
		/// </summary>
		public void Dispose()
		{
			Cancel();

			LogHelper.Write(log, LogLevel.Info, LogSource, "SOCKS5 session #{0} ended.", new object[] { SessionID });
		}

		/// <summary>
		/// Handles the incoming connection => does auth & negotiation & pipes data for while.
		/// </summary>
		public async Task ProcessAsync()
		{
			// The 1024-element buffer serves the greeting, authentication and request steps; the
			// same reader is passed to each step so that bytes already received are not lost
			// between them.
			var firstBuffer = new CircularBuffer<byte>(1024);
			var reader = new BufferedChannelReader(firstBuffer, clientChannel);

			// The greeting reply has already told the client the chosen method, so any other
			// method simply ends the session here.
			Socks5AuthMethod method = await ReadGreetingAsync(reader, clientChannel).ConfigureAwait(false);
			switch (method)
			{
				case Socks5AuthMethod.UsernamePassword:
					// On failure the failure status has already been sent by AuthenticateAsync.
					bool authenticated = await AuthenticateAsync(reader, clientChannel, config.Authenticator).ConfigureAwait(false);
					if (!authenticated)
						return;
					break;

				case Socks5AuthMethod.NoAuthentication:
					break;

				default:
					return;
			}

			// A null request means the address type was unsupported and the client has already
			// received the matching reply.
			SocksRequest request = await ReadRequestAsync(reader).ConfigureAwait(false);
			if (request == null)
				return;

			switch (request.Command)
			{
				case SocksCommand.Connect:
					await ConnectTcpIpAsync(request.EndPoint).ConfigureAwait(false);
					break;

				case SocksCommand.Bind:
					if (config.AllowBind)
					{
						await BindTcpIpAsync(request.EndPoint).ConfigureAwait(false);
						break;
					}
					await SendReplyAsync(Socks5Reply.CommandNotSupported, null).ConfigureAwait(false);
					break;

				default:
					await SendReplyAsync(Socks5Reply.CommandNotSupported, null).ConfigureAwait(false);
					break;
			}
		}

		/// <summary>
		/// Starts the pump by calling <see cref="SocksClientPumpAsync"/>
		/// twice => in both direction simultaneously.
		/// </summary>
		private Task StartSocksProxyingAsync(ITransmissionChannel host)
		{
			// The returned task completes only when both directions have reached end of stream.
			// Each pump shuts down its own writer, so a close on one side reaches the other side
			// while the opposite direction keeps running.
			return TaskHelper.WhenAll(new Task[] { SocksClientPumpAsync(clientChannel, host, MaxBufferSize, true), SocksClientPumpAsync(host, clientChannel, MaxBufferSize, false) });
		}

		/// <summary>
		/// Reads data from reader and writes it to writer, until the reader's
		/// connection gets closed; then shuts the writer down.
		/// </summary>
		async Task SocksClientPumpAsync(ITransmissionChannel reader, ITransmissionChannel writer, int bufferSize, bool firstTime)
		{
			// The segment goes back to the shared pool when the using block ends, which happens
			// before the writer is shut down.
			using (var lease = BufferPoolExtensions.RentSegment(BufferPool<byte>.Shared, bufferSize))
			{
				ArraySegment<byte> inBuffer = lease.Value;

				while (true)
				{
					// A zero count is treated as end of stream and ends this direction.
					int n = await reader.ReceiveAsync(inBuffer).ConfigureAwait(false);
					if (n == 0)
						break;

					// Only the n bytes just received are forwarded. The send is awaited before the
					// next receive because the next receive reuses the same segment.
					await ChannelExtensions.SendAsync(writer, new ArrayView<byte>(inBuffer.Array, inBuffer.Offset, n)).ConfigureAwait(false);
				}
			}

			await writer.ShutdownAsync().ConfigureAwait(false);
		}

		#region Socks commands

		private static byte[] EndPointToSocks5(EndPoint endpoint, out SocksAddressType addressType, out ushort port)
		{
			if (endpoint == null)
			{
				addressType = SocksAddressType.IPv4;
				port = 0;
				return IPAddress.Any.GetAddressBytes();
			}

			var ipEndPoint = endpoint as IPEndPoint;
			if (ipEndPoint != null)
			{
				var result = ipEndPoint.Address.GetAddressBytes();
				// GetAddressBytes returns 4 bytes for IPv4 and 16 for IPv6, so the array length
				// alone selects the type.
				addressType = result.Length == 4 ? SocksAddressType.IPv4 : SocksAddressType.IPv6;
				port = (ushort)ipEndPoint.Port;
				return result;
			}

			var dnsEndPoint = endpoint as DnsEndPoint;
			if (dnsEndPoint != null)
			{
				var result = new byte[1 + dnsEndPoint.Host.Length];
				result[0] = (byte)dnsEndPoint.Host.Length;
				Encoding.ASCII.GetBytes(dnsEndPoint.Host, 0, dnsEndPoint.Host.Length, result, 1);

				addressType = SocksAddressType.DomainName;
				port = (ushort)dnsEndPoint.Port;
				return result;
			}

			// Any other EndPoint subtype is rejected with an exception.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Bind sends two success replies. The first carries the address the peer should connect
		/// to, and the second, sent after a peer connects, carries that peer's remote endpoint. The
		/// handler is synchronous and receives the session token, so Cancel can abort it.
		/// </summary>
		private async Task BindTcpIpAsync(EndPoint requestedEndpoint)
		{
			SocksBinding binding = null;

			var bindHandler = config.BindHandler;
			if (bindHandler != null)
				binding = bindHandler(requestedEndpoint, cts.Token);

			if (binding == null)
			{
				await SendReplyAsync(Socks5Reply.GeneralFailure, null).ConfigureAwait(false);
				return;
			}

			// The first reply waits for the listening endpoint so that the client learns where the
			// peer must connect.
			EndPoint listeningEndpoint = await binding.ListeningEndPoint.ConfigureAwait(false);
			await SendReplyAsync(Socks5Reply.Succeeded, listeningEndpoint).ConfigureAwait(false);

			LogHelper.Write(log, LogLevel.Info, LogSource, "SOCKS5 Bind on session #{0}: (client) {1} <==> {2} (proxy) {3} <==> (waiting for connection).",
				new object[]
				{
					SessionID,
					clientSocket == null ? "-" : (object)clientSocket.RemoteEndPoint,
					clientSocket == null ? "-" : (object)clientSocket.LocalEndPoint,
					listeningEndpoint
				});

			// Storing the accepted channel in hostChannel lets Cancel close it, including while
			// proxying is in progress.
			SocksConnection accepted = await binding.Connection.ConfigureAwait(false);
			hostChannel = accepted.Channel;

			await SendReplyAsync(Socks5Reply.Succeeded, accepted.RemoteEndPoint).ConfigureAwait(false);

			await StartSocksProxyingAsync(accepted.Channel).ConfigureAwait(false);

			// Both directions have ended at this point, so all channels are closed.
			Cancel();
		}

		private async Task ConnectTcpIpAsync(EndPoint clientSelectedEndpoint)
		{
			var connectionHandler = config.ConnectHandler;
			SocksConnection connection = null;

			// With no handler configured, the connection stays null and the client gets
			// GeneralFailure.
			if (connectionHandler != null)
				connection = await connectionHandler(clientSelectedEndpoint).ConfigureAwait(false);

			if (connection == null)
			{
				await SendReplyAsync(Socks5Reply.GeneralFailure, null).ConfigureAwait(false);
				return;
			}

			ClientEndpoint = clientSelectedEndpoint;
			ClientActualEndpoint = connection.LocalEndPoint;
			// hostChannel is assigned before the reply is sent so that a concurrent Cancel also
			// closes the target connection.
			hostChannel = connection.Channel;

			await SendReplyAsync(Socks5Reply.Succeeded, connection.LocalEndPoint).ConfigureAwait(false);

			LogHelper.Write(log, LogLevel.Info, LogSource, "SOCKS5 Connect on session #{0}: (client) {1} <==> {2} (proxy) {3} <==> {4} (target).",
				new object[]
				{
					SessionID,
					clientSocket == null ? "-" : (object)clientSocket.RemoteEndPoint,
					clientSocket == null ? "-" : (object)clientSocket.LocalEndPoint,
					connection.LocalEndPoint == null ? "-" : (object)connection.LocalEndPoint,
					clientSelectedEndpoint
				});

			await StartSocksProxyingAsync(connection.Channel).ConfigureAwait(false);

			Cancel();
		}

		/// <summary>
		/// Reads the client greeting and replies with the selected authentication method.
		/// </summary>
		private async Task<Socks5AuthMethod> ReadGreetingAsync(BufferedChannelReader reader, ISendChannel channel)
		{
			// The greeting begins with two bytes, the version and the method count.
			await reader.FillAsync(2).ConfigureAwait(false);
			reader.Expect(SocksProtocolVersion, SocksProtocolVersionErrorMessage);

			// A method count of zero is rejected through the IsNonZero predicate.
			byte methodCount = reader.ReadByte(IsNonZero, "At least one SOCKS5 method is expected.");
			await reader.FillAsync(methodCount).ConfigureAwait(false);

			Socks5AuthMethod selectedMethod = Socks5AuthMethod.NoAcceptableMethods;
			// The methods are peeked, not consumed, and all of them are skipped afterwards
			// whichever one matched. The first acceptable method in the client's order wins: only
			// UsernamePassword when an authenticator is configured, and only NoAuthentication
			// otherwise. For example, an offer of NoAuthentication followed by UsernamePassword,
			// with an authenticator set, selects UsernamePassword.
			foreach (byte value in reader.Buffer.Peek(methodCount))
			{
				var method = (Socks5AuthMethod)value;
				if ((config.Authenticator == null && method == Socks5AuthMethod.NoAuthentication)
					|| (config.Authenticator != null && method == Socks5AuthMethod.UsernamePassword))
				{
					selectedMethod = method;
					break;
				}
			}

			reader.Buffer.Skip(methodCount);

			// The reply is sent even when no method matched; in that case it carries
			// NoAcceptableMethods.
			await SendPairAsync(channel, SocksProtocolVersion, (byte)selectedMethod).ConfigureAwait(false);

			return selectedMethod;
		}

		/// <summary>
		/// Reads the client request. Returns null if the address type is not supported (the client has been notified).
		/// </summary>
		private async Task<SocksRequest> ReadRequestAsync(BufferedChannelReader reader)
		{
			// The four fixed bytes are the version, the command, a reserved zero byte and the
			// address type.
			await reader.FillAsync(4).ConfigureAwait(false);
			reader.Expect(SocksProtocolVersion, SocksProtocolVersionErrorMessage);
			SocksCommand command = reader.ReadEnum<SocksCommand>();
			reader.Expect(0, null);
			SocksAddressType addressType = reader.ReadEnum<SocksAddressType>();

			EndPoint endPoint;
			switch (addressType)
			{
				case SocksAddressType.IPv4:
					// 6 bytes: 4 address bytes plus a 2-byte port.
					await reader.FillAsync(6).ConfigureAwait(false);
					byte[] ipv4Address = reader.ReadBytes(4);
					ushort ipv4Port = reader.ReadUInt16();
					endPoint = new IPEndPoint(new IPAddress(ipv4Address), ipv4Port);
					break;

				case SocksAddressType.IPv6:
					// 18 bytes: 16 address bytes plus a 2-byte port.
					await reader.FillAsync(18).ConfigureAwait(false);
					byte[] ipv6Address = reader.ReadBytes(16);
					ushort ipv6Port = reader.ReadUInt16();
					endPoint = new IPEndPoint(new IPAddress(ipv6Address), ipv6Port);
					break;

				case SocksAddressType.DomainName:
					byte hostLength = await reader.ReadByteAsync().ConfigureAwait(false);
					// The host bytes are followed by the 2-byte port, so both are buffered
					// together.
					await reader.FillAsync(hostLength + 2).ConfigureAwait(false);
					string host = reader.Read(hostLength, data => Encoding.ASCII.GetString(data.Array, data.Offset, hostLength));
					ushort hostPort = reader.ReadUInt16();
					endPoint = new DnsEndPoint(host, hostPort);
					break;

				default:
					await SendReplyAsync(Socks5Reply.AddressTypeNotSupported, null).ConfigureAwait(false);
					return null;
			}

			var request = new SocksRequest();
			request.Command = command;
			request.EndPoint = endPoint;
			return request;
		}

		#endregion

		/// <summary>
		/// Atomically clears the field and disposes its former value (errors are logged).
		/// </summary>
		private void DisposeField<T>(ref T field, string name) where T : class
		{
			// The exchange ensures that only one of several concurrent callers receives the old
			// value and disposes it. Values that are not IDisposable are just cleared.
			var disposable = Interlocked.Exchange(ref field, null) as IDisposable;
			if (disposable != null)
			{
				try
				{
					disposable.Dispose();
				}
				catch (Exception ex)
				{
					// The error is logged rather than rethrown, so Cancel still goes on to dispose
					// the remaining fields.
					LogHelper.Write(log, LogLevel.Error, LogSource, "Unexpected error while disposing {0}: {1}", new object[] { name, ex });
				}
			}
		}

		/// <summary>
		/// Sends a SOCKS5 reply to the client.
		/// </summary>
		private async Task SendReplyAsync(Socks5Reply reply, EndPoint endpoint)
		{
			SocksAddressType addressType;
			ushort port;
			byte[] address = EndPointToSocks5(endpoint, out addressType, out port);
			// The reply is 4 header bytes (version, reply, reserved, type), then the address, then
			// a 2-byte port, giving 10 bytes for IPv4 and 22 for IPv6.
			int length = 6 + address.Length;
			// The rented array may be longer than requested, so only the first length bytes are
			// sent.
			byte[] packet = BufferPool<byte>.Shared.Rent(length);

			try
			{
				packet[0] = SocksProtocolVersion;
				packet[1] = (byte)reply;
				packet[2] = 0;
				packet[3] = (byte)addressType;
				Array.Copy(address, 0, packet, 4, address.Length);
				ByteOrder.WriteUInt16(packet, 4 + address.Length, port);

				await ChannelExtensions.SendAsync(clientChannel, new ArrayView<byte>(packet, 0, length)).ConfigureAwait(false);
			}
			finally
			{
				BufferPool<byte>.Shared.Return(packet, false);
			}
		}

		/// <summary>
		/// Performs the username/password authentication.
		/// </summary>
		private async Task<bool> AuthenticateAsync(BufferedChannelReader reader, ISendChannel channel, SocksAuthenticator authenticator)
		{
			// The sub-negotiation begins with its own version byte, followed by the username
			// length.
			await reader.FillAsync(2).ConfigureAwait(false);
			reader.Expect(AuthenticationVersion, null);

			byte userLength = reader.ReadByte();
			// The extra byte covers the password-length byte that follows the username.
			await reader.FillAsync(userLength + 1).ConfigureAwait(false);
			string user = reader.Read(userLength, data => Encoding.ASCII.GetString(data.Array, data.Offset, userLength));

			byte passwordLength = reader.ReadByte();
			string password = await reader.ReadAsync(passwordLength, data => Encoding.ASCII.GetString(data.Array, data.Offset, passwordLength)).ConfigureAwait(false);

			bool authenticated = await authenticator(user, password).ConfigureAwait(false);
			// A rejection is reported with the GeneralFailure value as its status byte.
			Socks5Reply status = authenticated ? Socks5Reply.Succeeded : Socks5Reply.GeneralFailure;

			await SendPairAsync(channel, AuthenticationVersion, (byte)status).ConfigureAwait(false);

			return authenticated;
		}

		/// <summary>
		/// Sends a two-byte message.
		/// </summary>
		private static async Task SendPairAsync(ISendChannel channel, byte first, byte second)
		{
			byte[] packet = BufferPool<byte>.Shared.Rent(2);
			packet[0] = first;
			packet[1] = second;

			try
			{
				await ChannelExtensions.SendAsync(channel, new ArrayView<byte>(packet, 0, 2)).ConfigureAwait(false);
			}
			finally
			{
				BufferPool<byte>.Shared.Return(packet, false);
			}
		}

		/// <summary>
		/// Used as the validation predicate for the greeting's method count.
		/// </summary>
		private static bool IsNonZero(byte value)
		{
			return value != 0;
		}

		/// <summary>
		/// Carries the parsed command and endpoint from ReadRequestAsync back to ProcessAsync.
		/// </summary>
		class SocksRequest
		{
			public SocksCommand Command;
			public EndPoint EndPoint;
		}
	}
}
