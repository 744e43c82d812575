/*
 * Opens the network connection for an HTTP client, optionally over TLS, and turns socket and TLS
 * failures into HttpException statuses. ConnectSocketAsync either connects directly, when the
 * factory is a plain Proxy with no proxy type, or lets the factory build and connect the socket.
 * When kqmgi is set, it then wraps the socket through tmfyq and keeps the result in the socket and
 * cipher fields. tqmpd adapts that socket to a channel for dpolo. mpqib, the channel-binding step
 * and przrm all read that stored state later, so they only see something after a connection has
 * been made.
 */
namespace axqwa
{
    using Rebex;
    using Rebex.Net;
    using Rebex.Security.Authentication;
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading.Tasks;

    internal class cwyfd : qzdsm
    {
        #region Constants

        public const string bosuc = "http/1.1";

        /// <summary>
        /// The three statuses are numeric casts. NoFailureStatus is the sentinel that
        /// GetSessionFailureStatus returns when nothing maps, and oghhn then falls back to the base
        /// handling.
        /// </summary>
        private const eeeis NoFailureStatus = (eeeis)0;

        /// <summary>
        /// cxqah uses this status for a TlsException whose alert IsCertificateError recognises;
        /// every other TlsException gets SecureChannelFailureStatus.
        /// </summary>
        private const eeeis TrustFailureStatus = (eeeis)9;

        private const eeeis SecureChannelFailureStatus = (eeeis)10;

        #endregion

        private readonly ISocketFactory socketFactory;

        /// <summary>
        /// Set only at the end of ConnectSocketAsync. It holds the TLS wrapper on the secure path
        /// and the plain socket otherwise.
        /// </summary>
        private ISocket socket;

        /// <summary>
        /// Null after a plain connection. After a secure one it holds the negotiated cipher, or
        /// TlsCipher.piocx when tmfyq returned something other than a TlsSocket.
        /// </summary>
        private TlsCipher cipher;

        private TlsParameters tlsParameters;
        private bool bindSecureChannel;
        private sgqck bindingOptions;

        /// <summary>
        /// Buffer sizes are applied only when positive. The same rule holds on both connect paths.
        /// </summary>
        private int? sendBufferSize;

        private int? receiveBufferSize;

        public TlsParameters pvefs { get { return tlsParameters; } set { tlsParameters = value; } }

        public bool owvgd { get { return bindSecureChannel; } set { bindSecureChannel = value; } }

        /// <summary>
        /// Null before connecting, on plain connections, or when an override of tmfyq returns a
        /// non-TlsSocket.
        /// </summary>
        public TlsSocket mpqib { get { return socket as TlsSocket; } }

        public TlsCipher defnv { get { return cipher; } }

        public sgqck igccm { get { return bindingOptions; } set { bindingOptions = value; } }

        public int? ctxeb { get { return sendBufferSize; } set { sendBufferSize = value; } }

        public int? wixdd { get { return receiveBufferSize; } set { receiveBufferSize = value; } }

        private static Uri CreateUri(string hostname, int port, bool secure)
        {
            if (string.IsNullOrEmpty(hostname))
                throw new ArgumentException("Hostname cannot be empty.", "host");

            if (port <= 0 || port > 65535)
                throw mmjgo.cfymi("port", port, "Port is out of range of valid values.");

            try
            {
                return new Uri(kmhqr.gqwxe("http{0}://{1}:{2}/", secure ? "s" : "", hostname, port));
            }
            catch (UriFormatException)
            {
                throw new ArgumentException("Hostname is invalid.", "host");
            }
        }

        /// <summary>
        /// The URI is built and checked before the base constructor runs, so bad input fails before
        /// any state is set.
        /// </summary>
        public cwyfd(string hostname, int port, bool secure, ISocketFactory factory) : this(CreateUri(hostname, port, secure), factory) { }

        public cwyfd(Uri uri, ISocketFactory factory = null) : base(uri) { socketFactory = pzdzm(factory); }

        /// <summary>
        /// Stores the credentials as "domain/user" when a domain is present. For example, Domain
        /// "corp" and UserName "ann" become "corp/ann". When the combined name is null, the
        /// password is not stored and the ctvvb flag is cleared again. Null credentials set hjcfo
        /// to aachq instead.
        /// </summary>
        public void qiuhi(NetworkCredential credentials)
        {
            if (credentials != null)
            {
                hdvyj = string.IsNullOrEmpty(credentials.Domain) ? credentials.UserName : credentials.Domain + "/" + credentials.UserName;
                hjcfo = wxloz.ctvvb;
                if (hdvyj != null) eolod = credentials.Password;
                else hjcfo &= ~wxloz.ctvvb;
            }
            else hjcfo = wxloz.aachq;
        }

        /// <summary>
        /// A null factory becomes a new Proxy. ConnectSocketAsync reads that Proxy with no proxy
        /// type as a request to connect directly.
        /// </summary>
        protected virtual ISocketFactory pzdzm(ISocketFactory factory) { return factory ?? new Proxy(); }

        /// <summary>
        /// Timeout, log writer and parameters are copied onto the wrapper before NegotiateAsync, so
        /// the handshake runs with them.
        /// </summary>
        protected async virtual Task<ISocket> tmfyq(ISocket inner)
        {
            var tlsSocket = TlsSocket.jtyql(inner, true);

            tlsSocket.Timeout = lagkw;
            tlsSocket.LogWriter = nxkqo;
            tlsSocket.Parameters = pvefs;

            await tlsSocket.NegotiateAsync().ConfigureAwait(false);

            return tlsSocket;
        }

        /// <summary>
        /// The direct path is taken only for an exact Proxy with ProxyType.None. Subclasses and
        /// real proxies go through CreateSocket and a synchronous Connect.
        /// </summary>
        private async Task<ISocket> ConnectSocketAsync()
        {
            ISocket connected;

            var proxy = socketFactory as Proxy;

            if (proxy != null && proxy.ProxyType == ProxyType.None && proxy.GetType() == typeof(Proxy))
            {
                var endPoint = new DnsEndPoint(fehei, zyech);

                // The object from pxcks.axcgm is cast to kmtbk, connected asynchronously to the
                // endpoint, and then asked for the resulting socket through fktwg.
                var draterior = (kmtbk)pxcks.axcgm(proxy, lagkw, endPoint);

                // Buffer sizes are applied only when positive; null or zero leaves the draterior's
                // defaults in place.
                if (ctxeb.GetValueOrDefault() > 0) draterior.vfbhr = ctxeb;
                if (wixdd.GetValueOrDefault() > 0) draterior.hplib = wixdd;

                await draterior.noxog(endPoint).ConfigureAwait(false);

                connected = draterior.fktwg();

                // The timeout is set again on the socket that fktwg returns, so the later TLS
                // wrapper and the I/O use lagkw.
                connected.Timeout = lagkw;

                draterior = null;
            }
            else
            {
                connected = socketFactory.CreateSocket();

                connected.Timeout = lagkw;

                var proxySocket = connected as ProxySocket;

                if (proxySocket != null)
                {
                    if (ctxeb.GetValueOrDefault() > 0) proxySocket.SendBufferSize = ctxeb.Value;
                    if (wixdd.GetValueOrDefault() > 0) proxySocket.ReceiveBufferSize = wixdd.Value;
                }

                connected.Connect(fehei, zyech);
            }

            // On the secure path the connected socket is replaced by tmfyq's result, and the
            // cipher is read from it only if it really is a TlsSocket.
            if (kqmgi)
            {
                if (rprsj.byjwm(nxkqo, LogLevel.Debug)) aeyxu(LogLevel.Debug, "HTTP", "Creating TlsSocket.");

                connected = await tmfyq(connected).ConfigureAwait(false);
                var tlsSocket = connected as TlsSocket;

                if (tlsSocket != null) cipher = tlsSocket.Cipher;
                else cipher = TlsCipher.piocx;
            }
            else
            {
                cipher = null;
            }

            return socket = connected;
        }

        /// <summary>
        /// Reuses the socket as the channel when it already implements ldqbu. Otherwise it tries to
        /// reach the underlying System.Net Socket, from an aagub wrapper or an exact ProxySocket,
        /// for the qaaeq adapter, and falls back to the icixa adapter. The one dpolo instance fills
        /// both tuple slots.
        /// </summary>
        protected override async Task<Tuple<ldqbu, lbtfv>> tqmpd()
        {
            var connected = await ConnectSocketAsync().ConfigureAwait(false);

            var channel = connected as ldqbu;
            if (channel == null)
            {
                Socket netSocket = null;

                var wrapper = connected as aagub;
                if (wrapper != null) netSocket = wrapper.zpzci();
                else if (connected.GetType() == typeof(ProxySocket)) netSocket = ((ProxySocket)connected).hxikn();

                if (netSocket != null)
                {
                    aeyxu(LogLevel.Debug, "HTTP", "Creating NetSocketToChannelAdapter.");
                    channel = new qaaeq(netSocket);
                }
                else
                {
                    aeyxu(LogLevel.Debug, "HTTP", "Creating RebexISocketToChannelAdapter.");
                    channel = new icixa(connected);
                }
            }

            var handler = new dpolo(channel);

            return new Tuple<ldqbu, lbtfv>(handler, handler);
        }

        /// <summary>
        /// Only adjusts the AllowSilentClose option on the current connection's TlsSocket, whether
        /// direct or unwrapped through coobe; it closes nothing itself. When tcwlq has a value it
        /// overrides the argument, so tcwlq false with an argument of true clears the flag.
        /// </summary>
        public override void przrm(bool allowSilentClose)
        {
            var connection = ubfcv;

            if (connection != null)
            {
                var tlsSocket = connection.ontno as TlsSocket;

                if (tlsSocket == null)
                {
                    var wrapper = connection.ontno as coobe;
                    if (wrapper != null) tlsSocket = wrapper.sxvrz<TlsSocket>();
                }

                if (tlsSocket != null)
                {
                    if ((allowSilentClose = tcwlq.GetValueOrDefault(allowSilentClose)))
                    {
                        tlsSocket.Parameters.Options |= TlsOptions.AllowSilentClose;
                    }
                    else
                    {
                        tlsSocket.Parameters.Options &= ~TlsOptions.AllowSilentClose;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the exception carries an alert of one of the six listed kinds; an
        /// exception with no alert yields false.
        /// </summary>
        private static bool IsCertificateError(TlsException error)
        {
            var alert = error.oxnod;

            if (alert != null) switch ((hlvnv)alert.kiouc)
            {
                case hlvnv.klqmc:
                case hlvnv.qazxh:
                case hlvnv.lfkxa:
                case hlvnv.xngxa:
                case hlvnv.xakni:
                case hlvnv.lydcc:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// TLS errors get their own answer here: certificate errors give false and all other TLS
        /// errors give true. Errors that are not TlsException are left to the base class.
        /// </summary>
        public override bool orgnv(Exception error)
        {
            var tlsError = error as TlsException;

            if (tlsError != null)
            {
                return !IsCertificateError(tlsError);
            }

            return base.orgnv(error);
        }

        /// <summary>
        /// Attaches channel binding only when owvgd is true and igccm is set. It also needs a
        /// TlsSocket whose pspye is false and jdayv.yqiae to be true; an empty binding leaves the
        /// authentication unchanged.
        /// </summary>
        protected override void oaxlj(SspiAuthentication authentication)
        {
            if ((owvgd == false) || (igccm == null)) return;

            var tlsSocket = mpqib;
            if (tlsSocket != null && tlsSocket.pspye == false && jdayv.yqiae)
            {
                var binding = tlsSocket.GetChannelBinding((ChannelBindingType)2);

                if (binding.IsEmpty == false)
                {
                    authentication.SecureChannelBinding = binding;
                    aeyxu(LogLevel.Debug, "Info", "Binding secure channel.");
                }
            }
        }

        /// <summary>
        /// SendRetryTimeout and Timeout both map to hsijz, and any status not listed maps to iindj.
        /// </summary>
        private static eeeis GetProxyFailureStatus(ProxySocketExceptionStatus status)
        {
            switch (status)
            {
                case ProxySocketExceptionStatus.ConnectFailure:
                    return eeeis.asjhd;

                case ProxySocketExceptionStatus.ConnectionClosed:
                    return eeeis.gbzsm;

                case ProxySocketExceptionStatus.NameResolutionFailure:
                    return eeeis.dfklf;

                case ProxySocketExceptionStatus.ProxyNameResolutionFailure:
                    return eeeis.wpbyj;

                case ProxySocketExceptionStatus.ReceiveFailure:
                    return eeeis.fkytw;

                case ProxySocketExceptionStatus.ServerProtocolViolation:
                    return eeeis.zscsx;

                case ProxySocketExceptionStatus.SendRetryTimeout:
                case ProxySocketExceptionStatus.Timeout:
                    return eeeis.hsijz;
            }

            return eeeis.iindj;
        }

        /// <summary>
        /// For proxy and TLS errors, the status passed in is replaced and the message comes from
        /// the exception rather than the message argument. All other errors keep both and go to the
        /// base.
        /// </summary>
        protected override HttpException cxqah(string message, eeeis status, Exception error)
        {
            var proxyError = error as ProxySocketException;

            if (proxyError != null)
            {
                status = GetProxyFailureStatus(proxyError.Status);
                return new HttpException(error.Message, status, error);
            }

            var tlsError = error as TlsException;

            if (tlsError != null)
            {
                if (IsCertificateError(tlsError))
                {
                    status = TrustFailureStatus;
                }
                else
                {
                    status = SecureChannelFailureStatus;
                }

                return new HttpException(error.Message, status, error);
            }

            return base.cxqah(message, status, error);
        }

        /// <summary>
        /// A TLS error is converted here only when its session status maps; unmapped TLS errors
        /// still reach base.oghhn.
        /// </summary>
        protected override HttpException oghhn(Exception error)
        {
            var tlsError = error as TlsException;

            if (tlsError != null)
            {
                var status = GetSessionFailureStatus(tlsError.Status);
                if (status != NoFailureStatus)
                    return new HttpException(tlsError.Message, status, tlsError);
            }

            return base.oghhn(error);
        }

        /// <summary>
        /// Only four session statuses map. Everything else returns NoFailureStatus, which tells
        /// oghhn to defer.
        /// </summary>
        private static eeeis GetSessionFailureStatus(NetworkSessionExceptionStatus status)
        {
            switch (status)
            {
                case NetworkSessionExceptionStatus.ConnectFailure:
                    return eeeis.asjhd;

                case NetworkSessionExceptionStatus.ConnectionClosed:
                    return eeeis.gbzsm;

                case NetworkSessionExceptionStatus.NameResolutionFailure:
                    return eeeis.dfklf;

                case NetworkSessionExceptionStatus.Timeout:
                    return eeeis.hsijz;
            }

            return NoFailureStatus;
        }

        /// <summary>
        /// The byte data and the segment that ykgwd().hxzlm reports through its out parameter are
        /// wrapped together in a jvahw channel.
        /// </summary>
        public ldqbu fluho()
        {
            ArraySegment<byte> segment;

            var data = ykgwd().hxzlm(out segment);
            return new jvahw(data, segment);
        }
    }
}
