/*
 * Wraps an accepted socket as an FTP control or data channel, either plain (lnvaz) or TLS-capable
 * (fjrvq), and counts the bytes sent and received over it. inxql secures the channel, klseq and
 * arkbb move data through the chosen transport, xbvku shuts it down and ijdzm disposes it. Reads,
 * writes and TLS steps report to the shared activity tracker. Data channels get numbered log names
 * from a counter shared by all instances.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Net;
using System.Net.Sockets;
using Rebex.Net.Servers.Ftp;

namespace tvxml
{
    internal class iyklj
    {
        private const int Tls13Version = 0x0304;

        /// <summary>
        /// Shared by all instances and changed only through Interlocked, so constructors running at
        /// the same time on different threads get distinct values.
        /// </summary>
        private static long channelCounter = 0;
        private readonly sfvgb transport;
        private readonly fjrvq tlsSocket;
        private readonly bool isDataChannel;
        private readonly IPEndPoint localEndPoint;
        private readonly IPEndPoint remoteEndPoint;
        private readonly rjegy settings;
        private readonly dacbt activity;
        private readonly gnmbi disposeState;
        /// <summary>
        /// Used by inxql, znujq, klseq and arkbb, and by xbvku when it gets no token of its own.
        /// </summary>
        private CancellationToken cancellationToken;

        //
        // COMMON
        //

        public IPEndPoint qsrzr => localEndPoint;
        public IPEndPoint vqkuh => remoteEndPoint;
        public CancellationToken oxkjo { get => cancellationToken; set => cancellationToken = value; }
        public zofqi rrmay { get; private set; }

        //
        // SEMIPERSISTENT STATE
        //

        public long xdapf { get; private set; }
        /// <summary>
        /// xdapf grows by each chunk arkbb sends, and ekjqj grows by each read klseq makes.
        /// </summary>
        public long ekjqj { get; private set; }

        //
        // TLS
        //

        public bool sjins { get; private set; }
        /// <summary>
        /// sjins is true while the inxql handshake is awaited, and gtoeu is set once it has
        /// completed.
        /// </summary>
        public bool gtoeu { get; private set; }

        public bool vtkgg => fuehw != null;
        public aembq fuehw { get; private set; }
        public znewn kfmcg { get; private set; }
        public yzwyl rdmqt { get; private set; }

        //
        // NETWORK
        //

        public int ourva => tlsSocket.jrnaj;


        public iyklj(Socket socket, bool secure, bool dataChannel, rjegy channelSettings, aqesf tlsParameters, dacbt activityTracker, zofqi logger, CancellationToken token)
        {
            // use external token source
            oxkjo = token;
            localEndPoint = (IPEndPoint)socket.LocalEndPoint;
            remoteEndPoint = (IPEndPoint)socket.RemoteEndPoint;
            isDataChannel = dataChannel;
            activity = activityTracker;
            settings = channelSettings;
            disposeState = new gnmbi();
            // Only data channels get a named child logger, such as "Data(17)". Control channels
            // log through the given logger.
            string channelName = dataChannel ? "Data(" + NextChannelId() + ")" : null;
            rrmay = dataChannel ? vwbrl.ukpgk(logger, channelName, 0) : logger;
            // Socket timeouts are zeroed. The time limits in this class come from the WaitAsync
            // calls in xbvku and ijdzm.
            socket.ReceiveTimeout = 0;
            socket.SendTimeout = 0;

            if (secure)
            {
                tlsSocket = fjrvq.zsacl(socket, true);
                // Uses the result of qlfdd on the given parameters. Without parameters, a new
                // aqesf is created only if the socket has none.
                if (tlsParameters != null) tlsSocket.cjhle = tlsParameters.qlfdd();
                else if (tlsSocket.cjhle == null) tlsSocket.cjhle = new aqesf();

                // nswdb is true for control channels and false for data channels.
                tlsSocket.cjhle.nswdb = !dataChannel;

                tlsSocket.wpdzp = (nqhzu)vwbrl.ukpgk(logger, dataChannel ? channelName : "TLS", 10);
                tlsSocket.zqjcs = 0;
                tlsSocket.tvbky = 0;
                tlsSocket.Timeout = 0;
                transport = tlsSocket;
            }
            else
            {
                transport = new lnvaz(socket);
            }
        }

        /// <summary>
        /// Yields ids from 1 to 9999 and skips 0. Example: the counter goes 9999 to 10000, 10000 %
        /// 10000 is 0, so it is incremented again to 10001, giving 1.
        /// </summary>
        private long NextChannelId()
        {
            long temp = Interlocked.Increment(ref channelCounter) % 10000;
            if (temp == 0) temp = Interlocked.Increment(ref channelCounter) % 10000;
            return temp;
        }

        //
        // TLS NEGOTIATION
        //

        public async Task inxql(yzwyl[] certificates)
        {
            // The certificates are stored on the TLS parameters before the handshake starts, so a
            // second call after success is rejected.
            if (tlsSocket == null) throw new FtpSessionException("Channel was not configured for TLS.", isDataChannel);
            if (gtoeu) throw new FtpSessionException("Channel is already secured with TLS.", isDataChannel);
            if (certificates.Length == 0) throw new FtpSessionException("No certificate specified.", isDataChannel);
            tlsSocket.cjhle.mglrb = certificates;

            sjins = true;
            await (tlsSocket.ywgjt()).WaitAsync(oxkjo).ConfigureAwait(false);
            sjins = false;

            gtoeu = true;

            fuehw = tlsSocket.eaond;
            kfmcg = tlsSocket.rizlf;
            rdmqt = tlsSocket.emvdn;

            ReportActivity();
        }

        public async Task znujq()
        {
            if (isDataChannel) throw new FtpSessionException("Method call not intended for data channel.", true);
            if (tlsSocket == null) throw new FtpSessionException("Channel was not configured for TLS.", isDataChannel);
            if (!gtoeu) throw new FtpSessionException("Channel is not secured with TLS yet.", isDataChannel);
            // Does nothing unless the negotiated protocol version is 0x0304, which is TLS 1.3.
            if ((int)fuehw.lgdye != Tls13Version) return;

            await (tlsSocket.fyhlh()).WaitAsync(oxkjo).ConfigureAwait(false);

            ReportActivity();
        }

        //
        // CLEAN SHUTDOWN
        //

        public async Task<mdjij> xbvku(bool awaitConfirmation = true, CancellationToken? shutdownToken = null)
        {
            vwbrl.ojutd(rrmay, "Shutting down {0} connection.", isDataChannel ? "data" : "control");

            // A null shutdownToken falls back to the channel token oxkjo.
            var token = shutdownToken.GetValueOrDefault(oxkjo);
            TimeSpan timeout = (isDataChannel ? settings.lpthi : settings.yfabx);
            bool confirmationEnabled = (isDataChannel ? settings.crnzt : settings.turac);
            TimeSpan remaining = timeout;

            try
            {
                // The first step runs xgajd on the transport, bounded by the data or control
                // timeout. Any failure ends the shutdown with xdobr.
                await (((upgvv)transport).xgajd()).WaitAsync(remaining, token).ConfigureAwait(false);
            }
            catch (Exception exc)
            {
                if (IsTimeout(exc)) vwbrl.cdoqb(rrmay, "Unable to shutdown connection. Timed out.");
                else if (vwbrl.kncik(exc)) vwbrl.cdoqb(rrmay, "Unable to shutdown connection. Canceled.");
                else vwbrl.ajhsh(rrmay, fqkvi.xhgwp, "Unable to shutdown connection. Failed: {0}", exc, true);
                return mdjij.xdobr;
            }

            // Returns pylji without waiting when the caller or the settings turn confirmation off.
            if (!awaitConfirmation || !confirmationEnabled) return mdjij.pylji;

            vwbrl.cdoqb(rrmay, "Awaiting shutdown confirmation from remote end.");

            try
            {
                long startTime = kqosd.xvcnm;

                // Up to 64 reads into the 1024-byte discard buffer, so at most 65536 bytes are
                // dropped. A read of zero or less means the peer closed, which counts as
                // confirmation.
                for (int i = 0; i < 64; i++)
                {
                    int received = ((await (szoub.awceq((upzhh)transport, discardBuffer, remaining, token)).ConfigureAwait(false)));

                    if (received <= 0)
                    {
                        vwbrl.cdoqb(rrmay, "Shutdown confirmed by remote end.");
                        return mdjij.pylji;
                    }

                    // On a data channel, any bytes received after the shutdown are reported as
                    // imnig. Control channels discard them and keep waiting.
                    if (isDataChannel)
                    {
                        vwbrl.cdoqb(rrmay, "Received unexpected data while waiting for shutdown confirmation.");
                        return mdjij.imnig;
                    }

                    // Example: with a 5000 ms timeout and 4200 elapsed, the next read gets 800 ms.
                    // At 4999 elapsed only 1 is left, so it stops as timed out.
                    long elapsed = kqosd.xvcnm - startTime;
                    double remainingMilliseconds = timeout.TotalMilliseconds - elapsed;

                    if (remainingMilliseconds <= 1)
                    {
                        vwbrl.cdoqb(rrmay, "Shutdown not confirmed. Timed out.");
                        return mdjij.xdobr;
                    }

                    remaining = TimeSpan.FromMilliseconds(remainingMilliseconds);
                }

                // The loop ends here only after 64 reads that all returned data.
                vwbrl.cdoqb(rrmay, "Shutdown not confirmed. Received too much data. Giving up.");
                return mdjij.xdobr;
            }
            catch (Exception exc)
            {
                if (IsTimeout(exc)) vwbrl.cdoqb(rrmay, "Shutdown not confirmed. Timed out.");
                else if (vwbrl.kncik(exc)) vwbrl.cdoqb(rrmay, "Shutdown not confirmed. Canceled.");
                else
                {
                    vwbrl.ajhsh(rrmay, fqkvi.xhgwp, "Shutdown not confirmed. Failed: {0}", exc, true);

                    // If a SocketException is found in the failure, its code from kimzl.kbvan is
                    // also logged in hex.
                    SocketException socketException = vwbrl.wjyeg<SocketException>(exc);
                    if (socketException != null) vwbrl.vzbzx(rrmay, fqkvi.xhgwp, "Shutdown confirmation socket error code: 0x{0:X8} ({0}).", (object)kimzl.kbvan(socketException));
                }

                return mdjij.xdobr;
            }
        }

        public async Task ijdzm()
        {
            // Goes on only when disposeState.uhscs() returns true. The transport's disposal is
            // then bounded by settings.dfhaa.
            if (!disposeState.uhscs()) return;

            await (((IAsyncDisposable)transport).DisposeAsync().AsTask()).WaitAsync(settings.dfhaa).ConfigureAwait(false);
        }

        //
        // STREAMS
        //

        public async Task<int> klseq(ArraySegment<byte> buffer)
        {
            // Makes a single read, which may return fewer bytes than the buffer holds.
            int received = await (szoub.zpyrf((upzhh)transport, buffer, oxkjo)).ConfigureAwait(false);

            // Hex dumps are logged only before TLS is in place and only at verbose level, so after
            // inxql no content is logged.
            if (!gtoeu && received > 0 && jpoyj.kjink(rrmay, fqkvi.Verbose))
            {
                vwbrl.bnyqs(rrmay, "Received data:", (mepqk<byte>)buffer.Slice(0, received));
            }

            ekjqj += received;
            ReportActivity();
            return received;
        }

        public async Task arkbb(ArraySegment<byte> buffer)
        {
            while (buffer.Count > 0)
            {
                int sent = await (szoub.rrjdg((upgvv)transport, buffer, oxkjo)).ConfigureAwait(false);
                // A send of 0 ends the loop with the rest of the buffer unsent.
                if (sent == 0) return;

                if (!gtoeu && sent > 0 && jpoyj.kjink(rrmay, fqkvi.Verbose))
                {
                    vwbrl.bnyqs(rrmay, "Sent data:", (mepqk<byte>)buffer.Slice(0, sent));
                }

                xdapf += sent;
                // Example: a 3000-byte buffer with 1024 sent leaves 1976 bytes for the next pass.
                buffer = buffer.Slice(sent);
                ReportActivity();
            }
        }


        /// <summary>
        /// Static, so every instance shares it. xbvku only counts the bytes read into it and never
        /// looks at them.
        /// </summary>
        private static ArraySegment<byte> discardBuffer = new ArraySegment<byte>(new byte[1024]);


        //
        // PRIVATE METHODS
        //

        private void ReportActivity()
        {
            // Skips reporting once disposeState.crhty is set.
            if (disposeState.crhty) return;

            activity.arrul(isDataChannel ? myfmz.fSkajDaKveenfk : myfmz.EdCvdCjUjnChzpdTgxeS);
        }

        private bool IsTimeout(Exception exc)
        {
            // Because && binds tighter than ||, a cancellation counts as a timeout only when the
            // tracker flag for this channel kind is set (xtwll for data, egniw for control).
            // Anything yeroa matches always counts.
            return (isDataChannel ? activity.xtwll : activity.egniw) && vwbrl.kncik(exc) || vwbrl.yeroa(exc);
        }
    }
}
