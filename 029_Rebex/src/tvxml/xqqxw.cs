/*
 * Serves one SOCKS5 client connection from greeting to teardown. ifbbb reads the method greeting,
 * runs username/password authentication when an authenticator is configured, reads the request,
 * and then either connects out or waits for an inbound connection before relaying bytes both ways.
 * Outgoing connections and listeners come from delegates on the server settings, and a missing
 * delegate or a null result makes the client get a failure reply. rosrw cancels the token and
 * releases the client channel, client socket and host channel, so the relay path and Dispose can
 * both call it. Each session takes a process-wide number from an interlocked counter, which its
 * logger uses.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Buffers;
using Rebex.Net;

namespace tvxml
{
    internal class xqqxw : IDisposable
    {
        /// <summary>
        /// Size of each pooled buffer in CopyAsync; a relaying session holds two of them, one per
        /// direction.
        /// </summary>
        private const int BufferSize = 65536;
        private const byte SocksVersion = 5;
        private const byte UserPassVersion = 1;

        /// <summary>
        /// Message passed to the reader's version check in both the greeting and the request
        /// parsing.
        /// </summary>
        private const string VersionExpected = "Expected SOCKS protocol version.";

        /// <summary>
        /// Shared by all sessions and incremented atomically in the constructor, so ids start at 1
        /// and differ between concurrently created sessions.
        /// </summary>
        private static int s_lastSessionId; // identifier of the last created session

        /// <summary>
        /// Cancelled in rosrw; its token goes to the bind listener delegate so a pending listen can
        /// end with the session.
        /// </summary>
        private readonly CancellationTokenSource _cancellation;

        /// <summary>
        /// DisposeField sets these three to null on teardown. _clientSocket is set only by the
        /// socket constructor, so for channel-built sessions it stays null and the log lines print
        /// "-".
        /// </summary>
        private sfvgb _clientChannel;
        private Socket _clientSocket;
        private sfvgb _hostChannel;

        private readonly pmsub _settings;
        private readonly rxbzj _server;
        private readonly gsypc _log;

        private int _sessionId;

        private EndPoint _remoteEndPoint;
        private EndPoint _hostEndPoint;

        internal int ymuwn
        {
            get { return _sessionId; }
            private set { _sessionId = value; }
        }

        /// <summary>
        /// Chains to the channel constructor with a wrapper around the socket, then keeps the raw
        /// socket for endpoint logging and for disposal in rosrw.
        /// </summary>
        public xqqxw(Socket pClientSocket, rxbzj pServer)
            : this(new lnvaz(pClientSocket), pServer)
        {
            if (pClientSocket == null) throw new ArgumentNullException();
            _clientSocket = pClientSocket;
        }

        public xqqxw(sfvgb pClientChannel, rxbzj pServer)
        {
            if (pClientChannel == null) throw new ArgumentNullException("clientChannel");
            if (pServer == null) throw new ArgumentNullException("server");
            _clientChannel = pClientChannel;

            _cancellation = new CancellationTokenSource();

            _settings = pServer.lbtki;
            _server = pServer;

            // The id must exist before the logger is created, because the logger is keyed by it.
            ymuwn = Interlocked.Increment(ref s_lastSessionId);
            _log = pServer.lbtki.mdkcj.nsfvd(typeof(xqqxw), ymuwn);
            _log.znauw(fqkvi.Debug, "SocksServer",
                "Creating SOCKS5 session #{0} (server #{1}).",
                ymuwn, _server.exzsg
            );
        }

        /// <summary>
        /// Set only after a successful connect, to the target the client asked for; it stays null
        /// for bind sessions and for failed connects.
        /// </summary>
        public EndPoint mcgyl
        {
            get { return _remoteEndPoint; }
            private set { _remoteEndPoint = value; }
        }

        /// <summary>
        /// Endpoint reported by the connection delegate, which is also sent back in the success
        /// reply.
        /// </summary>
        public EndPoint qryfs
        {
            get { return _hostEndPoint; }
            private set { _hostEndPoint = value; }
        }

        /// <summary>
        /// Can run more than once: a later call finds the fields already null and disposes nothing
        /// more.
        /// </summary>
        public void rosrw() // cancel
        {
            _cancellation.Cancel();
            DisposeField(ref _clientChannel, "client channel");
            DisposeField(ref _clientSocket, "client socket");
            DisposeField(ref _hostChannel, "host channel");
        }
        public void Dispose()
        {
            rosrw();
            _log.zecuc(fqkvi.Debug, "SocksServer", "SOCKS5 session #{0} ended.", ymuwn);
        }

        /// <summary>
        /// Runs the handshake in order: method negotiation, optional authentication, request, then
        /// the command. It returns without a request reply when no method matched or authentication
        /// failed, because the client has already been answered.
        /// </summary>
        public async Task ifbbb()
        {
            var buffer = new mlalo<byte>(1024);
            var reader = new fcsyh(buffer, _clientChannel);

            zoyhr method = await NegotiateMethodAsync(reader, _clientChannel).ConfigureAwait(false);
            // A selected value of 0 (no authentication) is possible only when no authenticator is
            // configured, so authentication is skipped.
            if ((byte)method != /*NOAUTH*/ 0)
            {
                // NegotiateMethodAsync has already sent the rejection value, so the session just
                // ends.
                if (method != zoyhr.jkwtp) return; // no acceptable method

                if (!await AuthenticateAsync(reader, _clientChannel, _settings.fndnm).ConfigureAwait(false)) return;
            }

            var request = await ReadRequestAsync(reader).ConfigureAwait(false);
            if (request == null) return;

            switch (request.Command)
            {
                case bmsez.eivgg:
                    await ConnectAsync(request.Target).ConfigureAwait(false);
                    break;
                // Bind is served only when the settings enable it; otherwise it falls to the
                // default reply grtbn, like any other command.
                case bmsez.llceu when _settings.bxcdt:
                    await BindAsync(request.Target).ConfigureAwait(false);
                    break;
                default:
                    await SendReplyAsync(pbvfw.grtbn, null).ConfigureAwait(false);
                    break;
            }
        }

        /// <summary>
        /// Starts both copy directions together so data can flow both ways at once; Bind and
        /// Connect await the combined task and then call rosrw.
        /// </summary>
        private Task RelayAsync(sfvgb pHostChannel)
        {
            return hcrrp.wokex(new Task[]
            {
                CopyAsync(_clientChannel, pHostChannel, BufferSize, true),
                CopyAsync(pHostChannel, _clientChannel, BufferSize, false)
            });
        }
        /// <summary>
        /// Each loop reads into one pooled buffer and writes exactly the bytes read. A read of 0
        /// ends the loop, the buffer is returned, and xgajd is then called on the target.
        /// </summary>
        private async Task CopyAsync(sfvgb pSource, sfvgb pTarget, int pBufferSize, bool pData)
        {
            using (var buffer = hsbqp.kpmuo<byte>(dtkxc<byte>.mutig, pBufferSize))
            {
                var segment = buffer.zxxrt;
                while (true)
                {
                    var read = await pSource.awcpv(segment).ConfigureAwait(false);
                    if (read == 0) break;

                    await szoub.uqucn(pTarget, new mepqk<byte>(segment.Array, segment.Offset, read)).ConfigureAwait(false);
                }
            }
            await pTarget.xgajd().ConfigureAwait(false);
        }

        // utilities

        private static byte[] EncodeEndPoint(EndPoint pEndPoint, out jndgb pAddrType, out ushort pPortNum)
        {
            if (pEndPoint == null)
            {
                pAddrType = jndgb.prjly;
                pPortNum = 0;
                return IPAddress.Any.GetAddressBytes();
            }
            if (pEndPoint is IPEndPoint ipEndPoint)
            {
                var address = ipEndPoint.Address.GetAddressBytes();
                // A 4-byte address is typed as IPv4 and any other length as IPv6.
                pAddrType = (address.Length == 4) ? jndgb.prjly: jndgb.ljzqi;
                pPortNum = (ushort)ipEndPoint.Port;
                return address;
            }
            if (pEndPoint is DnsEndPoint dnsEndPoint)
            {
                // Length-prefixed ASCII, one byte per character; for example "example.org" (11
                // chars) gives 12 bytes, the first holding 11.
                var host = new byte[1 + dnsEndPoint.Host.Length];
                host[0] = (byte)dnsEndPoint.Host.Length;
                Encoding.ASCII.GetBytes(dnsEndPoint.Host, 0, dnsEndPoint.Host.Length, host, 1);
                pAddrType = jndgb.qqjov;
                pPortNum = (ushort)dnsEndPoint.Port;
                return host;
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// Bind sends two success replies: first with the listening endpoint, then with the
        /// accepted peer's endpoint, and only then relays.
        /// </summary>
        private async Task BindAsync(EndPoint pBindEndPoint)
        {
            vmgyw listener = null;
            qgkxa listen = _settings.luefw;
            if (listen != null)
            {
                listener = listen.Invoke(pBindEndPoint, _cancellation.Token);
            }
            if (listener == null)
            {
                await SendReplyAsync(pbvfw.avslq, null).ConfigureAwait(false);
                return;
            }

            var listeningEndPoint = await listener.oeatg.ConfigureAwait(false);
            await SendReplyAsync(pbvfw.kcdjl, listeningEndPoint).ConfigureAwait(false);
            _log.lngqa(fqkvi.Debug, "SocksServer",
                "SOCKS5 Bind on session #{0}: (client) {1} <==> {2} (proxy) {3} <==> (waiting for connection).",
                ymuwn,
                _clientSocket != null ? _clientSocket.RemoteEndPoint : "-",
                _clientSocket != null ? _clientSocket.LocalEndPoint : "-",
                listeningEndPoint
            );

            // Waits for the inbound connection. Its channel is stored so rosrw disposes it too.
            var accepted = await listener.wjhln.ConfigureAwait(false);
            _hostChannel = accepted.swnqz;
            await SendReplyAsync(pbvfw.kcdjl, accepted.edixk).ConfigureAwait(false);

            await RelayAsync(accepted.swnqz).ConfigureAwait(false);
            rosrw();
        }
        private async Task ConnectAsync(EndPoint pRemoteEndPoint)
        {
            // With no connect delegate, or a null connection from it, the client gets the avslq
            // reply and the session ends.
            uqrlc connect = _settings.bdzgn;
            ktufu connection = null;
            if (connect != null)
            {
                connection = await connect.Invoke(pRemoteEndPoint).ConfigureAwait(false);
            }
            if (connection == null)
            {
                await SendReplyAsync(pbvfw.avslq, null).ConfigureAwait(false);
                return;
            }

            // Recorded only after the delegate produced a connection.
            mcgyl = pRemoteEndPoint;
            qryfs = connection.iqsgl;
            _hostChannel = connection.swnqz;

            await SendReplyAsync(pbvfw.kcdjl, connection.iqsgl).ConfigureAwait(false);
            _log.lngqa(fqkvi.Debug, "SocksServer",
                "SOCKS5 Connect on session #{0}: (client) {1} <==> {2} (proxy) {3} <==> {4} (target).",
                ymuwn,
                _clientSocket != null ? _clientSocket.RemoteEndPoint : "-",
                _clientSocket != null ? _clientSocket.LocalEndPoint : "-",
                connection.iqsgl != null ? connection.iqsgl : "-",
                pRemoteEndPoint
            );

            await RelayAsync(connection.swnqz).ConfigureAwait(false);
            rosrw();
        }

        // lifecycle

        private void DisposeField<T> (ref T pField, string pDescription) where T: class
        {
            // The atomic swap lets only one caller obtain the non-null value, so concurrent calls
            // dispose each object once; a value that is not IDisposable is only cleared.
            if (Interlocked.Exchange(ref pField, null) is IDisposable disposable)
            {
                try
                {
                    disposable.Dispose();
                }
                catch(Exception ex) // unexpected: just report that
                {
                    // The exception is logged and not rethrown, so rosrw goes on to dispose the
                    // remaining fields.
                    _log.znauw(fqkvi.Info, "SocksServer",
                        "Unexpected error while disposing {0}: {1}",
                        pDescription, ex
                    );
                }
            }
        }

        // SOCKS5 protocol

        private async Task SendReplyAsync(pbvfw pReply, EndPoint pEndPoint) // VER REP RSV ATYP ADDR PORT
        {
            byte[] address = EncodeEndPoint(pEndPoint, out jndgb addressType, out ushort port);

            // Four header bytes plus two port bytes, plus the address: IPv4 gives 10 bytes, IPv6
            // 22, and "example.org" 18.
            var length = 6 + address.Length;
            // The pooled array may be longer than requested, so only length bytes are sent.
            byte[] packet = dtkxc<byte>.mutig.upekv(length);
            try
            {
                packet[0] = SocksVersion;
                packet[1] = (byte)pReply;
                packet[2] = 0x00;
                packet[3] = (byte)addressType;
                Array.Copy(address, 0, packet, 4, address.Length);
                auwxi.dbkai(packet, 4 + address.Length, port);

                await szoub.uqucn(_clientChannel, new mepqk<byte>(packet, 0, length)).ConfigureAwait(false);
            }
            finally
            {
                // The array goes back to the pool even when the send throws.
                dtkxc<byte>.mutig.fodji(packet, false);
            }
        }

        private async Task<zoyhr> NegotiateMethodAsync(fcsyh pReader, upgvv pOutput)
        {
            /*
             * (client)   VER NMETHODS METHODS
             * (server)   VER METHOD
             */

            await pReader.aspkr(2).ConfigureAwait(false);

            // The first byte must be the version 5, and the method count must be nonzero.
            pReader.xyrrp(SocksVersion, VersionExpected);
            byte methodCount = pReader.uunlw(b => b != 0, "At least one SOCKS5 method is expected.");
            await pReader.aspkr(methodCount).ConfigureAwait(false);

            // Stays alexd when no offered method fits; that value is still sent to the client as
            // the selection.
            zoyhr selected = zoyhr.alexd;
            var methods = pReader.sohhy.hlzrc(methodCount).trryn();
            try
            {
                while (methods.MoveNext())
                {
                    zoyhr method = (zoyhr)methods.Current;
                    // Takes the first offered method that fits the configuration: no-auth only
                    // without an authenticator, USERPASS only with one. A client that offers
                    // no-auth then USERPASS to a server with an authenticator gets USERPASS.
                    if (_settings.fndnm == null && (byte)method == /*NOAUTH*/ 0 || _settings.fndnm != null && method == zoyhr.jkwtp) // USERPASS
                    {
                        selected = method;
                        break;
                    }
                }
            }
            finally
            {
                methods.Dispose();
            }
            // Consumes all method bytes, whether or not the loop stopped early.
            pReader.sohhy.ckqqc(methodCount);

            await SendPairAsync(pOutput, SocksVersion, (byte)selected).ConfigureAwait(false);
            return selected;
        }

        private async Task<SocksRequest> ReadRequestAsync(fcsyh pReader)
        {
            /*
             * (client)   VER CMD RSV ATYP ADDR PORT
             */

            await pReader.aspkr(4).ConfigureAwait(false);

            // Version must be 5 and the reserved byte 0; the command and address type are read as
            // enum values.
            pReader.xyrrp(SocksVersion, VersionExpected);
            bmsez command = pReader.msanm<bmsez>();
            pReader.xyrrp(0, null);
            jndgb addressType = pReader.msanm<jndgb>();
            if (addressType == jndgb.prjly) // IPv4
            {
                // Waits for 4 address bytes plus 2 port bytes.
                await pReader.aspkr(6).ConfigureAwait(false);

                var address = pReader.hknan(4);
                ushort port = pReader.qpwrm();

                var endPoint = new IPEndPoint(new IPAddress(address), port);
                return new SocksRequest { Command = command, Target = endPoint };
            }
            if (addressType == jndgb.ljzqi) // IPv6
            {
                // Waits for 16 address bytes plus 2 port bytes.
                await pReader.aspkr(18).ConfigureAwait(false);

                var address = pReader.hknan(16);
                ushort port = pReader.qpwrm();

                var endPoint = new IPEndPoint(new IPAddress(address), port);
                return new SocksRequest { Command = command, Target = endPoint };
            }
            if (addressType == jndgb.qqjov) // domain name
            {
                // Reads the length byte first, then waits for the name and the port; a length of
                // 11 waits for 13 bytes.
                byte hostLength = await pReader.ezkzv().ConfigureAwait(false);
                await pReader.aspkr(hostLength + 2).ConfigureAwait(false); // domain, port

                string host = pReader.cifpx<string>(hostLength, (segment) => Encoding.ASCII.GetString(segment.whulm, segment.fqmna, hostLength));
                ushort port = pReader.qpwrm();

                var endPoint = new DnsEndPoint(host, port);
                return new SocksRequest { Command = command, Target = endPoint };
            }
            // For an unknown address type the reply carries zufyd with the null-endpoint encoding,
            // and the null return makes ifbbb stop.
            await SendReplyAsync(pbvfw.zufyd, null).ConfigureAwait(false); // unsupported address type
            return null;
        }
        private class SocksRequest
        {
            public bmsez Command;
            public EndPoint Target;
        }

        /// <summary>
        /// Reads the version and username-length bytes, then the username plus the password-length
        /// byte, then the password. It replies with two bytes: version 1 and kcdjl on success or
        /// avslq on denial.
        /// </summary>
        private async Task<bool> AuthenticateAsync(fcsyh pReader, upgvv pOutput, epwgc pAuthenticate) // USERPASS
        {
            await pReader.aspkr(2).ConfigureAwait(false);

            pReader.xyrrp(UserPassVersion, null);
            byte userNameLength = pReader.sncqm();
            await pReader.aspkr(userNameLength + 1).ConfigureAwait(false);
            string userName = pReader.cifpx<string>(userNameLength, (segment) => Encoding.ASCII.GetString(segment.whulm, segment.fqmna, userNameLength));

            byte passwordLength = pReader.sncqm();
            string password = await pReader.qsmqb<string>(passwordLength, (segment) => Encoding.ASCII.GetString(segment.whulm, segment.fqmna, passwordLength)).ConfigureAwait(false);

            // ifbbb reaches this only when USERPASS was chosen, which requires fndnm to be
            // non-null, so the delegate exists here.
            bool granted = await pAuthenticate.Invoke(userName, password).ConfigureAwait(false);
            pbvfw reply = (granted) ? pbvfw.kcdjl /*SUCCESS*/ : pbvfw.avslq /*DENIED*/;

            await SendPairAsync(pOutput, UserPassVersion, (byte)reply).ConfigureAwait(false);
            return granted;
        }

        /// <summary>
        /// Sends two-byte messages from a pooled array and returns the array to the pool even when
        /// the send fails.
        /// </summary>
        private async static Task SendPairAsync(upgvv pOutput, byte pFirst, byte pSecond) // 2 bytes
        {
            var packet = dtkxc<byte>.mutig.upekv(2);
            try
            {
                packet[0] = pFirst;
                packet[1] = pSecond;

                await szoub.uqucn(pOutput, new mepqk<byte>(packet, 0, 2)).ConfigureAwait(false);
            }
            finally
            {
                dtkxc<byte>.mutig.fodji(packet, false);
            }
        }
    }
}
