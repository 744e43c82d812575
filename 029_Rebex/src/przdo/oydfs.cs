using System.Threading;
using System.Threading.Tasks;
using Rebex.Logging;
using Rebex.Net;
using System.Net;
using Rebex.Security.Certificates;
using System.Security.Authentication;
using Rebex.Security.Cryptography;
using System;
using Rebex;

namespace przdo
{
    /// <summary>
    /// Simple HTTP client.
    /// </summary>
    internal class oydfs : qahyu
    {
        /// <summary>Implemented HTTP versions.</summary>
        public const string cirwh = "http/1.1";

        private readonly emphy socketFactory;

        private lhgvg socket;

        private thhxc securityProtocol;

        private pkoeo options;

        private bool enabled;

        private huukw settings;

        private int? heartbeatInterval;

        private int? heartbeatSize;

        /// <summary>Gets or sets options.</summary>
        public pkoeo imosf { get { return options; } set { options = value; } }

        public bool cdtps { get { return enabled; } set { enabled = value; } }

        /// <summary>
        /// Gets the instance of SSL/TLS socket or <see langword="null" /> if communication is not secure (HTTP vs. HTTPS).
        /// </summary>
        public tbikc tabdl { get { return socket as tbikc; } }

        /// <summary>
        /// Gets the negotiated secure protocol, or <see langword="null" /> if communication is not secure.
        /// Undefined until the first connection is made.
        /// </summary>
        public thhxc lqfer { get { return securityProtocol; } }

        public huukw gphot { get { return settings; } set { settings = value; } }

        public int? hqjgc { get { return heartbeatInterval; } set { heartbeatInterval = value; } }

        public int? fdjui { get { return heartbeatSize; } set { heartbeatSize = value; } }

        private static Uri CreateUri(string hostName, int port, bool secure)
        {
            if (string.IsNullOrEmpty(hostName))
            {
                throw new ArgumentException("Host name cannot be empty.", "hostName");
            }

            if (port <= 0 || port > 65535)
            {
                throw khwxb.sirmd("port", (object)port, "Port is out of range.");
            }

            try
            {
                return new Uri(roihn.dtqqj("HTTP{0}://{1}:{2}/", (object)(secure ? "S" : ""), (object)hostName, (object)port));
            }
            catch (UriFormatException)
            {
            }

            throw new ArgumentException("Relative uri is not supported by HTTP client in this context.", "hostName");
        }

        /// <summary>
        /// Initializes a new instance that connects to the specified host name and port.
        /// </summary>
        /// <param name="hostName"> The host name to connect to.</param>
        /// <param name="port">The port to attempt to connect to.</param>
        /// <param name="secure">True, whether create a secure Http
        /// connection (HTTPS).
        /// </param>
        /// <param name="transport">Socket factory to use. If <see langword="null" />, the default one is used.</param>
        public oydfs(string hostName, int port, bool secure, emphy transport)
            : this(CreateUri(hostName, port, secure), transport)
        {
        }

        /// <summary>
        /// Initializes a new instance with specified requested address.
        /// </summary>
        /// <param name="requestUri">URI of the Internet resource for a request.</param>
        /// <param name="transport">Socket factory to use. If <see langword="null" />, the default one is used.</param>
        public oydfs(Uri requestUri, emphy transport = null)
            : base(requestUri)
        {
            socketFactory = zwevh(transport);
        }

        /// <summary>Ensures socket factory, otherwise returns default.</summary>
        /// <param name="factory">The factory.</param>
        /// <returns>The socket factory.</returns>
        protected virtual emphy zwevh(emphy factory)
        {
            return factory ?? new zaxjw();
        }

        /// <summary>Secures the specified connection.</summary>
        /// <param name="connection">The connection.</param>
        /// <returns>The secured socket.</returns>
        protected virtual async Task<lhgvg> qtual(lhgvg connection)
        {
            tbikc tls = tbikc.cmimz(connection, true);
            tls.Timeout = sevfg;
            tls.geuzr = uttvc;
            tls.jxbio = imosf;
            await tls.azqbs().ConfigureAwait(false);
            return tls;
        }

        private async Task<lhgvg> ConnectAsync()
        {
            lhgvg connection = null;
            // Only a factory whose exact type is the default one, with the member compared here
            // left at its default, takes this draterior path; subclasses and configured factories
            // fall through to the generic branch.
            if (socketFactory is zaxjw defaultFactory && defaultFactory.aekjp == default && defaultFactory.GetType() == typeof(zaxjw))
            {
                DnsEndPoint endPoint = new DnsEndPoint(oogwo, ywebt);
                jyopd draterior = (jyopd)ozejs.hrrnz(defaultFactory, sevfg, endPoint);
                // Comparing a null int? with > 0 yields false, so an unset or non-positive
                // keep-alive value leaves the draterior's own setting untouched.
                if (hqjgc > 0)
                {
                    draterior.qoicl = hqjgc;
                }

                if (fdjui > 0)
                {
                    draterior.ndhqz = fdjui;
                }

                // The connection is returned only after this await completes, and the timeout is
                // applied to the resulting connection as well as passed to the draterior.
                await draterior.xbosu(endPoint).ConfigureAwait(false);
                connection = draterior.eylcq();
                connection.Timeout = sevfg;
            }
            else
            {
                // On this path the socket is created unconnected, so the timeout and keep-alive
                // values are set before Connect runs.
                connection = socketFactory.cqlxw();
                connection.Timeout = sevfg;
                jowgp plainSocket = connection as jowgp;
                if (plainSocket != null)
                {
                    if (hqjgc > 0)
                    {
                        plainSocket.javyo = hqjgc.Value;
                    }

                    if (fdjui > 0)
                    {
                        plainSocket.kbduk = fdjui.Value;
                    }
                }
                // The synchronous Connect is wrapped so that this method stays awaitable on both
                // paths.
                await rlpyr.orsqc(delegate
                {
                    connection.Connect(oogwo, ywebt);
                }).ConfigureAwait(false);
            }

            // Security is negotiated only after the plain connection is up, because the TLS socket
            // is created on top of the connected socket.
            if (dxpjp)
            {
                if (dulks.taiqb(uttvc, jvmqm.pznkl))
                {
                    rvjlp(jvmqm.pznkl, "http client", "Authenticating as a client.");
                }

                // A subclass may return a connection that is not a TLS socket; in that case a
                // fixed protocol value is recorded instead of reading one from the socket.
                connection = await qtual(connection).ConfigureAwait(false);
                tbikc tls;
                if ((tls = connection as tbikc) != null)
                {
                    securityProtocol = tls.lpnbd;
                }
                else
                {
                    securityProtocol = thhxc.sxgiy;
                }
            }
            else
            {
                // A plain connection records a null protocol, which is what the protocol property
                // reports for insecure communication.
                securityProtocol = null;
            }
            // The field is assigned only after securing succeeds, so the TLS socket property never
            // exposes a half-negotiated socket.
            socket = connection;
            return connection;
        }

        /// <inheritdoc />
        protected override async Task<Tuple<eqafg, sbjtz>> yqhgf()
        {
            lhgvg connection = await ConnectAsync().ConfigureAwait(false);
            // A connection that already implements the transport type is used as it is; otherwise
            // it is wrapped in a fast or generic transport.
            eqafg transport = connection as eqafg;
            if (transport == null)
            {
                System.Net.Sockets.Socket rawSocket = null;
                rulgd wrapper = connection as rulgd;
                if (wrapper != null)
                {
                    rawSocket = wrapper.aaeqx();
                }
                else if (connection.GetType() == typeof(jowgp))
                {
                    rawSocket = ((jowgp)connection).qgozr();
                }

                if (rawSocket != null)
                {
                    rvjlp(jvmqm.pznkl, "http client", "Using quick transport mode.");
                    // The fast mode works on the raw system socket and bypasses the wrapper's own
                    // read and write path.
                    transport = new cpcod(rawSocket);
                }
                else
                {
                    rvjlp(jvmqm.pznkl, "http client", "Using transport factory.");
                    transport = new rbidl(connection);
                }
            }

            nsvgt stream = new nsvgt(transport);
            // The same stream object serves as both members of the pair, so reads and writes share
            // one connection.
            return new Tuple<eqafg, sbjtz>(stream, stream);
        }

        /// <summary>Updates the flag on the TLS socket of the current connection.</summary>
        public override void xevml(bool enable)
        {
            zqemp current = edvsv;
            if (current == null)
            {
                return;
            }

            tbikc tls = current.dlqor as tbikc;
            dfsky container;
            // The TLS socket may sit inside a container, so the container is searched when the
            // connection itself is not a TLS socket.
            if (tls == null && (container = current.dlqor as dfsky) != null)
            {
                tls = container.djzyg<tbikc>();
            }

            if (tls == null)
            {
                return;
            }

            // When the nullable setting has a value, it overrides the argument; the argument is
            // used only while the setting is null.
            enable = kftey ?? enable;
            if (enable)
            {
                // Only the one flag bit is set or cleared, and the other bits in the options value
                // are kept.
                tls.jxbio.yfhae |= tuagy.qutxc;
            }
            else
            {
                tls.jxbio.yfhae &= ~tuagy.qutxc;
            }
        }

        private static bool IsCertificateError(rgezs error)
        {
            lxlsj alert = error.okhzw;
            if (alert == null)
            {
                return false;
            }

            byte code = (byte)alert.ilkuz;
            // Alert codes 42 through 46 are treated as certificate errors, along with one extra
            // alert value, whatever its numeric code.
            if ((code >= 42 && code <= 46) || alert.ilkuz == qgxwh.kjjjn)
            {
                return true;
            }

            return false;
        }

        /// <summary>Determines whether the specified exception can be ignored.</summary>
        /// <param name="error">The exception.</param>
        /// <returns>True if the exception can be ignored.</returns>
        public override bool jkpri(Exception error)
        {
            rgezs tlsError = error as rgezs;
            if (tlsError != null)
            {
                // TLS failures that are not certificate errors count as ignorable, while
                // certificate errors are always reported.
                return !IsCertificateError(tlsError);
            }

            return base.jkpri(error);
        }

        /// <inheritdoc />
        protected override void gdlkx(mvfmm state)
        {
            // Heartbeat setup needs the flag enabled, settings present, a TLS connection and a
            // global condition; if any one is missing, the method returns without touching the
            // state.
            if (!cdtps)
            {
                return;
            }

            if (gphot == null)
            {
                return;
            }

            tbikc tls = tabdl;
            if (tls == null || !xrpcj.eypsd)
            {
                return;
            }

            yjiqd heartbeat = tls.womao(zwldc.yklll);
            // The heartbeat is stored in the state only when the check on its flag passes, so the
            // state keeps its earlier value otherwise.
            if (!heartbeat.sxhvq)
            {
                state.wpaxq = heartbeat;
                rvjlp(jvmqm.pznkl, "http client", "Heartbeat initialized.");
            }
        }

        private static lgvrt MapStatus(vtntq status)
        {
            switch (status)
            {
            case vtntq.uhykl:
                return lgvrt.lmphk;
            case vtntq.zgmez:
                return lgvrt.ndgos;
            case vtntq.yjcps:
                return lgvrt.pylbr;
            case vtntq.fpfpn:
                return lgvrt.rnljl;
            case vtntq.wwtmp:
                return lgvrt.kxbnl;
            case vtntq.qilvq:
                return lgvrt.yvzcp;
            case vtntq.khpjz:
            // Both of these proxy statuses map to one request status.
            case vtntq.akrhc:
                return lgvrt.gryxb;
            default:
                // Any proxy status not listed maps to a single fallback status.
                return lgvrt.bghpx;
            }
        }

        /// <summary>Gets the error.</summary>
        /// <param name="message">The message.</param>
        /// <param name="status">The status.</param>
        /// <param name="error">The ex.</param>
        /// <returns>The exception.</returns>
        protected override Rebex.Net.HttpException iuyim(string message, lgvrt status, Exception error)
        {
            // Proxy and TLS errors replace the incoming status, and their own message is used in
            // place of the message passed in.
            if (error is vmzeg proxyError)
            {
                status = MapStatus(proxyError.fwwqm);
                return new Rebex.Net.HttpException(error.Message, status, error);
            }

            rgezs tlsError = error as rgezs;
            if (tlsError != null)
            {
                status = (IsCertificateError(tlsError) ? lgvrt.zkchz : lgvrt.ypxbt);
                return new Rebex.Net.HttpException(error.Message, status, error);
            }

            return base.iuyim(message, status, error);
        }

        /// <summary>
        /// Creates simple stream access for the current connection.
        /// </summary>
        /// <remarks>
        /// This method should not be used with other methods at once.
        /// Use it as transport stream for other layers of protocols.
        /// </remarks>
        public eqafg poqwe()
        {
            ArraySegment<byte> buffered;
            // Bytes already read into the buffer are handed to the new stream, so data received
            // ahead of time is not lost.
            return new qqbxn(hkslv().ywomc(out buffered), buffered);
        }
    }
}
