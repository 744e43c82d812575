/*
 * Runs one SOCKS5 client session from start to finish. It agrees on an authentication method,
 * optionally checks a username and password, and reads one request. A CONNECT, or a BIND when
 * allowed, goes to a handler supplied by the server; the session then sends the protocol reply and
 * pumps bytes both ways until both directions reach end of stream. Every read goes through a
 * single buffered reader over the client channel, so the greeting, authentication and request
 * steps must run in that order. Close cancels the shared token and disposes each owned channel
 * exactly once, however often it is called.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using SocksCommand = global::cwyxj.SocksCommand;

#nullable enable

namespace Rebex.Net.Servers.Socks
{
    /// <summary>
    /// A single proxy session with a client. It reads a command from the client
    /// and initializes a connection to the proxied host based on the command type.
    /// When connection to the host is established, data is proxied in both directions.
    /// </summary>
    internal class SocksSession : IDisposable
    {
        /// <summary>
        /// Size of the pooled buffer leased separately for each copy direction, 64 KiB.
        /// </summary>
        private const int DefaultBufferSize = 65536;
        /// <summary>
        /// Checked as the first byte of the greeting and of the request, and written as the first
        /// byte of every method and command reply.
        /// </summary>
        private const byte SocksVersion = 5;
        /// <summary>
        /// Version byte of the username/password subnegotiation defined in RFC 1929, both expected
        /// from the client and echoed in the status reply.
        /// </summary>
        private const byte AuthenticationVersion = 1;
        private const string UnexpectedVersionMessage = "Expected SOCKS protocol version.";

        /// <summary>
        /// Shared by every session; Interlocked.Increment in the constructor gives each session a
        /// distinct id, the first being 1.
        /// </summary>
        private static int s_lastSessionId;

        /// <summary>
        /// Cancelled by Close; its token is passed to the bind handler, so a pending BIND can
        /// observe the session ending.
        /// </summary>
        private readonly CancellationTokenSource m_cancellationTokenSource;
        /// <summary>
        /// Carries every protocol read and reply as well as the client side of the proxy; Close
        /// swaps it to null when disposing it.
        /// </summary>
        private ISocksChannel m_channel;
        /// <summary>
        /// Set only by the socket constructor; it lets Close dispose the socket and lets the log
        /// messages show its endpoints, or "-" when absent.
        /// </summary>
        private Socket? m_socket;
        /// <summary>
        /// Assigned once CONNECT or BIND produces a host channel, so Close can dispose it together
        /// with the client side.
        /// </summary>
        private ISocksChannel? m_hostChannel;
        /// <summary>
        /// The core supplies the connect and bind handlers, the optional credentials checker, the
        /// AllowBind switch and the log; the creator is used only for its ServerId in the log.
        /// </summary>
        private readonly SocksServerCore m_server;
        private readonly SocksServer m_creator;
        private readonly ILogWriter m_log;

        internal int SessionId { get; private set; }

        /// <summary>
        /// Wraps the socket in a network stream channel via the other constructor, then keeps the
        /// socket so Close also disposes it.
        /// </summary>
        public SocksSession(Socket socket, SocksServer server)
            : this(new SocksNetworkStreamChannel(socket), server)
        {
            if (socket == null)
                throw new ArgumentNullException();

            m_socket = socket;
        }

        public SocksSession(ISocksChannel clientChannel, SocksServer server)
        {
            if (clientChannel == null)
                throw new ArgumentNullException(nameof(clientChannel));
            if (server == null)
                throw new ArgumentNullException(nameof(server));

            m_channel = clientChannel;
            m_cancellationTokenSource = new CancellationTokenSource();

            m_server = server.Server;
            m_creator = server;
            // Atomic increment keeps ids unique even when sessions are created on several threads
            // at once.
            this.SessionId = Interlocked.Increment(ref s_lastSessionId);
            m_log = this.m_server.Log.CreateLogWriter(typeof(SocksSession), this.SessionId);
            m_log.Write(LogLevel.Info, "SocksServer", "Creating SOCKS5 session #{0} (server #{1}).",
                this.SessionId, this.m_creator.ServerId);
        }

        /// <summary>
        /// Set only after a successful CONNECT, to the requested target; the local property gets
        /// the endpoint reported by the connect handler. BIND leaves both null.
        /// </summary>
        public EndPoint? ControlConnectionRemoteEndPoint { get; private set; }

        public EndPoint? ControlConnectionLocalEndPoint { get; private set; }

        /// <summary>
        /// Cancels first so a waiting bind operation can stop, then disposes the client channel,
        /// socket and host channel; since TryDispose nulls each field, a second call (for example
        /// Dispose after a handler's own Close) finds nothing left to dispose.
        /// </summary>
        public void Close()
        {
            var cancellationTokenSource = this.m_cancellationTokenSource;
            cancellationTokenSource.Cancel();

            TryDispose(ref m_channel, "client channel");
            TryDispose(ref m_socket, "client socket");

            TryDispose(ref m_hostChannel, "host channel");
        }

        public void Dispose()
        {
            Close();
            // Logged after Close, so the end message appears even when the handlers have already
            // closed the session.
            m_log.Write(LogLevel.Info, "SocksServer", "SOCKS5 session #{0} ended.", this.SessionId);
        }

        /// <summary>
        /// The method-selection reply has already been sent when this returns early on any method
        /// other than no-auth or username/password. The checker is non-null here because
        /// negotiation picks username/password only when a checker exists.
        /// </summary>
        public async Task RunAsync()
        {
            var buffer = new BufferQueue<byte>(1024);
            var reader = new SocksReader(buffer, m_channel);

            var method = await NegotiateMethodAsync(reader, m_channel).ConfigureAwait(false);
            if (method != SocksAuthenticationMethod.NoAuthentication)
            {
                if (method != SocksAuthenticationMethod.UsernamePassword)
                    return;

                var authSucceeded = await AuthenticateAsync(reader, m_channel, m_server.AuthenticationChecker!).ConfigureAwait(false);
                if (!authSucceeded)
                    return;
            }

            var request = await ReadRequestAsync(reader).ConfigureAwait(false);
            if (request == null)
                return;

            // Any command other than CONNECT, or BIND while AllowBind is false, falls through to
            // the CommandNotSupported reply.
            switch (request.Command)
            {
                case SocksCommand.Connect:
                    await HandleConnectAsync(request.EndPoint).ConfigureAwait(false);
                    return;

                case SocksCommand.Bind:
                    if (m_server.AllowBind)
                    {
                        await HandleBindAsync(request.EndPoint).ConfigureAwait(false);
                        return;
                    }
                    break;
            }

            await SendReplyAsync(SocksReply.CommandNotSupported, null).ConfigureAwait(false);
        }

        /// <summary>
        /// Both pumps run concurrently and the task ends only when both sources have ended; each
        /// pump shuts down its target on end of stream, so a half-close passes through while the
        /// other direction keeps flowing.
        /// </summary>
        Task RunProxyAsync(ISocksChannel hostChannel)
        {
            return Task.WhenAll(
                CopyAsync(m_channel, hostChannel, DefaultBufferSize, isClient: true),
                CopyAsync(hostChannel, m_channel, DefaultBufferSize, isClient: false));
        }

        async Task CopyAsync(ISocksChannel source, ISocksChannel target, int bufferSize, bool isClient)
        {
            using (var lease = BufferPool<byte>.Shared.Lease(bufferSize))
            {
                var buffer = lease.Value;
                for (;;)
                {
                    int count = await source.ReceiveAsync(buffer).ConfigureAwait(false);
                    // A zero-byte receive marks the end of the source stream.
                    if (count == 0)
                        break;

                    // Only the count just received is forwarded, since the leased buffer can hold
                    // stale bytes past it.
                    await target.WriteAsync(new ArrayView<byte>(buffer.Array, 0, count)).ConfigureAwait(false);
                }
            }

            // Shutting down the target tells its peer that no more data will come from this
            // direction.
            await target.ShutdownAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// the bind address of the proxy used in reply from CONNECT and BIND.
        /// </summary>
        static byte[] GetBindBytes(
            EndPoint? hostEP, out BindAddressType addressType,
            out ushort port)
        {
            switch (hostEP)
            {
                case null:
                    addressType = BindAddressType.IPv4;
                    port = 0;
                    return IPAddress.Any.GetAddressBytes();

                case IPEndPoint ipEp:
                    byte[] bytes = ipEp.Address.GetAddressBytes();
                    addressType = (bytes.Length == 4) ? BindAddressType.IPv4 : BindAddressType.IPv6;
                    port = (ushort)ipEp.Port;
                    return bytes;

                case DnsEndPoint hostEp:
                    byte[] hostBytes = new byte[1 + hostEp.Host.Length];
                    hostBytes[0] = (byte)hostEp.Host.Length;
                    Encoding.ASCII.GetBytes(hostEp.Host, 0, hostEp.Host.Length, hostBytes, 1);
                    addressType = BindAddressType.FQDN;
                    port = (ushort)hostEp.Port;
                    return hostBytes;

                default:
                    // Endpoint types other than IP and DNS cannot be encoded in a reply.
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// A SOCKS5 BIND sends two replies: the first gives the listening endpoint, the second the
        /// remote endpoint of the incoming connection. A missing handler, or a null operation from
        /// it, yields a Failure reply instead.
        /// </summary>
        async Task HandleBindAsync(EndPoint hostEP)
        {
            SocksBindOperation? bindOperation = null;
            var bindHandler = this.m_server.BindHandler;
            if (bindHandler != null)
                bindOperation = bindHandler(hostEP, m_cancellationTokenSource.Token);

            if (bindOperation == null)
            {
                await SendReplyAsync(SocksReply.Failure, null).ConfigureAwait(false);
                return;
            }

            // Waits until the handler has chosen the endpoint it listens on, so the client can
            // pass it on to the peer.
            var boundEndPoint = await bindOperation.BoundEndPoint.ConfigureAwait(false);
            await SendReplyAsync(SocksReply.Success, boundEndPoint).ConfigureAwait(false);
            this.m_log.Write(LogLevel.Info, "SocksServer",
                "SOCKS5 Bind on session #{0}: " +
                "(client) {1} <==> {2} (proxy) {3} <==> (waiting for connection).",
                this.SessionId,
                this.m_socket != null ? (object?)this.m_socket.RemoteEndPoint : "-",
                this.m_socket != null ? (object?)this.m_socket.LocalEndPoint : "-",
                boundEndPoint);

            var connection = await bindOperation.Connection.ConfigureAwait(false);
            // Stored before the second reply so that Close disposes the channel even if that write
            // fails.
            m_hostChannel = connection.Channel;
            await SendReplyAsync(SocksReply.Success, connection.RemoteEndPoint).ConfigureAwait(false);

            await RunProxyAsync(connection.Channel).ConfigureAwait(false);

            // Reached only after both directions have ended.
            Close();
        }

        /// <summary>
        /// The connect handler resolves and connects to the target; if no handler is set or it
        /// returns null, the client gets a Failure reply with an empty IPv4 address.
        /// </summary>
        async Task HandleConnectAsync(EndPoint hostEP)
        {
            var connectHandler = this.m_server.ConnectHandler;
            SocksConnectResult? connectResult = null;
            if (connectHandler != null)
                connectResult = await connectHandler(hostEP).ConfigureAwait(false);

            if (connectResult == null)
            {
                await SendReplyAsync(SocksReply.Failure, null).ConfigureAwait(false);
                return;
            }

            // Recorded before the success reply so that these properties already describe the
            // connection once the client can send data.
            ControlConnectionRemoteEndPoint = hostEP;
            ControlConnectionLocalEndPoint = connectResult.BoundEndPoint;
            m_hostChannel = connectResult.Channel;

            await SendReplyAsync(SocksReply.Success, connectResult.BoundEndPoint).ConfigureAwait(false);
            this.m_log.Write(LogLevel.Info, "SocksServer",
                "SOCKS5 Connect on session #{0}: " +
                "(client) {1} <==> {2} (proxy) {3} <==> {4} (target).",
                 this.SessionId,
                 this.m_socket != null ? (object?)this.m_socket.RemoteEndPoint : "-",
                 this.m_socket != null ? (object?)this.m_socket.LocalEndPoint : "-",
                 (object?)connectResult.BoundEndPoint ?? "-",
                 hostEP);

            // if everything is OK, application proxies communication between
            // its client and the host

            await RunProxyAsync(connectResult.Channel).ConfigureAwait(false);

            // Runs after both copy directions finish, releasing both channels.
            Close();
        }

        /// <summary>
        /// Reads the greeting (version, a nonzero method count, then the methods) and picks the
        /// first offered method matching the server: no-auth when no checker is configured,
        /// username/password when one is. If a client offers both and a checker is set, the loop
        /// skips no-auth and picks username/password; with no match, NoAcceptableMethod is sent.
        /// </summary>
        async Task<SocksAuthenticationMethod> NegotiateMethodAsync(SocksReader reader, ISocksWriter writer)
        {
            await reader.FillAsync(2).ConfigureAwait(false);
            reader.ExpectByte(SocksVersion, UnexpectedVersionMessage);

            byte methodCount = reader.ReadByte(value => value != 0, "At least one SOCKS5 method is expected.");
            await reader.FillAsync(methodCount).ConfigureAwait(false);

            var method = SocksAuthenticationMethod.NoAcceptableMethod;
            // Peek leaves the list in the buffer so the loop can break early; the Skip below then
            // consumes all of it.
            foreach (byte value in reader.Buffer.Peek(methodCount))
            {
                var param = (SocksAuthenticationMethod)value;
                if (m_server.AuthenticationChecker == null && SocksAuthenticationMethod.NoAuthentication == param ||
                    m_server.AuthenticationChecker != null && SocksAuthenticationMethod.UsernamePassword == param)
                {
                    method = param;
                    break;
                }
            }
            reader.Buffer.Skip(methodCount);

            await WriteBytesAsync(writer, SocksVersion, (byte)method).ConfigureAwait(false);
            return method;
        }

        async Task<bool> AuthenticateAsync(SocksReader reader, ISocksWriter writer, SocksCredentialsValidator validator)
        {
            // Sub-request layout: version, username length, username, password length, password.
            await reader.FillAsync(2).ConfigureAwait(false);
            reader.ExpectByte(AuthenticationVersion, null);

            byte usernameByteCount = reader.ReadByte();
            // Buffers the username plus the password length byte, so the next synchronous ReadByte
            // cannot run short; for a 3-byte username this fills 4 bytes.
            await reader.FillAsync(usernameByteCount + 1).ConfigureAwait(false);
            var username = reader.Read(usernameByteCount, segment => Encoding.ASCII.GetString(segment.Array, segment.Offset, usernameByteCount));

            byte passwordBytesCount = reader.ReadByte();
            var password = await reader.ReadAsync(passwordBytesCount, segment => Encoding.ASCII.GetString(segment.Array, segment.Offset, passwordBytesCount)).ConfigureAwait(false);

            // The client receives the status byte either way; RunAsync stops the session when
            // validation fails.
            var succeeded = await validator(username, password).ConfigureAwait(false);
            var status = succeeded ? SocksReply.Success : SocksReply.Failure;
            await WriteBytesAsync(writer, AuthenticationVersion, (byte)status).ConfigureAwait(false);

            return succeeded;
        }

        async Task<Request?> ReadRequestAsync(SocksReader reader)
        {
            // Covers version, command, reserved byte and address type, which are read
            // synchronously below.
            await reader.FillAsync(4).ConfigureAwait(false);
            reader.ExpectByte(SocksVersion, UnexpectedVersionMessage);
            var command = reader.ReadEnum<SocksCommand>();
            // The reserved byte must be zero.
            reader.ExpectByte(0, null);
            var addressType = reader.ReadEnum<BindAddressType>();

            EndPoint hostEP;
            switch (addressType)
            {
                case BindAddressType.IPv4:
                    // Four address bytes plus a two-byte port.
                    await reader.FillAsync(6).ConfigureAwait(false);
                    byte[] addressBytes = reader.ReadBytes(4);
                    var port = reader.ReadUInt16();

                    hostEP = new IPEndPoint(new IPAddress(addressBytes), port);
                    break;

                case BindAddressType.IPv6:
                    // Sixteen address bytes plus a two-byte port.
                    await reader.FillAsync(18).ConfigureAwait(false);
                    addressBytes = reader.ReadBytes(16);
                    port = reader.ReadUInt16();

                    hostEP = new IPEndPoint(new IPAddress(addressBytes), port);
                    break;

                case BindAddressType.FQDN:
                    byte targetNameLength = await reader.ReadByteAsync().ConfigureAwait(false);
                    // The name length is known only after its own byte, so the name and the two
                    // port bytes are filled in a second step.
                    await reader.FillAsync(targetNameLength + 2).ConfigureAwait(false);

                    var name = reader.Read(targetNameLength, segment => Encoding.ASCII.GetString(segment.Array, segment.Offset, targetNameLength));
                    var hostPort = reader.ReadUInt16();

                    hostEP = new DnsEndPoint(name, hostPort);
                    break;

                default:
                    // An unrecognized address type is answered here; returning null makes RunAsync
                    // stop without a further reply.
                    await SendReplyAsync(SocksReply.AddressTypeNotSupported, null).ConfigureAwait(false);
                    return null;
            }

            return new Request { Command = command, EndPoint = hostEP };
        }

        void TryDispose<T>(ref T? target, string name) where T : class
        {
            // Exchange lets only one caller obtain the object, so concurrent or repeated Close
            // calls dispose it once; values that are not IDisposable are just cleared.
            var obj = Interlocked.Exchange(ref target, null) as IDisposable;
            if (obj == null)
                return;

            try
            {
                obj.Dispose();
            }
            catch (Exception e)
            {
                // Errors are logged rather than rethrown so that Close still disposes the
                // remaining fields.
                this.m_log.Write(LogLevel.Error, "SocksServer", "Unexpected error while disposing {0}: {1}", name, e);
            }
        }

        /// <summary>
        /// Reply layout is version, reply code, reserved zero, address type, address, port; an IPv4
        /// address gives 6 + 4 = 10 bytes. The rented array can be longer, so only totalLength
        /// bytes are written.
        /// </summary>
        async Task SendReplyAsync(SocksReply reply, EndPoint? endPoint)
        {
            byte[] hostBytes = GetBindBytes(endPoint, out BindAddressType addressType, out ushort port);
            var totalLength = 6 + hostBytes.Length;

            byte[] bytes = BufferPool<byte>.Shared.Rent(totalLength);
            try
            {
                bytes[0] = SocksVersion;
                bytes[1] = (byte)reply;
                bytes[2] = 0;
                bytes[3] = (byte)addressType;

                Array.Copy(hostBytes, 0, bytes, 4, hostBytes.Length);
                // The port goes directly after the variable-length address.
                Helper.ShortToBytes(bytes, 4 + hostBytes.Length, port);

                await m_channel.WriteAsync(new ArrayView<byte>(bytes, 0, totalLength)).ConfigureAwait(false);
            }
            finally
            {
                BufferPool<byte>.Shared.Return(bytes, false);
            }
        }

        /// <summary>
        /// Used for the two-byte method selection and authentication status replies.
        /// </summary>
        static async Task WriteBytesAsync(ISocksWriter writer, byte first, byte second)
        {
            byte[] bytes = BufferPool<byte>.Shared.Rent(2);
            bytes[0] = first;
            bytes[1] = second;
            try
            {
                await writer.WriteAsync(new ArrayView<byte>(bytes, 0, 2)).ConfigureAwait(false);
            }
            finally
            {
                BufferPool<byte>.Shared.Return(bytes, false);
            }
        }

        /// <summary>
        /// Parsed request: the command, plus the target endpoint that ReadRequestAsync always
        /// assigns before returning an instance.
        /// </summary>
        private class Request
        {
            public SocksCommand Command;
            public EndPoint EndPoint = null!;
        }
    }
}
