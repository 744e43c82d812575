/*
 * Runs one SOCKS5 server session with a single client: it negotiates a method, optionally checks a
 * user name and password, reads one request, obtains a host channel for it and then copies bytes
 * both ways. ydgvd drives these steps in order and passes one xpgtk reader through all of them, so
 * each step parses from where the previous one stopped. Connect and Bind get their host channel
 * from callbacks in the server's frwzd settings, send SOCKS replies to the client, relay, and then
 * call mwhxf. mwhxf cancels the session token and disposes the channels; Dispose calls it and logs
 * that the session ended.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Threading;
using System.Text;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace lagni
{
    // Represents a SOCKS5 server session with a client.
    internal class jqfdy : IDisposable
    {
        #region constants


        /// <summary>
        /// Size of the pooled buffer rented separately for each relay direction.
        /// </summary>
        private const int RelayBufferSize = 65536;
        private const byte SocksVersion = 5;
        /// <summary>
        /// Version byte for the user name and password sub-negotiation, used both when reading it
        /// and when replying to it.
        /// </summary>
        private const byte AuthVersion = 1;

        #endregion

        #region fields
        private const string VersionError = "Expected SOCKS protocol version.";
        /// <summary>
        /// Shared by every session in the process, so session numbers stay distinct across servers.
        /// </summary>
        private static int sessionCount;

        private readonly CancellationTokenSource cancellation;
        private xvjbg clientChannel;
        private Socket clientSocket;
        private xvjbg hostChannel;
        private readonly frwzd settings;
        private readonly gtnuk server;
        private readonly mldsi logger;
        private int sessionId;
        private EndPoint targetEndPoint;
        private EndPoint proxyEndPoint;

        #endregion

        #region properties

        internal int ekvms
        {
            get { return sessionId; }

            private set { sessionId = value; }
        }

        /// <summary>
        /// Keeps the raw socket so the log lines can show its endpoints and mwhxf can dispose it
        /// together with the wrapping channel.
        /// </summary>
        public jqfdy(Socket socket, gtnuk server)
            : this(new zoxlp(socket), server)
        {
            if (socket == null)
                throw new ArgumentNullException();

            clientSocket = socket;
        }

        public jqfdy(xvjbg clientChannel, gtnuk server)
        {
            if (clientChannel == null)
                throw new ArgumentNullException("clientChannel");
            if (server == null)
                throw new ArgumentNullException("server");

            this.clientChannel = clientChannel;
            cancellation = new CancellationTokenSource();
            settings = server.smsvy;
            this.server = server;
            // Interlocked.Increment gives concurrent constructors distinct numbers; the first
            // session gets 1.
            ekvms = Interlocked.Increment(ref sessionCount);
            logger = server.smsvy.gjqmk.elbkv(typeof(jqfdy), ekvms);
            dahha.idnxd(logger, LogLevel.Info,
                "SocksServer",
                "Creating SOCKS5 session #{0} (server #{1}).",
                ekvms, this.server.tcjnp);
        }


        /// <summary>
        /// The endpoint the client asked to reach. Only ConnectAsync sets it, so it stays null
        /// after a Bind.
        /// </summary>
        public EndPoint yyjyo
        {
            get { return targetEndPoint; }

            private set { targetEndPoint = value; }
        }


        /// <summary>
        /// The endpoint reported by the outbound connection. The log shows it on the proxy side
        /// next to the target, and the success reply sends it to the client.
        /// </summary>
        public EndPoint inwwm
        {
            get { return proxyEndPoint; }

            private set { proxyEndPoint = value; }
        }

        #endregion


        #region methods

        /// <summary>
        /// Safe to call more than once, for example after a relay and again from Dispose, because
        /// DisposeField clears each field before disposing it.
        /// </summary>
        public void mwhxf()
        {
            cancellation.Cancel();

            DisposeField<xvjbg>(ref clientChannel, "client channel");
            DisposeField<Socket>(ref clientSocket, "client socket");
            DisposeField<xvjbg>(ref hostChannel, "host channel");
        }

        public void Dispose()
        {
            mwhxf();

            dahha.wijya(logger, LogLevel.Info,
                "SocksServer",
                "SOCKS5 session #{0} ended.",
                ekvms);
        }

        /// <summary>
        /// A method of 0 needs no authentication. Any other method except tvotb.wytdb ends the
        /// session at once, and that includes the dyhym fallback sent when no offer matched. After
        /// a wytdb choice, a failed check ends the session before any request is read.
        /// </summary>
        public async Task ydgvd()
        {
            var buffer = new pwogj<byte>(1024);
            var reader = new xpgtk(buffer, clientChannel);

            var method = await ltlue.aratg(NegotiateMethodAsync(reader, clientChannel), false);
            if (method != 0)
            {
                if (method != tvotb.wytdb)
                    return;

                if (!await ltlue.aratg(AuthenticateAsync(reader, clientChannel, settings.vbpyn), false))
                    return;
            }

            var request = await ltlue.aratg(ReadRequestAsync(reader), false);
            if (request == null)
                return;

            // An unsupported command, or a Bind while settings.xycyw is off, gets the lhtwe reply
            // and nothing more.
            switch (request.Command)
            {
                case mbwga.ovyaa:
                    await ltlue.qmzbh(ConnectAsync(request.EndPoint), false);
                    break;
                case mbwga.tndfx:
                    if (settings.xycyw)
                        await ltlue.qmzbh(BindAsync(request.EndPoint), false);
                    else
                        await ltlue.qmzbh(SendReplyAsync(zllxd.lhtwe, null), false);
                    break;
                default:
                    await ltlue.qmzbh(SendReplyAsync(zllxd.lhtwe, null), false);
                    break;
            }
        }


        /// <summary>
        /// Both directions run at once. Each one stops when its source returns 0 bytes and then
        /// shuts down its target, so a half-close on one side reaches the other side.
        /// </summary>
        private Task RelayAsync(xvjbg host)
        {
            return gqifz.qzudz(new Task[]
            {
                PumpAsync(clientChannel, host, RelayBufferSize, true),
                PumpAsync(host, clientChannel, RelayBufferSize, false)
            });
        }

        private async Task PumpAsync(xvjbg source, xvjbg target, int bufferSize, bool fromClient)
        {
            using (var lease = bmbib.cxbby<byte>(htofj<byte>.nnutm, bufferSize))
            {
                var buffer = lease.qoxde;

                while (true)
                {
                    // A count of 0 marks the end of the stream and ends this direction.
                    int received = await ltlue.aratg(((mwqly)source).ReceiveAsync(buffer), false);
                    if (received == 0)
                        break;

                    // Only the received count is forwarded, because the leased buffer is larger
                    // than most reads.
                    await ltlue.qmzbh(kdkxh.dudgs((jrqro)target, new lqewi<byte>(buffer.Array, buffer.Offset, received)), false);
                }
            }

            await ltlue.qmzbh(((jrqro)target).ShutdownAsync(), false);
        }

        /// <summary>
        /// Builds the SOCKS address field and its type. A null endpoint encodes as four zero IPv4
        /// bytes with port 0. A 4-byte IP address is marked usjii and any other length uodfr. A
        /// DnsEndPoint becomes a length byte followed by the ASCII host. For example, a host of 11
        /// characters gives 12 bytes.
        /// </summary>
        private static byte[] EncodeAddress(EndPoint endPoint, out vnqqr addressType, out ushort port)
        {
            if (endPoint == null)
            {
                addressType = vnqqr.usjii;
                port = 0;

                return IPAddress.Any.GetAddressBytes();
            }

            var ipEndPoint = endPoint as IPEndPoint;

            if (ipEndPoint != null)
            {
                var addressBytes = ipEndPoint.Address.GetAddressBytes();

                addressType = (addressBytes.Length == 4) ? vnqqr.usjii : vnqqr.uodfr;
                port = (ushort)ipEndPoint.Port;

                return addressBytes;
            }

            var dnsEndPoint = endPoint as DnsEndPoint;

            if (dnsEndPoint != null)
            {
                var hostBytes = new byte[1 + dnsEndPoint.Host.Length];

                hostBytes[0] = (byte)dnsEndPoint.Host.Length;

                Encoding.ASCII.GetBytes(dnsEndPoint.Host, 0, dnsEndPoint.Host.Length, hostBytes, 1);

                addressType = vnqqr.eoqzy;
                port = (ushort)dnsEndPoint.Port;

                return hostBytes;
            }

            throw new NotSupportedException();
        }


        /// <summary>
        /// A Bind sends two success replies. The first carries the bound endpoint the client should
        /// tell its peer. The second carries the endpoint of the peer that connects. With no
        /// factory, or a null binding, only the lnbfl reply is sent.
        /// </summary>
        private async Task BindAsync(EndPoint endPoint)
        {
            ogxxy binding = null;
            var bindFactory = settings.vuppp;
            if (bindFactory != null)
                binding = bindFactory(endPoint, cancellation.Token);

            if (binding == null)
            {
                await ltlue.qmzbh(SendReplyAsync(zllxd.lnbfl, null), false);
                return;
            }

            var boundEndPoint = await ltlue.aratg(binding.vmvrd, false);

            await ltlue.qmzbh(SendReplyAsync(zllxd.ddkic, boundEndPoint), false);

            dahha.fngrf(logger, LogLevel.Info,
                "SocksServer",
                "SOCKS5 Bind on session #{0}: (client) {1} <==> {2} (proxy) {3} <==> (waiting for connection).",
                new object[]
                {
                    ekvms,
                    clientSocket != null ? (object)clientSocket.RemoteEndPoint : "-",
                    clientSocket != null ? (object)clientSocket.LocalEndPoint : "-",
                    boundEndPoint
                });

            var connection = await ltlue.aratg(binding.bwiel, false);

            // Stored in the field so mwhxf disposes it, even when cancellation stops the relay.
            hostChannel = connection.ilrtr;

            await ltlue.qmzbh(SendReplyAsync(zllxd.ddkic, connection.xrgfs), false);

            await ltlue.qmzbh(RelayAsync(connection.ilrtr), false);

            mwhxf();
        }

        /// <summary>
        /// A null draterior callback, or a callback that returns no connection, leads to the lnbfl
        /// reply and the session goes no further.
        /// </summary>
        private async Task ConnectAsync(EndPoint endPoint)
        {
            var draterior = settings.vlwzz;

            eoado connection = null;

            if (draterior != null)
            {
                connection = await ltlue.aratg(draterior(endPoint), false);
            }

            if (connection == null)
            {
                await ltlue.qmzbh(SendReplyAsync(zllxd.lnbfl, null), false);
                return;
            }

            yyjyo = endPoint;
            inwwm = connection.slpip;

            hostChannel = connection.ilrtr;

            await ltlue.qmzbh(SendReplyAsync(zllxd.ddkic, connection.slpip), false);

            dahha.fngrf(logger, LogLevel.Info,
                "SocksServer",
                "SOCKS5 Connect on session #{0}: (client) {1} <==> {2} (proxy) {3} <==> {4} (target).",
                new object[]
                {
                    ekvms,
                    clientSocket != null ? (object)clientSocket.RemoteEndPoint : "-",
                    clientSocket != null ? (object)clientSocket.LocalEndPoint : "-",
                    connection.slpip != null ? (object)connection.slpip : "-",
                    endPoint
                });

            await ltlue.qmzbh(RelayAsync(connection.ilrtr), false);

            mwhxf();
        }


        /// <summary>
        /// Reads the greeting: a version byte, a method count that must not be zero, then that many
        /// method bytes.
        /// </summary>
        private async Task<tvotb> NegotiateMethodAsync(xpgtk reader, jrqro channel)
        {
            await ltlue.qmzbh(reader.zoteb(2), false);

            reader.fpwda(SocksVersion, VersionError);

            var methodCount = reader.gweca(value => value != 0, "At least one SOCKS5 method is expected.");

            await ltlue.qmzbh(reader.zoteb(methodCount), false);

            var selected = tvotb.dyhym;

            foreach (tvotb method in reader.icrkr.cujgi(methodCount))
            {
                // With no authenticate callback, only method 0 is accepted. With a callback, only
                // tvotb.wytdb is accepted, so a client offering only method 0 is refused.
                if ((settings.vbpyn == null && method == 0) ||
                    (settings.vbpyn != null && method == tvotb.wytdb))
                {
                    selected = method;
                    break;
                }
            }

            // Moves the reader past the method bytes that were only enumerated above.
            reader.icrkr.usgbf(methodCount);

            await ltlue.qmzbh(SendShortReplyAsync(channel, SocksVersion, (byte)selected), false);

            return selected;
        }


        private async Task<SocksRequest> ReadRequestAsync(xpgtk reader)
        {
            // The four header bytes are the version, the command, a reserved byte that must be
            // zero, and the address type.
            await ltlue.qmzbh(reader.zoteb(4), false);

            reader.fpwda(SocksVersion, VersionError);

            var command = reader.izmxt<mbwga>();

            reader.fpwda(0, null);

            var addressType = reader.izmxt<vnqqr>();

            if (addressType == vnqqr.usjii)
            {
                // 6 bytes: a 4-byte IPv4 address plus a 2-byte port.
                await ltlue.qmzbh(reader.zoteb(6), false);

                var address = reader.otfvv(4);

                ushort port = reader.naxtt();

                return new SocksRequest
                {
                    Command = command,
                    EndPoint = new IPEndPoint(new IPAddress(address), port)
                };
            }

            if (addressType == vnqqr.uodfr)
            {
                // 18 bytes: a 16-byte IPv6 address plus a 2-byte port.
                await ltlue.qmzbh(reader.zoteb(6 + 12), false);

                var address = reader.otfvv(16);

                ushort port = reader.naxtt();

                return new SocksRequest
                {
                    Command = command,
                    EndPoint = new IPEndPoint(new IPAddress(address), port)
                };
            }

            if (addressType == vnqqr.eoqzy)
            {
                // The length is a single byte, so hostLength is 0 to 255 and at most 257 further
                // bytes are requested. A length of 0 gives an empty host, which the DnsEndPoint
                // constructor rejects with an exception.
                var lengthByte = await ltlue.aratg(reader.rkrsd(), false);
                var hostLength = lengthByte;

                await ltlue.qmzbh(reader.zoteb(hostLength + 2), false);

                var host = reader.ztbcs(hostLength, segment =>
                {
                    return Encoding.ASCII.GetString(segment.poxmu, segment.mpewp, hostLength);
                });

                ushort port = reader.naxtt();

                return new SocksRequest
                {
                    Command = command,
                    EndPoint = new DnsEndPoint(host, port)
                };
            }

            // An unknown address type gets the czlea reply, and the null result makes ydgvd end
            // the session.
            await ltlue.qmzbh(SendReplyAsync(zllxd.czlea, null), false);

            return null;
        }

        private void DisposeField<T>(ref T field, string description)
            where T : class
        {
            // Exchange clears the field before disposing it, so two racing callers never dispose
            // the same object twice. A failure is logged and not rethrown, so mwhxf still disposes
            // the remaining fields.
            var disposable = Interlocked.Exchange(ref field, null) as IDisposable;

            if (disposable != null)
            {
                try
                {
                    disposable.Dispose();
                }
                catch (Exception error)
                {
                    dahha.idnxd(logger, LogLevel.Error,
                        "SocksServer",
                        "Unexpected error while disposing {0}: {1}",
                        description, error);
                }
            }
        }

        private async Task SendReplyAsync(zllxd reply, EndPoint endPoint)
        {
            vnqqr addressType;
            ushort port;

            var address = EncodeAddress(endPoint, out addressType, out port);

            // 4 header bytes, then the address, then 2 port bytes. An IPv4 reply is 10 bytes, and
            // a reply with an 11-character host is 18 bytes.
            var length = 6 + address.Length;

            // The pooled array may be longer than length, so the send covers only the first length
            // bytes, and the array is returned in finally even when the send fails.
            byte[] buffer = htofj<byte>.nnutm.wgbyu(length);

            try
            {
                buffer[0] = SocksVersion;
                buffer[1] = (byte)reply;
                buffer[2] = 0;
                buffer[3] = (byte)addressType;

                Array.Copy(address, 0, buffer, 4, address.Length);
                oyaur.hexhe(buffer, 4 + address.Length, port);

                await ltlue.qmzbh(kdkxh.dudgs((jrqro)clientChannel, new lqewi<byte>(buffer, 0, length)), false);
            }
            finally
            {
                htofj<byte>.nnutm.fngvl(buffer, false);
            }
        }

        /// <summary>
        /// Reads the sub-negotiation: version 1, a user name with a length prefix, then a password
        /// with a length prefix. The callback's result is sent back as a ddkic or lnbfl status.
        /// </summary>
        private async Task<bool> AuthenticateAsync(xpgtk reader, jrqro channel, uehyc authenticate)
        {
            await ltlue.qmzbh(reader.zoteb(2), false);

            reader.fpwda(AuthVersion, null);

            var userNameLength = reader.dlukt();
            // The extra byte is the password length that dlukt reads next.
            await ltlue.qmzbh(reader.zoteb(userNameLength + 1), false);

            var userName = reader.ztbcs(userNameLength, segment =>
            {
                return Encoding.ASCII.GetString(segment.poxmu, segment.mpewp, userNameLength);
            });

            var passwordLength = reader.dlukt();
            var password = await ltlue.aratg(reader.hqmup(passwordLength, segment =>
            {
                return Encoding.ASCII.GetString(segment.poxmu, segment.mpewp, passwordLength);
            }), false);

            var authenticated = await ltlue.aratg(authenticate(userName, password), false);

            await ltlue.qmzbh(SendShortReplyAsync(channel, AuthVersion,
                authenticated
                    ? (byte)zllxd.ddkic
                    : (byte)zllxd.lnbfl), false);

            return authenticated;
        }


        /// <summary>
        /// Two-byte reply holding a version and a status. The method choice and the authentication
        /// result both use it.
        /// </summary>
        private static async Task SendShortReplyAsync(jrqro channel, byte version, byte status)
        {
            var buffer = htofj<byte>.nnutm.wgbyu(2);

            buffer[0] = version;
            buffer[1] = status;

            try
            {
                await ltlue.qmzbh(kdkxh.dudgs(channel, new lqewi<byte>(buffer, 0, 2)), false);
            }
            finally
            {
                htofj<byte>.nnutm.fngvl(buffer, false);
            }
        }

        #endregion


        /// <summary>
        /// Holds a parsed request. ydgvd dispatches on Command, and only Connect and Bind use
        /// EndPoint.
        /// </summary>
        private class SocksRequest
        {
            public mbwga Command;

            public EndPoint EndPoint;
        }
    }
}
