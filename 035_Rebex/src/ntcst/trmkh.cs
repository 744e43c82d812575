/*
 * Client-only TLS socket that opens a TCP connection and records the host name used to reach the
 * server. Connections go through either IP or DNS endpoints, with blocking and Task-based paths,
 * and the Begin/End methods adapt the Task-based path. Before connecting, and again when
 * negotiation starts, lrcsu runs a key check against the product metadata and caches the result
 * after it first succeeds. When negotiation starts, xhejt clones the stored TlsParameters, checks
 * them, wraps the certificate verifier, fills in CommonName from the recorded host, and hands the
 * clone to the base. A lock-free event lets callers observe handshake callbacks through cqvgm.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Utils;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Threading;

namespace ntcst
{
    /// <summary>
    /// Creates a TLS encrypted connection over a TCP socket.
    /// </summary>
    public class trmkh : abelj, cqvgm
    {
        // constants
        private const string SocketName = "TlsClientSocket";
        /// <summary>
        /// Message texts reused by both the synchronous and asynchronous connect paths.
        /// </summary>
        private const string ConnectAsyncNotSupported = "ConnectAsync method is not supported.";
        private const string ConnectNotSupported = "Connect method is not supported.";
        private const string AlreadyConnected = "Socket is already connected.";
        private const string UnsupportedEndPoint = "Only IP and DNS endpoints are supported.";

        // required
        private readonly iohti socketEngine;
        /// <summary>
        /// Always the nested EmptyProvider, exposed through cqvgm.qzpkd.
        /// </summary>
        private readonly blwrs provider;

        // mutable
        private TlsParameters parameters;
        /// <summary>
        /// Host text from the last successful connect, either the DNS host or the IP address as a
        /// string; xhejt uses it as the default CommonName.
        /// </summary>
        private string serverName;
        /// <summary>
        /// Cached key check result; imohg on it lets lrcsu skip repeated checks.
        /// </summary>
        private bzxfe<izpnw> keyCheck;
        /// <summary>
        /// Backing delegate for ouyxn, updated only through compare-and-swap loops.
        /// </summary>
        private EventHandler<doctw> handshakeEvent;

        /// <summary>
        /// Initializes a new instance of the <see cref="trmkh"/> class.
        /// </summary>
        public trmkh()
            : this(new reojj())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="trmkh"/> class
        /// using the specified <see cref="Socket"/>.
        /// </summary>
        /// <param name="socket">The <see cref="Socket"/> to use.</param>
        public trmkh(Socket socket)
            : this(new reojj(socket))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="trmkh"/> class.
        /// </summary>
        internal trmkh(iohti socketEngine)
            : base(socketEngine, true, zyfgr.fcrbr)
        {
            this.keyCheck = default;
            this.socketEngine = socketEngine;
            // Defaults enable TLS 1.0 through 1.3 but not SSL 3.0.
            this.parameters = new TlsParameters { Version = TlsVersion.TLS10 | TlsVersion.TLS11 | TlsVersion.TLS12 | TlsVersion.TLS13 };
            this.provider = new EmptyProvider();
        }

        /// <summary>
        /// Replaces the stored parameters; xhejt later works on a clone of them.
        /// </summary>
        internal override void pkmei(TlsParameters value)
        {
            if (value is null)
            {
                throw new ArgumentNullException(nameof(value));
            }
            this.parameters = value;
        }

        internal override TlsParameters gosmk()
        {
            return this.parameters;
        }

        /// <summary>
        /// With end set, only a renegotiation message is logged; the parameter preparation below
        /// runs only when end is false.
        /// </summary>
        internal override void xhejt(bool end)
        {
            if (end)
            {
                this.ceyni.clcjn(wktdp.Info, "TLS", $"Starting TLS renegotiation.");
                return;
            }
            this.lrcsu();
            // Working on a clone keeps the verifier wrapper and the CommonName default out of the
            // parameters the caller set.
            TlsParameters p = this.parameters.Clone();
            if (p.Entity != TlsConnectionEnd.Client)
            {
                throw new TlsException("TlsClientSocket only supports client-side TLS.");
            }
            // Version is a flag set, so any combination containing SSL30, such as TLS12|SSL30, is
            // rejected unless AllowDeprecatedVersions is true.
            if ((p.Version & TlsVersion.SSL30) != 0 && !p.AllowDeprecatedVersions)
            {
                throw new TlsException($"SSL 3.0 has been deprecated by RFC 7568 and is prohibited by default. Use {nameof(p.AllowDeprecatedVersions)} setting to override this.");
            }
            // okilp receives this socket together with the previous verifier, which may still be
            // null.
            p.CertificateVerifier = new okilp(this, p.CertificateVerifier);
            // The recorded host is used only when no CommonName was given; if the socket never
            // connected through this class, serverName is still null here.
            if (string.IsNullOrEmpty(p.CommonName))
            {
                p.CommonName = this.serverName;
            }
            this.ceyni.clcjn(wktdp.Info, "TLS", $"Starting TLS negotiation.");
            base.pkmei(p);
        }

        internal override mzmol ukyln()
        {
            return pzgdp.ndunc();
        }

        /// <summary>
        /// On the first call, sqtep runs with the metadata from ukyln. A KeyCheckException is
        /// logged and rethrown as TlsException, and the result is cached in keyCheck. Only on that
        /// first successful pass is uhxll.ipese called, so later calls return early.
        /// </summary>
        private void lrcsu()
        {
            mzmol ec = this.ukyln();
            izpnw wp;
            if (this.keyCheck.imohg)
            {
                wp = this.keyCheck.rqbub();
                return;
            }
            try
            {
                this.keyCheck = wp = zppsc.sqtep(ec);
            }
            catch (KeyCheckException ex)
            {
                this.ceyni.clcjn(wktdp.Error, "Info", ex.Message);
                throw new TlsException(ex.Message);
            }
            uhxll.ipese(this.iteto, ec, wp, this.GetType(), this.aivls);
        }

        /// <summary>
        /// Asynchronously establishes a connection to a remote host.
        /// </summary>
        /// <param name="remoteEP">An <see cref="EndPoint"/> that represents the remote host.</param>
        /// <returns>An awaitable task.</returns>
        public async Task yrfas(EndPoint remoteEP)
        {
            this.uqfzd();
            if (remoteEP is null)
            {
                throw new ArgumentNullException(nameof(remoteEP));
            }
            // btpab on the engine marks an existing connection, so connecting twice throws.
            if (this.socketEngine.btpab)
            {
                throw new InvalidOperationException(AlreadyConnected);
            }
            IPEndPoint ipendp;
            string name;
            int port = 0;
            // For an IP endpoint no resolution happens and the address text becomes the recorded
            // name.
            if (remoteEP is IPEndPoint endPoint)
            {
                name = endPoint.Address.ToString();
                port = endPoint.Port;
                ipendp = endPoint;
                this.lrcsu();
            }
            else
            {
                DnsEndPoint dendp;
                if (remoteEP is DnsEndPoint endPoint1)
                {
                    dendp = endPoint1;
                }
                else
                {
                    throw new InvalidOperationException(UnsupportedEndPoint);
                }
                name = dendp.Host;
                port = dendp.Port;
                // lgssw is tried first, and its result decides whether DNS resolution is needed
                // below. The key check runs before any lookup.
                endPoint = oxbjx.lgssw(name, port);
                this.lrcsu();
                if (endPoint is null)
                {
                    suqze.ztqke(this.ceyni, wktdp.Info, "Info", "Resolving '{0}'.", name);
                    // aaknr bridges the callback-style myxrv lookup into an awaitable, and ftmpv
                    // builds the endpoint from the resolved host entry and the requested port.
                    ipendp = oxbjx.ftmpv(await lsvcx.aaknr<IPHostEntry>(callback => oxbjx.myxrv(name, callback), oxbjx.nxlvd).ConfigureAwait(false), port);
                }
                else
                {
                    ipendp = endPoint;
                }
            }
            // Connecting is possible only with a reojj engine; a different iohti engine makes this
            // method throw.
            reojj wd = this.socketEngine as reojj;
            if (wd is null)
            {
                throw new InvalidOperationException(ConnectAsyncNotSupported);
            }
            suqze.znqjn(this.ceyni, wktdp.Info, "Info", "Connecting to {0}:{1} using {2}.", ipendp.Address, port, SocketName);
            Socket s = wd.fneuf;
            // A missing socket is created with the target's address family, so an IPv6 target gets
            // an IPv6 socket.
            if (s is null)
            {
                wd.bdzpx(ipendp.AddressFamily);
            }
            s = wd.fneuf;
            // The engine is read again after creation; if there is still no socket, the connect is
            // abandoned.
            if (!(s is not null))
            {
                throw new InvalidOperationException(ConnectAsyncNotSupported);
            }
            await s.ConnectAsync(ipendp).ConfigureAwait(false);
            // The name is recorded only after ConnectAsync completes, so a failed connect leaves
            // the earlier value.
            this.serverName = name;
            suqze.ztqke(this.ceyni, wktdp.Debug, "Info", "Connection established (socket #{0:X}).", s.GetHashCode());
        }

        /// <summary>
        /// Asynchronously establishes a connection to a remote host.
        /// </summary>
        /// <param name="serverName">The DNS name of the remote host.</param>
        /// <param name="port">The port number of the remote host.</param>
        /// <returns>An awaitable task.</returns>
        public async Task fkxxj(string serverName, int port)
        {
            this.uqfzd();
            // Host and port are validated before the DnsEndPoint is built; the DnsEndPoint
            // constructor would also reject some of these values.
            bcvww.rtumd(serverName, nameof(serverName));
            bcvww.mlinq(port, "port");
            DnsEndPoint dep = new DnsEndPoint(serverName, port);
            await this.yrfas(dep).ConfigureAwait(false);
        }

        /// <summary>
        /// Begins an asynchronous request for a connection to a network device.
        /// </summary>
        /// <param name="remoteEP">An <see cref="EndPoint"/> that represents the remote host.</param>
        /// <param name="requestCallback">The <see cref="AsyncCallback"/> delegate.</param>
        /// <param name="state">An object containing state information for this request.</param>
        /// <returns>An <see cref="IAsyncResult"/> that references the asynchronous request.</returns>
        public IAsyncResult krgcg(EndPoint remoteEP, AsyncCallback requestCallback, object state)
        {
            // The Begin/End pair is a thin shell over dtspq, rzlrm and odjhx.
            return dtspq(remoteEP, requestCallback, state);
        }

        /// <summary>
        /// Begins an asynchronous request for a connection to a network device,
        /// using the specified remote host name and port number.
        /// </summary>
        /// <param name="host">The remote host.</param>
        /// <param name="port">The port to connect on.</param>
        /// <param name="requestCallback">The <see cref="AsyncCallback"/> delegate.</param>
        /// <param name="state">An object containing state information for this request.</param>
        /// <returns>An <see cref="IAsyncResult"/> that references the asynchronous request.</returns>
        public IAsyncResult hpdvu(string host, int port, AsyncCallback requestCallback, object state)
        {
            return rzlrm(host, port, requestCallback, state);
        }

        /// <summary>
        /// Ends a pending asynchronous connection attempt.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that references an asynchronous connection.</param>
        public void idrex(IAsyncResult asyncResult)
        {
            odjhx(asyncResult);
        }

        /// <summary>
        /// Establishes a connection to a remote host.
        /// </summary>
        /// <param name="remoteEP">An <see cref="EndPoint"/> that represents the remote host.</param>
        public void nzooj(EndPoint remoteEP)
        {
            this.mnxbo(remoteEP);
        }

        /// <summary>
        /// Mirrors yrfas step for step, except that resolution through ajhvk and Connect block, and
        /// the connect message is logged before the engine type is checked.
        /// </summary>
        internal override void mnxbo(EndPoint remoteEP)
        {
            this.uqfzd();
            if (remoteEP is null)
            {
                throw new ArgumentNullException(nameof(remoteEP));
            }
            if (this.socketEngine.btpab)
            {
                throw new InvalidOperationException(AlreadyConnected);
            }
            IPEndPoint ipendp;
            string name;
            int port = 0;
            if (remoteEP is IPEndPoint endPoint)
            {
                name = endPoint.Address.ToString();
                port = endPoint.Port;
                ipendp = endPoint;
                this.lrcsu();
            }
            else
            {
                DnsEndPoint dendp;
                if (remoteEP is DnsEndPoint endPoint1)
                {
                    dendp = endPoint1;
                }
                else
                {
                    throw new InvalidOperationException(UnsupportedEndPoint);
                }
                name = dendp.Host;
                port = dendp.Port;
                endPoint = oxbjx.lgssw(name, port);
                this.lrcsu();
                if (endPoint is null)
                {
                    suqze.ztqke(this.ceyni, wktdp.Info, "Info", "Resolving '{0}'.", name);
                    ipendp = oxbjx.ftmpv(oxbjx.ajhvk(name), port);
                }
                else
                {
                    ipendp = endPoint;
                }
            }
            suqze.znqjn(this.ceyni, wktdp.Info, "Info", "Connecting to {0}:{1} using {2}.", ipendp.Address, port, SocketName);
            reojj wd = this.socketEngine as reojj;
            if (wd is null)
            {
                throw new InvalidOperationException(ConnectNotSupported);
            }
            Socket s = wd.fneuf;
            if (s is null)
            {
                wd.bdzpx(ipendp.AddressFamily);
            }
            s = wd.fneuf;
            if (!(s is not null))
            {
                throw new InvalidOperationException(ConnectNotSupported);
            }
            s.Connect(ipendp);
            this.serverName = name;
            suqze.ztqke(this.ceyni, wktdp.Debug, "Info", "Connection established (socket #{0:X}).", s.GetHashCode());
        }

        /// <summary>
        /// Establishes a connection to a remote host.
        /// </summary>
        /// <param name="host">The DNS name of the remote host.</param>
        /// <param name="port">The port number of the remote host.</param>
        public void oreps(string host, int port)
        {
            this.mvsrc(host, port);
        }

        internal override void mvsrc(string host, int port)
        {
            this.uqfzd();
            // The value is reported under the name serverName even though the parameter here is
            // host.
            bcvww.rtumd(host, "serverName");
            bcvww.mlinq(port, "port");
            DnsEndPoint dep = new DnsEndPoint(host, port);
            this.nzooj(dep);
        }

        /// <summary>
        /// The Task starts at once; aysii ties it to the caller's callback and state as an
        /// IAsyncResult, and baymu later completes it.
        /// </summary>
        internal override IAsyncResult rzlrm(string host, int port, AsyncCallback requestCallback, object state)
        {
            Task t = fkxxj(host, port);
            return gjleo.aysii(requestCallback, state, t);
        }

        internal override IAsyncResult dtspq(EndPoint remoteEP, AsyncCallback requestCallback, object state)
        {
            Task t = yrfas(remoteEP);
            return gjleo.aysii(requestCallback, state, t);
        }

        internal override void odjhx(IAsyncResult asyncResult)
        {
            gjleo.baymu(asyncResult);
        }

        internal override bool zzynp(TlsParameters value)
        {
            // True whenever the TLS13 flag is set, which includes the constructor's default
            // parameters.
            return (value.Version & TlsVersion.TLS13) != 0;
        }

        private static readonly Func<IAsyncResult, djzuz> endConnectCallback = EndConnect;

        /// <summary>
        /// Expects the IAsyncResult's AsyncState to be the Socket that began the connect.
        /// </summary>
        private static djzuz EndConnect(IAsyncResult o)
        {
            ((Socket)o.AsyncState).EndConnect(o);
            return djzuz.ghipp;
        }

        public event EventHandler<doctw> ouyxn
        {
            // If another thread changes the delegate between the read and CompareExchange, the
            // swap fails and the loop merges again from the newer value; no lock is taken.
            add
            {
                EventHandler<doctw> prevHandler;
                EventHandler<doctw> newHandler = this.handshakeEvent;
                do
                {
                    prevHandler = newHandler;
                    EventHandler<doctw> newValue = (EventHandler<doctw>)Delegate.Combine(prevHandler, value);
                    newHandler = Interlocked.CompareExchange(ref this.handshakeEvent, newValue, prevHandler);
                } while (newHandler != prevHandler);
            }
            // Delegate.Remove returns null once the last handler goes, which makes twotp report
            // false.
            remove
            {
                EventHandler<doctw> prevHandler;
                EventHandler<doctw> newHandler = this.handshakeEvent;
                do
                {
                    prevHandler = newHandler;
                    EventHandler<doctw> newValue = (EventHandler<doctw>)Delegate.Remove(prevHandler, value);
                    newHandler = Interlocked.CompareExchange(ref this.handshakeEvent, newValue, prevHandler);
                } while (newHandler != prevHandler);
            }
        }

        bool cqvgm.twotp
        {
            get
            {
                // Reports whether any handler is subscribed at this moment.
                return this.handshakeEvent is not null;
            }
        }

        void cqvgm.vwcnq(doctw a)
        {
            // Copying to a local first means a concurrent remove cannot null the field between the
            // check and Invoke.
            EventHandler<doctw> h = this.handshakeEvent;
            h?.Invoke(this, a);
        }

        blwrs cqvgm.qzpkd
        {
            get
            {
                return this.provider;
            }
        }

        /// <summary>
        /// tgzfs returns null on every call.
        /// </summary>
        private class EmptyProvider : blwrs
        {
            internal override eeera tgzfs()
            {
                return null;
            }
        }
    }
}
