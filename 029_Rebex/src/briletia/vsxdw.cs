/*
 * Runs the server side of one SOCKS5 client session over a houdu channel. rliwm reads the method
 * greeting, optionally checks a username and password, reads the request, and then either opens an
 * outbound connection or waits on a bind before copying bytes both ways. The outbound connection,
 * the bind listener and the credential check all come from callbacks on the owner's eccvw options.
 * The client channel, the optional raw socket and the target channel are shared fields that hvcwq
 * cancels and disposes, and replies are written from buffers taken from mjfkh<byte>.saccf and
 * handed back in finally blocks.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace briletia {
    internal class vsxdw : IDisposable {
        /// <summary>
        /// Size of the buffer each relay direction takes, so a relaying session holds two of them.
        /// </summary>
        private const int BufferSize = 65536;
        private const byte SocksVersion = 5;
        private const byte AuthVersion = 1;
        private const string UnexpectedVersionMessage = "Expected SOCKS protocol version.";
        /// <summary>
        /// Shared by all sessions and incremented atomically in the constructor, so concurrent
        /// sessions get distinct ids, the first being 1.
        /// </summary>
        private static int instanceCounter;
        private readonly CancellationTokenSource cancellation;
        private houdu clientConnection;
        /// <summary>
        /// Set only by the Socket constructor. When it is null, the connect and bind log entries
        /// write a fixed string in place of the endpoints.
        /// </summary>
        private Socket clientSocket;
        private houdu targetConnection;
        private readonly eccvw options;
        private readonly igbou owner;
        private readonly bswub log;
        private int sessionId;
        /// <summary>
        /// Set only after a successful CONNECT, so it stays null for BIND sessions and refused
        /// requests.
        /// </summary>
        private EndPoint requestedEndPoint;
        private EndPoint targetEndPoint;

        internal int laxxx {
            get { return sessionId; }
            private set { sessionId = value; }
        }

        /// <summary>
        /// Wraps the raw socket in szepd for all protocol I/O and keeps the socket itself only so
        /// its endpoints can be logged.
        /// </summary>
        public vsxdw(Socket socket, igbou server)
            : this(new szepd(socket), server) {
            if (socket == null) {
                throw new ArgumentNullException();
            }

            clientSocket = socket;
        }

        public vsxdw(houdu clientChannel, igbou server) {
            if (clientChannel == null) {
                throw new ArgumentNullException(fb.fq(56676));
            }

            if (server == null) {
                throw new ArgumentNullException(fb.fq(21125));
            }

            clientConnection = clientChannel;
            cancellation = new CancellationTokenSource();
            options = server.pttgo;
            owner = server;
            laxxx = Interlocked.Increment(ref instanceCounter);
            // The logger is scoped by type and session id, so every entry from this session can be
            // matched to its id.
            log = server.pttgo.frihd.peulv(typeof(vsxdw), laxxx);
            gfwws.dgyap(log, jgygo.yqvuj, fb.fq(56211), fb.fq(56682), laxxx, owner.sgyqb);
        }

        public EndPoint nmrin {
            get { return requestedEndPoint; }
            private set { requestedEndPoint = value; }
        }

        public EndPoint zcvle {
            get { return targetEndPoint; }
            private set { targetEndPoint = value; }
        }

        /// <summary>
        /// Cancels first so a bind callback waiting on the token can stop, then releases each
        /// connection. It can run more than once, because DisposeAndClear nulls each field
        /// atomically, so Dispose after a finished relay disposes nothing twice.
        /// </summary>
        public void hvcwq() {
            var tokenSource = cancellation;
            if (tokenSource != null) {
                tokenSource.Cancel();
            }

            DisposeAndClear(ref clientConnection, fb.fq(56638));
            DisposeAndClear(ref clientSocket, fb.fq(56623));
            DisposeAndClear(ref targetConnection, fb.fq(56605));
        }

        public void Dispose() {
            hvcwq();
            gfwws.umvjh(log, jgygo.yqvuj, fb.fq(56211), fb.fq(56576), laxxx);
        }

        /// <summary>
        /// Runs one session to completion. The early returns leave the connections open, because
        /// only the two relay paths call hvcwq themselves; the caller's Dispose releases the rest.
        /// </summary>
        public async Task rliwm() {
            // One reader serves the greeting, the authentication and the request in turn, so these
            // must be parsed in exactly this order.
            var connecting = new zfldq(new ecorl<byte>(1024), clientConnection);
            var auth = await NegotiateMethodAsync(connecting, clientConnection).ConfigureAwait(false);
            if (auth == iwxjm.zoqht) {
                var authenticated = await AuthenticateAsync(connecting, clientConnection, options.hxgzi).ConfigureAwait(false);
                if (!authenticated) {
                    return;
                }
            } else if (auth != 0) {
                return;
            }

            var handshake = await ReadRequestAsync(connecting).ConfigureAwait(false);
            if (handshake == null) {
                return;
            }

            var cmd = handshake.Command;
            switch (cmd) {
                case tdali.pejkf: {
                    await HandleConnectAsync(handshake.Target).ConfigureAwait(false);
                    break;
                }

                // BIND is honoured only when options.bcjlb is set; otherwise it falls to the
                // default branch like any unknown command.
                case tdali.kthgm when options.bcjlb: {
                    await HandleBindAsync(handshake.Target).ConfigureAwait(false);
                    break;
                }

                default: {
                    await SendReplyAsync(joygq.jxapy, null).ConfigureAwait(false);
                    break;
                }
            }
        }

        /// <summary>
        /// Starts both directions together, each with its own buffer; how the two tasks are
        /// combined is left to yseyo.ssndc.
        /// </summary>
        private Task RelayAsync(houdu target) {
            return yseyo.ssndc(new Task[] { CopyAsync(clientConnection, target, BufferSize, true), CopyAsync(target, clientConnection, BufferSize, false) });
        }

        private async Task CopyAsync(houdu source, houdu destination, int bufferSize, bool toTarget) {
            // The using block returns the leased buffer whether copying ends normally or throws.
            using (var lease = uzpqr.sjltn<byte>(mjfkh<byte>.saccf, bufferSize)) {
                var buffer = lease.ktoiz;
                while (true) {
                    var readResult = await source.agmqu(buffer).ConfigureAwait(false);
                    // A zero-length read marks the end of the source stream and ends the loop.
                    if (readResult == 0) {
                        break;
                    }

                    // Forwards only the readResult bytes just read, since the buffer is usually
                    // larger.
                    await toplg.egzeb(destination, new ekhih<byte>(buffer.Array, buffer.Offset, readResult)).ConfigureAwait(false);
                }
            }

            // Once the source is exhausted, wcdpi is called on the destination so that side learns
            // no more data comes this way.
            await destination.wcdpi().ConfigureAwait(false);
        }

        private static byte[] EncodeAddress(EndPoint endPoint, out unddt addressType, out ushort port) {
            switch (endPoint) {
                case null:
                    addressType = unddt.mbnxg;
                    port = 0;
                    return IPAddress.Any.GetAddressBytes();

                case IPEndPoint ipe: {
                    byte[] addrBytes = ipe.Address.GetAddressBytes();
                    // Any address that is not four bytes long, in practice a 16-byte IPv6 address,
                    // is tagged cuqmy.
                    addressType = addrBytes.Length == 4 ? unddt.mbnxg : unddt.cuqmy;
                    port = (ushort)ipe.Port;
                    return addrBytes;
                }

                case DnsEndPoint dns: {
                    var buf = new byte[1 + dns.Host.Length];
                    buf[0] = (byte)dns.Host.Length;
                    Encoding.ASCII.GetBytes(dns.Host, 0, dns.Host.Length, buf, 1);
                    addressType = unddt.boxjw;
                    port = (ushort)dns.Port;
                    return buf;
                }

                default: throw new NotSupportedException();
            }
        }

        /// <summary>
        /// SOCKS BIND sends two replies: the first carries the listening endpoint once
        /// binding.ndabm completes, and the second carries the peer's endpoint once binding.wqhgd
        /// yields the incoming connection. The callback gets the session token so hvcwq can cancel
        /// a pending bind.
        /// </summary>
        private async Task HandleBindAsync(EndPoint endPoint) {
            jylyz binding = null;
            var evt = options.kaibn;
            if (evt != null) {
                binding = evt.Invoke(endPoint, cancellation.Token);
            }

            // A missing callback or a null binding is answered with gkvzo, and the method returns
            // without relaying.
            if (binding == null) {
                await SendReplyAsync(joygq.gkvzo, null).ConfigureAwait(false);
                return;
            }

            var boundEndPoint = await binding.ndabm.ConfigureAwait(false);
            await SendReplyAsync(joygq.odhmm, boundEndPoint).ConfigureAwait(false);
            gfwws.ubpnb(log, jgygo.yqvuj, fb.fq(56211), fb.fq(56783), laxxx,
                clientSocket != null ? (object)clientSocket.RemoteEndPoint : fb.fq(5269),
                clientSocket != null ? (object)clientSocket.LocalEndPoint : fb.fq(5269),
                boundEndPoint);
            aaruf s = await binding.wqhgd.ConfigureAwait(false);
            // Stored before relaying so hvcwq disposes the accepted connection.
            targetConnection = s.ynoye;
            await SendReplyAsync(joygq.odhmm, s.aqntx).ConfigureAwait(false);
            await RelayAsync(s.ynoye).ConfigureAwait(false);

            hvcwq();
        }

        /// <summary>
        /// The rvzyk callback opens the outbound connection. A missing callback or a null result is
        /// answered with gkvzo, and the method returns without relaying or tearing down.
        /// </summary>
        private async Task HandleConnectAsync(EndPoint endPoint) {
            var evt = options.rvzyk;
            aaruf connection = null;
            if (evt != null) {
                connection = await evt(endPoint).ConfigureAwait(false);
            }

            if (connection == null) {
                await SendReplyAsync(joygq.gkvzo, null).ConfigureAwait(false);
                return;
            }

            // Recorded only on success, so the endpoint properties describe an established
            // connection.
            nmrin = endPoint;
            zcvle = connection.umgpo;
            targetConnection = connection.ynoye;
            // The success reply carries umgpo as the bound address, and relaying starts only after
            // the client has it.
            await SendReplyAsync(joygq.odhmm, connection.umgpo).ConfigureAwait(false);
            gfwws.ubpnb(log, jgygo.yqvuj, fb.fq(56211), fb.fq(56941), laxxx,
                clientSocket != null ? (object)clientSocket.RemoteEndPoint : fb.fq(5269),
                clientSocket != null ? (object)clientSocket.LocalEndPoint : fb.fq(5269),
                (object)connection.umgpo ?? fb.fq(5269),
                endPoint);
            await RelayAsync(connection.ynoye).ConfigureAwait(false);

            // Tears down all connections once the relay task completes.
            hvcwq();
        }

        /// <summary>
        /// Parses the greeting (version, method count, methods) and picks the first offered method
        /// that fits: 0 when options.hxgzi is null, otherwise only zoqht. For example, with hxgzi
        /// set, offers of 0 and zoqht give zoqht, while an offer of only 0 leaves uaidl.
        /// </summary>
        private async Task<iwxjm> NegotiateMethodAsync(zfldq reader, bryhm channel) {
            await reader.zfsgb(2).ConfigureAwait(false);
            reader.zzpya(5, fb.fq(56856));
            // The predicate rejects a zero count, since a greeting must list at least one method.
            byte methodCount = reader.jyysg(b => b != 0, fb.fq(57083));
            await reader.zfsgb(methodCount).ConfigureAwait(false);
            iwxjm auth = iwxjm.uaidl;
            using (var enumr = reader.ibdcf.kxamq(methodCount).wkkqq()) {
                while (enumr.MoveNext()) {
                    var method = (iwxjm)enumr.Current;
                    if ((options.hxgzi == null && method == 0) || (options.hxgzi != null && method == iwxjm.zoqht)) {
                        auth = method;
                        break;
                    }
                }
            }

            // Drops the whole method list by count even after an early break, so the request is
            // parsed from the right byte.
            reader.ibdcf.fqegx(methodCount);
            // The selection reply is always sent, even when uaidl is kept.
            await vsxdw.SendPairAsync(channel, 5, (byte)auth).ConfigureAwait(false);
            return auth;
        }

        /// <summary>
        /// Reads the fixed four-byte header (version, command, reserved, address type) and then an
        /// address whose size depends on the type.
        /// </summary>
        private async Task<SocksRequest> ReadRequestAsync(zfldq reader) {
            await reader.zfsgb(4).ConfigureAwait(false);
            reader.zzpya(5, fb.fq(56856));
            tdali cdm = reader.uxklk<tdali>();
            reader.zzpya(0, null);
            var atype = reader.uxklk<unddt>();
            EndPoint ep;
            switch (atype) {
                case unddt.mbnxg: {
                    // Four address bytes plus two port bytes.
                    await reader.zfsgb(6).ConfigureAwait(false);
                    var ipv4 = reader.jopez(4);
                    ushort portv4 = reader.ggfkh();
                    ep = new IPEndPoint(new IPAddress(ipv4), portv4);
                    break;
                }

                case unddt.cuqmy: {
                    // Sixteen address bytes plus two port bytes.
                    await reader.zfsgb(18).ConfigureAwait(false);
                    var ipv6 = reader.jopez(16);
                    ushort portv6 = reader.ggfkh();
                    ep = new IPEndPoint(new IPAddress(ipv6), portv6);
                    break;
                }

                case unddt.boxjw: {
                    // A single length byte comes first, then the name and two port bytes, so a
                    // length of 11 needs 13 more bytes.
                    var nameLength = await reader.xhswb().ConfigureAwait(false);
                    await reader.zfsgb(nameLength + 2).ConfigureAwait(false);
                    var addr = reader.zqqiq(nameLength, x => Encoding.ASCII.GetString(x.amyhb, x.gchsk, nameLength));
                    ushort portName = reader.ggfkh();
                    ep = new DnsEndPoint(addr, portName);
                    break;
                }

                default: {
                    // An unknown address type is answered with oevdv, and the null return makes
                    // rliwm stop.
                    await SendReplyAsync(joygq.oevdv, null).ConfigureAwait(false);
                    return null;
                }
            }

            return new SocksRequest {
                Command = cdm,
                Target = ep
            };
        }

        /// <summary>
        /// Interlocked.Exchange takes the value and nulls the field in one step, so only one caller
        /// disposes it. A Dispose failure is logged with the name and swallowed, so hvcwq still
        /// reaches the remaining fields.
        /// </summary>
        private void DisposeAndClear<T>(ref T field, string name) where T : class {
            var u = Interlocked.Exchange(ref field, null) as IDisposable;
            if (u != null) {
                try {
                    u.Dispose();
                }
                catch (Exception ex) {
                    gfwws.dgyap(log, jgygo.tjdxf, fb.fq(56211), fb.fq(56805), name, ex);
                }
            }
        }

        /// <summary>
        /// A reply is version, status, reserved and type, then the address and a two-byte port: six
        /// fixed bytes plus the address. IPv4 gives 10 bytes, IPv6 gives 22, and an 11-character
        /// host gives 18.
        /// </summary>
        private async Task SendReplyAsync(joygq status, EndPoint boundEndPoint) {
            var address = EncodeAddress(boundEndPoint, out var addrType, out var port);
            var length = 6 + address.Length;
            // The buffer may be longer than length, so the write passes the length explicitly and
            // finally hands the buffer back.
            var ds = mjfkh<byte>.saccf.qtzdj(length);
            try {
                ds[0] = 5;
                ds[1] = (byte)status;
                ds[2] = 0;
                ds[3] = (byte)addrType;
                Array.Copy(address, 0, ds, 4, address.Length);
                // The port fills the two bytes right after the address, at offset 4 +
                // address.Length.
                ncsej.mjcdr(ds, 4 + address.Length, port);
                await toplg.egzeb(clientConnection, new ekhih<byte>(ds, 0, length)).ConfigureAwait(false);
            }
            finally {
                mjfkh<byte>.saccf.ldmrx(ds, false);
            }
        }

        /// <summary>
        /// Parses the username/password exchange: version 1, name length, name, password length,
        /// password. The first read covers the version and name length, and the second covers the
        /// name plus the password-length byte, so an empty name still reads one byte. The reply is
        /// (1, status), and a false result makes rliwm stop before reading the request.
        /// </summary>
        private async Task<bool> AuthenticateAsync(zfldq reader, bryhm channel, qmjch validator) {
            await reader.zfsgb(2).ConfigureAwait(false);
            reader.zzpya(1, null);
            byte userNameLength = reader.ajbwk();
            await reader.zfsgb(userNameLength + 1).ConfigureAwait(false);
            var userName = reader.zqqiq(userNameLength, x => Encoding.ASCII.GetString(x.amyhb, x.gchsk, userNameLength));
            byte passwordLength = reader.ajbwk();
            string password = await reader.hdlme(passwordLength, x => Encoding.ASCII.GetString(x.amyhb, x.gchsk, passwordLength)).ConfigureAwait(false);
            var accepted = await validator(userName, password).ConfigureAwait(false);
            var status = accepted ? joygq.odhmm : joygq.gkvzo;
            await vsxdw.SendPairAsync(channel, 0x01, (byte)status).ConfigureAwait(false);
            return accepted;
        }

        /// <summary>
        /// Writes the two-byte messages used for the method selection and the authentication reply.
        /// </summary>
        private static async Task SendPairAsync(bryhm channel, byte first, byte second) {
            var buffer = mjfkh<byte>.saccf.qtzdj(2);
            try {
                buffer[0] = first;
                buffer[1] = second;
                await toplg.egzeb(channel, new ekhih<byte>(buffer, 0, 0x02)).ConfigureAwait(false);
            }
            finally {
                mjfkh<byte>.saccf.ldmrx(buffer, false);
            }
        }

        /// <summary>
        /// Carries the parsed command and target from ReadRequestAsync to the command switch in
        /// rliwm.
        /// </summary>
        private sealed class SocksRequest {
            public tdali Command;
            public EndPoint Target;
        }
    }
}
