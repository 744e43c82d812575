using Rebex;
using Rebex.Net;
using Rebex.Net.Tls13;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace ntcst
{
    internal class fdqyp: otdte, qkatq, drdac, IDisposable, IAsyncDisposable, kbhjd, yygpu, kdind, xrnax
    {
        public const int nqnsi = 60000;

        private const int ClearedReadResult = -255;

        private const string NotSupportedMessage = "This functionality is not supported by this socket type.";

        private const string RenegotiationNotSupportedMessage = "Renegotiation is not supported by the TLS 1.3 protocol.";

        public fdqyp(hhzul options, auegz logger)
        {
            innerChannel = options.nyfip;
            innerSocket = options.mtssn;
            connectionSettings = options.ckyew;
            timeouts = new rzhzy(TimeSpan.MaxValue, TimeSpan.MaxValue, TimeSpan.FromMilliseconds(nqnsi));
            availableDataReader = byonh.xepeq(innerChannel);
            handshakeState = bzxfe<dlfkv>.zgvqo;
            tlsContext = options.fefhc ?? abelj.kjsrt();
            ownsTlsContext = options.fefhc == null;
            activeChannel = secureChannel = bzxfe<mmasp>.zgvqo;
            locto = tlsContext.syuhb;
            asyncDraterior = innerSocket as hlnwk;
            negotiationStarted = new impqd();
            pendingRead = completedRead;
            logWriter = logger;
            endOfStreamReached = new impqd();
            receiveShutdown = new impqd();
        }

        public bool vglht(int microSeconds, qnrvu mode)
        {
            try
            {
                if (activeChannel.imohg)
                    return PollSecure(microSeconds, activeChannel.rqbub());
                if (endOfStreamReached.qiych)
                    return true;
                return innerSocket.vglht(microSeconds, mode);
            }
            catch (Tls13Exception e)
            {
                throw TlsException.Wrap(e);
            }
            catch (ObjectDisposedException)
            {
                throw new OperationCanceledException();
            }
        }

        private bool PollSecure(int microSeconds, mnaup channel)
        {
            var start = Environment.TickCount;
            int now;
            now = start;

            for (; ; )
            {
                // wait for app data

                if (pendingRead == null)
                {
                    if (microSeconds == 0 && GetAvailableBytes() == 0 && !innerSocket.vglht(0, qnrvu.rjzta))
                        return false;
                    pendingRead = channel.lbdls(xoyxf.jydpj, vpnsp.wxvrx.iroyz);
                }

                // wait (for defined timeout)

                int received;

                if (!pendingRead.IsCompleted)
                {
                    // calculate time that has passed
                    // if timeout is exceeded, return false

                    var elapsed = (now - start) * 1000L;
                    if (microSeconds == 0 || (microSeconds > 0 && elapsed > microSeconds))
                        return false;

                    var timeout = microSeconds > 0 ? TimeSpan.FromMilliseconds((microSeconds - elapsed) * 0.001) : TimeSpan.FromMilliseconds(vpnsp.wxvrx.epttt);

                    // wait for read task

                    if (!crnfj.sfphn(pendingRead, timeout) && !pendingRead.IsCompleted)
                        return false;
                }
                else
                {
                    // no need to wait for task

                    crnfj.xfuda(pendingRead);
                }

                // read task completed

                // cache number of read bytes

                received = pendingRead.Result;
                pendingRead = null;

                // was socket cleared?

                if (received == ClearedReadResult || GetAvailableBytes() > 0)
                    return true;

                // check for EOF

                if (received == 0)
                {
                    endOfStreamReached.pnfek();

                    DetachSecureChannel();

                    return true;
                }

                now = Environment.TickCount;
            }

        }

        public int cdbyp(byte[] buffer)
        {
            return ymwag(buffer, 0, buffer.Length, SocketFlags.None);
        }

        public int ccxhg(byte[] buffer, SocketFlags socketFlags)
        {
            return ymwag(buffer, 0, buffer.Length, socketFlags);
        }

        public int yuyaw(byte[] buffer, int size, SocketFlags socketFlags)
        {
            return ymwag(buffer, 0, size, socketFlags);
        }

        public int refjx(byte[] buffer, int offset, int size)
        {
            return ymwag(buffer, offset, size, SocketFlags.None);
        }

        public int oymvc(ArraySegment<byte> segment)
        {
            return ymwag(segment.Array, segment.Offset, segment.Count, SocketFlags.None);
        }

        public int ymwag(byte[] buffer, int offset, int size, SocketFlags socketFlags)
        {
            try
            {
                var task = SendCoreAsync(buffer, offset, size);

                crnfj.xfuda(task);

                return task.Result;
            }
            catch (Tls13Exception e)
            {
                throw TlsException.Wrap(e);
            }
            catch (ObjectDisposedException)
            {
                throw new OperationCanceledException();
            }
        }

        public int lwddn(byte[] buffer)
        {
            return pkevc(buffer, 0, buffer.Length, SocketFlags.None);
        }

        public int bcmfj(byte[] buffer, SocketFlags socketFlags)
        {
            return pkevc(buffer, 0, buffer.Length, socketFlags);
        }

        public int lomkv(byte[] buffer, int size, SocketFlags socketFlags)
        {
            return pkevc(buffer, 0, size, socketFlags);
        }

        public int ucqhs(byte[] buffer, int offset, int size)
        {
            return pkevc(buffer, offset, size, SocketFlags.None);
        }

        public int qwffs(ArraySegment<byte> segment)
        {
            return pkevc(segment.Array, segment.Offset, segment.Count, SocketFlags.None);
        }

        public int pkevc(byte[] buffer, int offset, int size, SocketFlags socketFlags)
        {
            try
            {
                var task = ReceiveCoreAsync(buffer, offset, size);

                crnfj.xfuda(task);

                return task.Result;
            }
            catch (Tls13Exception e)
            {
                throw TlsException.Wrap(e);
            }
            catch (ObjectDisposedException)
            {
                throw new OperationCanceledException();
            }
        }

        public void obkdc()
        {
            var task = NegotiateCoreAsync();

            crnfj.xfuda(task);
        }

        public ndpoi<yihfx> dhwmm()
        {
            var task = NegotiateCoreAsync();

            crnfj.xfuda(task);

            return task.Result;
        }

        public void eqwtv()
        {
            throw new InvalidOperationException(RenegotiationNotSupportedMessage);
        }

        public void bhbku()
        {
            try
            {
                if (!negotiationStarted.muelp())
                    throw new InvalidOperationException("Socket has not been secured yet.");

                var channel = activeChannel;
                DetachSecureChannel();
                if (channel.imohg)
                    ((IDisposable)channel.rqbub()).Dispose();
            }
            catch (Tls13Exception e)
            {
                throw TlsException.Wrap(e);
            }
        }

        public void nzooj(EndPoint remoteEndPoint)
        {
            SetServerNameFromEndPoint(remoteEndPoint);
            innerSocket.nzooj(remoteEndPoint);
        }

        public void oreps(string host, int port)
        {
            serverName = new minyb(host);
            innerSocket.oreps(host, port);
        }

        public void xxdms(SocketShutdown how)
        {
            ShutdownCoreAsync(how).Wait();
        }

        public void glthn()
        {
            try
            {
                DetachSecureChannel();
                if (secureChannel.imohg)
                    ((IDisposable)secureChannel.rqbub()).Dispose();
                else
                    innerSocket.glthn();
                if (ownsTlsContext)
                    tlsContext.glthn();
            }
            catch (Tls13Exception e)
            { 
                throw TlsException.Wrap(e);
            }
        }

        public string gfcjw
        {
            get { return serverName.omgwa ? serverName.vmsko : string.Empty; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    serverName = default(minyb);
                else
                    serverName = new minyb(value);
            }
        }

        public void Dispose()
        {
            glthn();
        }

        public EndPoint fwkrn(iohti socket)
        {
            throw new NotSupportedException("This method is no longer supported.");
        }

        public iohti kwkec()
        {
            throw new NotSupportedException("This method is no longer supported.");
        }

        public Socket uzxxi { get { return tkkpi.puoke(innerSocket).lnzmc.vwnxt((Socket)null); } }

        public int qymsc
        {
            get { return timeouts.jlzjp; }
            set
            {
                timeouts.txlds(value);
                innerSocket.qymsc = timeouts.epttt;
            }
        }

        public int ccvoc
        {
            get { return timeouts.jlzjp; }
            set
            {
                timeouts.meexc(value);

                var socket = tkkpi.puoke(innerSocket).lnzmc;
                if (socket.imohg)
                    socket.rqbub().ReceiveTimeout = timeouts.epttt;
                else
                    innerSocket.qymsc = timeouts.epttt;
            }
        }

        public int ztqux
        {
            get { return timeouts.bhdcm; }
            set
            {
                timeouts.fgwms(value);

                var socket = tkkpi.puoke(innerSocket).lnzmc;
                if (socket.imohg)
                    socket.rqbub().SendTimeout = timeouts.rsawm;
                else
                    innerSocket.qymsc = timeouts.rsawm;
            }
        }

        public EndPoint ikpyl { get { return innerSocket.ikpyl; } }

        public EndPoint slhqq { get { return innerSocket.slhqq; } }

        public qlcbt lcmmh { get { return new qlcbt(innerSocket); } }

        public bool btpab { get { return innerSocket.btpab; } }

        public uantb vfriz
        {
            get
            {
                try
                {
                    return gvnxf.uizua<ntpzh, uantb>(gvnxf.uizua<dlfkv, ntpzh>(gvnxf.dyjfn<dlfkv>(handshakeState, static state => state.zyddk), static state => state.gcits), static session => new uantb(session)).vwnxt((uantb)null);
                }
                catch (Tls13Exception e)
                {
                    throw TlsException.Wrap(e);
                }
            }
        }

        public mgbny upisn
        {
            get
            {
                try
                {
                    if (!handshakeState.gnamd)
                        return gvnxf.mqgsu<mgbny>(gvnxf.uizua<dlfkv, bzxfe<mgbny>>(gvnxf.dyjfn<dlfkv>(handshakeState, static state => state.zyddk), static state => state.izymw)).vwnxt((mgbny)null);
                    return mgbny.tpqig;
                }
                catch (Tls13Exception e)
                {
                    throw TlsException.Wrap(e);
                }
            }
        }

        public byte[] cvyhx()
        {
            try
            {
                if (locto.Entity == TlsConnectionEnd.Server)
                    return null;

                if(handshakeState.gnamd)
                    return null;

                return gvnxf.uizua<dlfkv, byte[]>(gvnxf.dyjfn<dlfkv>(handshakeState, static state => state.zyddk), static state => state.ghuuk.xexfe()).vwnxt((byte[])null);
            }
            catch (Tls13Exception e)
            {
                throw TlsException.Wrap(e);
            }
        }

        public string sciwo
        {
            get
            {
                try
                {
                    return gvnxf.uizua<dlfkv, string>(gvnxf.dyjfn<dlfkv>(handshakeState, static state => state.zyddk), static state => !String.IsNullOrEmpty(state.hhnnb) ? state.hhnnb : null).dkujv(static () => null);
                }
                catch (Tls13Exception e)
                {
                    throw TlsException.Wrap(e);
                }
            }
        }

        public rdvpu bsqgg { get { try { return gvnxf.mqgsu<rdvpu>(gvnxf.uizua<dlfkv, bzxfe<rdvpu>>(gvnxf.dyjfn<dlfkv>(handshakeState, static state => state.zyddk), static state => gvnxf.mqgsu<rdvpu>(gvnxf.uizua<qfrxc, bzxfe<rdvpu>>(state.kzlut, static keys => keys.mypej)))).vwnxt((rdvpu)null); } catch (Tls13Exception e) { throw TlsException.Wrap(e); } } }

        public rdvpu dtzhp { get { try { return gvnxf.mqgsu<rdvpu>(gvnxf.uizua<dlfkv, bzxfe<rdvpu>>(gvnxf.dyjfn<dlfkv>(handshakeState, static state => state.zyddk), static state => gvnxf.mqgsu<rdvpu>(gvnxf.uizua<qfrxc, bzxfe<rdvpu>>(state.kzlut, static keys => keys.gqpyj)))).vwnxt((rdvpu)null); } catch (Tls13Exception e) { throw TlsException.Wrap(e); } } }

        public bool gizep { get { return activeChannel.imohg; } }

        public TlsConnectionEnd dsxdr { get { return locto.Entity; } }

        public dltgf yowio { get { return dltgf.ejjvc; } }

        public TlsParameters locto
        {
            get { return parameters; }
            set
            {
                if (parameters != null && parameters.ReadOnly)
                    throw new InvalidOperationException("Cannot change parameters that are being used for a socket at the moment.");

                if (value == null)
                    value = new TlsParameters();

                parameters = value.ReadOnly ? value.Clone() : value;
            }
        }

        public zisac apygx
        {
            get { return attachedData; }
            set { attachedData = value; }
        }

        public int zkipq
        {
            get
            {
                try
                {
                    return GetAvailableBytes();
                }
                catch (Tls13Exception e)
                {
                    throw TlsException.Wrap(e);
                }
            }
        }

        public string lbwbj { get { return null; } }

        public bool mpqzz(int microSeconds)
        {
            return vglht(microSeconds, qnrvu.rjzta);
        }

        private void SetServerNameFromEndPoint(EndPoint endPoint)
        {
            var ipEndPoint = endPoint as IPEndPoint;
            if (ipEndPoint == null || ipEndPoint.Address == null)
                serverName = default(minyb);
            else
                serverName = new minyb(ipEndPoint.Address.ToString());
        }

        [SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "Do not modify code when generating."), SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Do not modify code when generating.")]
        private readonly itbke connectionSettings;
        [SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "Do not modify code when generating."), SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Do not modify code when generating.")]
        private readonly auegz logWriter;
        [SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "Do not modify code when generating."), SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Do not modify code when generating.")]
        private readonly impqd negotiationStarted;
        [SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "Do not modify code when generating."), SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Do not modify code when generating.")]
        private readonly impqd endOfStreamReached;
        [SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "Do not modify code when generating."), SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Do not modify code when generating.")]
        private readonly abelj tlsContext;
        [SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "Do not modify code when generating."), SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Do not modify code when generating.")]
        private readonly bool ownsTlsContext;
        [SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "Do not modify code when generating."), SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Do not modify code when generating.")]
        private readonly iohti innerSocket;
        [SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "Do not modify code when generating."), SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Do not modify code when generating.")]
        private readonly byonh availableDataReader;
        [SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "Do not modify code when generating."), SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Do not modify code when generating.")]
        private readonly kbhjd innerChannel;
        [SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "Do not modify code when generating."), SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Do not modify code when generating.")]
        private Task<int> pendingRead;
        [SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "Do not modify code when generating."), SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Do not modify code when generating.")]
        private Rebex.Net.TlsParameters parameters;
        [SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "Do not modify code when generating."), SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Do not modify code when generating.")]
        private readonly rzhzy timeouts;
        [SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "Do not modify code when generating."), SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Do not modify code when generating.")]
        private bzxfe<mmasp> activeChannel;
        [SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "Do not modify code when generating."), SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Do not modify code when generating.")]
        private bzxfe<mmasp> secureChannel;
        [SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "Do not modify code when generating."), SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Do not modify code when generating.")]
        private minyb serverName;
        [SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "Do not modify code when generating."), SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Do not modify code when generating.")]
        private readonly impqd receiveShutdown;
        [SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "Do not modify code when generating."), SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Do not modify code when generating.")]
        private bzxfe<dlfkv> handshakeState;

        private sujdp CreateHandshakeOptions()
        {
            handshakeState = (dlfkv)new nacfb { oxppw = tlsContext.aivls };

            var cipherSuites = parameters.GetAllowedCipherSuites();

            var namedGroups = parameters.GetAllowedNamedGroups();

            var groups = namedGroups.cgqjv;
            if (groups.hyocr)
                throw new TlsException(tuvcu.yxhbv, diueo.qukzr, "Unable to use TLS 1.3. No usable named groups are available.");

            var signatureAlgorithms = parameters.GetAllowedSignatureAlgorithms().vimbo;
            if (signatureAlgorithms.hyocr)
                throw new TlsException(tuvcu.yxhbv, diueo.qukzr, "All usable signature algorithms have been disabled.");

            var versions = slxep.pgzdu(parameters);

            vwwcz<ntpzh> resumableSessions;

            if (parameters.Session != null && parameters.Session.daqof)
            {
                var storedSession = parameters.Session.fiizb;
                resumableSessions = (vwwcz<ntpzh>)storedSession.rqbub();
            }
            else
            {
                resumableSessions = omafv.avulv<ntpzh>();
            }

            var certificateHandler = new sltsj(tlsContext, parameters);

            var statusHandler = new oserk(parameters);

            return new sujdp(cipherSuites.uqijn, cipherSuites.awrik, namedGroups.kxgws, namedGroups.kqcij, signatureAlgorithms)
            {
                ohofl = versions,
                jpdjp = !String.IsNullOrEmpty(parameters.CommonName) ? new minyb(parameters.CommonName) : serverName,
                yovob = parameters,
                yqkqg = true,
                ieaun = resumableSessions,
                penzh = parameters.GetAllowedExchangeModes(),
                pezkz = parameters.SendOcspStatusRequest,
                iygnb =
                    {
                        vbkoa = certificateHandler,
                        vluqx = certificateHandler,
                        kqnhq = statusHandler,
                        zufds = handshakeState
                    }
            };
        }

        private void DetachSecureChannel()
        {
            activeChannel = bzxfe<mmasp>.zgvqo;

            if (availableDataReader != null)
                availableDataReader.ikyna = null;
        }

        [SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "Do not modify code when generating."), SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Do not modify code when generating.")]
        private readonly hlnwk asyncDraterior;

        private hlnwk GetAsyncDraterior()
        {
            if (asyncDraterior == null)
                throw new NotSupportedException(NotSupportedMessage);

            return asyncDraterior;
        }

        private static readonly Task<int> completedRead = lsvcx.kmwpi(1);

        private int GetAvailableBytes()
        {
            var task = availableDataReader.lhtvn(); crnfj.xfuda(task);

            return task.Result;
        }

        public inbgd apniz()
        {
            try
            {
                return (inbgd)(gwgcc.kxtof(innerSocket) == inbgd.blxri || HasAvailableBytes() ? 1 : 0);
            }
            catch (Tls13Exception e)
            {
                throw TlsException.Wrap(e);
            }
        }

        private bool HasAvailableBytes()
        {
            return GetAvailableBytes() > 0;
        }

        public IAsyncResult krgcg(EndPoint remoteEndPoint, AsyncCallback callback, object state)
        {
            SetServerNameFromEndPoint(remoteEndPoint);

            return GetAsyncDraterior().krgcg(remoteEndPoint, callback, state);
        }

        public IAsyncResult hpdvu(string host, int port, AsyncCallback callback, object state)
        {
            serverName = new minyb(host);

            return GetAsyncDraterior().hpdvu(host, port, callback, state);
        }

        public void idrex(IAsyncResult asyncResult)
        {
            GetAsyncDraterior().idrex(asyncResult);
        }

        public IAsyncResult xvxzp(iohti socket, AsyncCallback callback, object state)
        {
            throw new NotSupportedException("This method is no longer supported.");
        }

        public EndPoint zehbf(IAsyncResult asyncResult)
        {
            throw new NotSupportedException("This method is no longer supported.");
        }

        public IAsyncResult jmluo(AsyncCallback callback, object state)
        {
            throw new NotSupportedException("This method is no longer supported.");
        }

        public iohti gabmr(IAsyncResult asyncResult)
        {
            throw new NotSupportedException("This method is no longer supported.");
        }

        public IAsyncResult kdxgp(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state)
        {
            var segment = wnmze.ntyzp(buffer, offset, size);

            try
            {
                var task =
                    activeChannel.imohg ?
                        ((yygpu)activeChannel.rqbub()).uwunt((ArraySegment<byte>)segment) :
                        ((yygpu)innerChannel).uwunt((ArraySegment<byte>)segment).WaitAsync(TimeSpan.FromMilliseconds(qymsc));

                return gjleo.aysii(callback, state, task);
            }
            catch (Tls13Exception e)
            {
                throw TlsException.Wrap(e);
            }
        }

        public int lwnyg(IAsyncResult asyncResult)
        {
            try { return gjleo.brvrd<int>(asyncResult); } catch (Tls13Exception e) { throw TlsException.Wrap(e); }
        }

        public IAsyncResult swizr(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state)
        {
            var segment = wnmze.ntyzp(buffer, offset, size);

            try
            {
                var task =
                    activeChannel.imohg ?
                        ((xrnax)activeChannel.rqbub()).rbirh((ArraySegment<byte>)segment) :
                        ((xrnax)innerChannel).rbirh((ArraySegment<byte>)segment).WaitAsync(TimeSpan.FromMilliseconds(qymsc));

                return gjleo.aysii(callback, state, task);
            }
            catch (Tls13Exception e)
            {
                throw TlsException.Wrap(e);
            }
        }

        public int fqzgq(IAsyncResult asyncResult)
        {
            try { return gjleo.brvrd<int>(asyncResult); } catch (Tls13Exception e) { throw TlsException.Wrap(e); }
        }

        public IAsyncResult tmadm(AsyncCallback callback, object state)
        {
            return gjleo.aysii(callback, state, ygykl());
        }

        public void zdvzr(IAsyncResult asyncResult)
        {
            gjleo.baymu(asyncResult);
        }

        public async Task ygykl()
        {
            await NegotiateCoreAsync().ConfigureAwait(false);
        }

        public Task<ndpoi<yihfx>> wkrsx()
        {
            return NegotiateCoreAsync();
        }

        public Task ktsrh()
        {
            if (activeChannel.gnamd)
                throw new InvalidOperationException("Cannot send session ticket because the connection has not been secured. Call NegotiateAsync method first.");

            try
            {
                return activeChannel.rqbub().fhofv();
            }
            catch (Tls13Exception e)
            {
                throw TlsException.Wrap(e);
            }
            catch (ObjectDisposedException)
            {
                throw new OperationCanceledException();
            }
        }

        public Task<int> rbirh(ArraySegment<byte> segment)
        {
            return ReceiveCoreAsync(segment.Array, segment.Offset, segment.Count);
        }

        public async Task<int> uwunt(ArraySegment<byte> segment)
        {
            try
            {
                return await SendCoreAsync(segment.Array, segment.Offset, segment.Count).ConfigureAwait(false);
            }
            catch (Tls13Exception e)
            {
                throw TlsException.Wrap(e);
            }
            catch (ObjectDisposedException)
            {
                throw new OperationCanceledException();
            }
        }

        [SuppressMessage("CodeQuality", "IDE0059:Unnecessary assignment of a value", Justification = "Third-party IDE quirk.")]
        public async Task wbixh()
        {
            try
            {
                await ShutdownCoreAsync(SocketShutdown.Send).ConfigureAwait(false);
            }
            catch (Tls13Exception e)
            {
                throw TlsException.Wrap(e);
            }
        }

        private async Task<ndpoi<yihfx>> NegotiateCoreAsync()
        {
            if (!negotiationStarted.pnfek())
                throw new InvalidOperationException("Socket is already secured.");

            parameters = parameters.CloneReadOnly();

            parameters.CheckDefaultServerCertificate();

            var options = CreateHandshakeOptions();

            var settings = new vagid((ekpnb)(locto.Entity != TlsConnectionEnd.Client ? 2 : 1), (vpnsp)timeouts, slxep.pgzdu(parameters), options.iygnb);

            var channel = new kgrtz(innerChannel, connectionSettings, logWriter, settings);

            availableDataReader.ikyna = channel;

            activeChannel = secureChannel = (bzxfe<mmasp>)channel;

            handshakeState.rqbub().ylgwa = channel.ffjzf;

            var result = await channel.ovjrb(options).ConfigureAwait(false);

            if (result.gdmwo) 
                suqze.ztqke(logWriter, wktdp.pxwxw, "TLS", "Connection secured using cipher: {0}.", upisn);

            return result;
        }

        [SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "Do not modify code when generating."), SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Do not modify code when generating.")]
        private zisac attachedData;

        private Task<int> ReceiveCoreAsync(byte[] buffer, int offset, int count)
        {
            var segment = wnmze.ntyzp(buffer, offset, count);

            if (receiveShutdown.qiych)
                throw new TlsException("Could not receive data. (Receive) channel is invalid/disposed.");

            if (endOfStreamReached.qiych)
                return lsvcx.eirqu;

            return ReceiveAfterPendingAsync(buffer, offset, count, segment);
        }

        private async Task<int> ReceiveAfterPendingAsync(byte[] buffer, int offset, int count, fdobv<byte> segment)
        {
            try
            {
                if (pendingRead != null)
                {
                    if (!pendingRead.IsCompleted)
                        await pendingRead.WaitAsync(timeouts.iroyz).ConfigureAwait(false);
                    else
                        await pendingRead.ConfigureAwait(false);

                    pendingRead = null;
                }

                var receive = (activeChannel.imohg ? ((xrnax)activeChannel.rqbub()).rbirh((ArraySegment<byte>)segment) : crnfj.lncpg(innerSocket.pkevc(buffer, offset, count, SocketFlags.None))).ConfigureAwait(false);

                var received = await receive;

                if (received == 0)
                    endOfStreamReached.pnfek();

                return received;
            }
            catch (Tls13Exception e)
            {
                throw TlsException.Wrap(e);
            }
            catch (ObjectDisposedException)
            {
                throw new OperationCanceledException();
            }
        }

        private Task<int> SendCoreAsync(byte[] buffer, int offset, int count)
        {
            var segment = wnmze.ntyzp(buffer, offset, count);

            return !activeChannel.imohg ? ((yygpu)innerChannel).uwunt((ArraySegment<byte>)segment).WaitAsync(TimeSpan.FromMilliseconds(qymsc)) : ((yygpu)activeChannel.rqbub()).uwunt((ArraySegment<byte>)segment);
        }

        [SuppressMessage("CodeQuality", "IDE0059:Unnecessary assignment of a value", Justification = "Third-party IDE quirk.")]
        private async Task ShutdownCoreAsync(SocketShutdown how)
        {
            try
            {
                if (how == SocketShutdown.Receive)
                {
                    receiveShutdown.pnfek();

                    return;
                }

                if (activeChannel.imohg)
                {
                    await ((yygpu)activeChannel.rqbub()).wbixh().ConfigureAwait(false);

                    return;
                }

                Rebex.Utils.Functional.FuncUtils.WithExceptionGuard(() => innerSocket.xxdms(how));
            }
            finally
            {
                if (how == SocketShutdown.Both)
                    receiveShutdown.pnfek();
            }
        }

        [SuppressMessage("CodeQuality", "IDE0059:Unnecessary assignment of a value", Justification = "Third-party IDE quirk."), SuppressMessage("Usage", "VSTHRD107:Avoid awaiting within a lock", Justification = "Third-party bug.")]
        public async ValueTask DisposeAsync()
        {
            try
            {
                DetachSecureChannel();

                if (secureChannel.imohg)
                    await ((IAsyncDisposable)secureChannel.rqbub()).DisposeAsync().ConfigureAwait(false);
                else
                    innerSocket.glthn();

                if (ownsTlsContext)
                    await tlsContext.grymk().ConfigureAwait(false);
            }
            catch (Tls13Exception e)
            {
                throw TlsException.Wrap(e);
            }
        }

        private static fdobv<ojgwo> supportedBindingTypes = wnmze.igrpi(ojgwo.bozrm);

        public dshvp xrree(eeera bindingSpecification)
        {
            if (bindingSpecification is null)
                throw new ArgumentNullException(nameof(bindingSpecification));

            var bindingType = bindingSpecification.krecq;

            if (!gizep)
                return dshvp.ccvqb(bindingSpecification);

            if (bindingType == ojgwo.bozrm)
            {
                var details = bsqgg;
                if (details is null || details.dyybz is null)
                    return dshvp.ccvqb(bindingSpecification);
                return details.dyybz.uloyn(eeera.yaakg);
            }

            return dshvp.ccvqb(bindingSpecification);
        }

        public bool xqgyz(eeera bindingSpecification)
        {
            if (bindingSpecification is null)
                throw new ArgumentNullException(nameof(bindingSpecification));

            return gizep && supportedBindingTypes.dwafv(bindingSpecification.krecq);
        }

        public dshvp ovreh(ojgwo bindingType)
        {
            return xrree(eeera.tovzv(bindingType));
        }

        public bool dpmzb(ojgwo bindingType)
        {
            return xqgyz(eeera.tovzv(bindingType));
        }
    }
}
