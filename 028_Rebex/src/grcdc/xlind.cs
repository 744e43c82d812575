/*
 * Wraps an accepted socket as one FTP server connection, either the control connection or a data
 * connection, over a plain channel or a TLS channel. The constructor picks the channel and the
 * logger, and xobcn runs the server-side TLS handshake and copies the negotiated protocol, cipher
 * and certificate into properties. mppcl and ypmmj move bytes through the channel, count them, and
 * call NotifyActivity, which reports activity to the owner until the dispose guard trips. kuvpj
 * shuts the channel down and may drain incoming data until the peer closes or time runs out, and
 * thufz disposes the channel once.
 */
namespace grcdc
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using System.Threading.Tasks;
    using djots;
    using epbih;
    using Rebex.Net.Servers.Ftp;
    using zass.dcdbx;
    using zass.urycf;

    internal class xlind
    {
        /// <summary>
        /// Shared by every instance and only changed through Interlocked in NextSessionId.
        /// </summary>
        private static long sessionCounter;

        private readonly muyis channel;
        private readonly bnzlq tlsSocket;
        private readonly bool isDataConnection;
        private readonly IPEndPoint localEndPoint;
        private readonly IPEndPoint remoteEndPoint;
        private readonly lepts settings;
        private readonly stzhq owner;
        private readonly npqak disposeGuard;
        /// <summary>
        /// Static 1024-byte scratch area shared by all instances; kuvpj reads into it only to see
        /// how many bytes arrive, and never uses the contents.
        /// </summary>
        private static ArraySegment<byte> drainBuffer = new ArraySegment<byte>(new byte[1024]);

        private CancellationToken cancellationToken;
        private wivgy logger;
        private long bytesSent;
        private long bytesReceived;
        private bool handshaking;
        private bool secured;
        private qydwn protocolInfo;
        private jaipz cipherInfo;
        private mnydc selectedCertificate;

        public IPEndPoint ddnfv => localEndPoint;

        public IPEndPoint jvdfp => remoteEndPoint;

        public CancellationToken rnzir
        {
            get => cancellationToken;

            set => cancellationToken = value;
        }

        public wivgy uvixy
        {
            get => logger;

            private set => logger = value;
        }

        public long profm
        {
            get => bytesSent;

            private set => bytesSent = value;
        }

        public long okisa
        {
            get => bytesReceived;

            private set => bytesReceived = value;
        }

        public bool yvksf
        {
            get => handshaking;

            private set => handshaking = value;
        }

        public bool qfomv
        {
            get => secured;

            private set => secured = value;
        }

        public bool pkbsn => hmklz is not null;

        public qydwn hmklz
        {
            get => protocolInfo;

            private set => protocolInfo = value;
        }

        public jaipz wghis
        {
            get => cipherInfo;

            private set => cipherInfo = value;
        }

        public int zruic => tlsSocket.kvnov;

        public mnydc thkxj
        {
            get => selectedCertificate;

            private set => selectedCertificate = value;
        }

        public xlind(Socket socket, bool useTls, bool dataConnection, lepts connectionSettings, zgxkt tlsParameters, stzhq sessionOwner, wivgy sessionLogger, CancellationToken token)
        {
            localEndPoint = (IPEndPoint)socket.LocalEndPoint;
            remoteEndPoint = (IPEndPoint)socket.RemoteEndPoint;

            isDataConnection = dataConnection;
            owner = sessionOwner;
            settings = connectionSettings;
            disposeGuard = new npqak();
            rnzir = token;

            // Only data connections get a numbered prefix, so log lines from several data
            // transfers can be told apart; the control connection logs straight through
            // sessionLogger.
            string? logPrefix = dataConnection ? $"{cf.cu(17971)}{NextSessionId()}{cf.cu(17981)}" : null;
            uvixy = dataConnection ? wljnx.mfdkl(sessionLogger, logPrefix, 0) : sessionLogger;

            // Zero timeouts are set here and on the TLS socket below, so waits are bounded by the
            // cancellation token and the WaitAsync timeouts instead.
            socket.ReceiveTimeout = 0;
            socket.SendTimeout = 0;
            if (useTls)
            {
                tlsSocket = new bnzlq(socket, true);
                // Parameters passed in win; otherwise a fresh zgxkt is created only if the TLS
                // socket has none of its own.
                if (tlsParameters is not null)
                {
                    tlsSocket.bgbjy = tlsParameters.jakbr();
                }
                else if (tlsSocket.bgbjy is null)
                {
                    tlsSocket.bgbjy = new zgxkt();
                }

                // Set to true on the control connection and false on data connections.
                tlsSocket.bgbjy.hwvsk = !dataConnection;
                tlsSocket.eucgg = (fwzzs)wljnx.mfdkl(sessionLogger, dataConnection ? logPrefix : cf.cu(17979), 10);
                tlsSocket.zyiix = 0;
                tlsSocket.jvyps = 0;
                tlsSocket.Timeout = 0;
                channel = tlsSocket;
            }
            else
            {
                channel = new zhuof(socket);
            }
        }

        /// <summary>
        /// Returns an id in 1..9999; when the counter hits a multiple of 10000 it is bumped once
        /// more, e.g. 10000 gives 0, so the next increment, 10001, yields 1.
        /// </summary>
        private long NextSessionId()
        {
            long result = Interlocked.Increment(ref sessionCounter) % 10000;
            if (result == 0)
            {
                result = Interlocked.Increment(ref sessionCounter) % 10000;
            }

            return result;
        }

        /// <summary>
        /// Runs the server handshake with the given certificates. It needs a TLS channel, a channel
        /// not already secured, and at least one certificate, and throws FtpSessionException
        /// otherwise. yvksf is true while the handshake runs.
        /// </summary>
        public async Task xobcn(mnydc[] certificates)
        {
            if (tlsSocket is null)
            {
                throw new FtpSessionException(cf.cu(18375), isDataConnection);
            }

            if (qfomv)
            {
                throw new FtpSessionException(cf.cu(18403), isDataConnection);
            }

            if (certificates.Length == 0)
            {
                throw new FtpSessionException(cf.cu(18318), isDataConnection);
            }

            tlsSocket.bgbjy.ebnhp = certificates;
            yvksf = true;
            await tlsSocket.vkwtg().WaitAsync(rnzir).ConfigureAwait(continueOnCapturedContext: false);
            yvksf = false;
            qfomv = true;
            hmklz = tlsSocket.cnmgf;
            wghis = tlsSocket.xbxzp;
            thkxj = tlsSocket.ulsem;
            NotifyActivity();
        }

        /// <summary>
        /// Works only on a secured control connection. It calls hkebc only when the negotiated
        /// protocol's nomby value is 772, and does nothing for other values.
        /// </summary>
        public async Task amisi()
        {
            if (isDataConnection)
            {
                throw new FtpSessionException(cf.cu(18362), true);
            }

            if (tlsSocket is null)
            {
                throw new FtpSessionException(cf.cu(18375), isDataConnection);
            }

            if (!qfomv)
            {
                throw new FtpSessionException(cf.cu(18287), isDataConnection);
            }

            if ((int)hmklz.nomby == 772)
            {
                await tlsSocket.hkebc().WaitAsync(rnzir).ConfigureAwait(continueOnCapturedContext: false);
                NotifyActivity();
            }
        }

        /// <summary>
        /// Performs one read and returns its count, which may be 0, after adding it to okisa. Raw
        /// bytes are logged only before TLS is established and only when the level-0 check passes.
        /// </summary>
        public async Task<int> mppcl(ArraySegment<byte> buffer)
        {
            int num = await ueilg.dpseo((rbcrq)channel, buffer, rnzir).ConfigureAwait(continueOnCapturedContext: false);
            if (!qfomv && num > 0 && bdhqi.znbfm(uvixy, (scnxi)0))
            {
                wljnx.gymiq(uvixy, cf.cu(18340), (hguki<byte>)buffer.Slice(0, num));
            }

            okisa += num;
            NotifyActivity();
            return num;
        }

        /// <summary>
        /// Repeats writes until the whole segment is sent. A write that returns 0 ends the loop
        /// early without an error, so the caller cannot tell from this method how much was sent.
        /// </summary>
        public async Task ypmmj(ArraySegment<byte> buffer)
        {
            while (buffer.Count > 0)
            {
                int num = await ueilg.npfrl((okdef)channel, buffer, rnzir).ConfigureAwait(continueOnCapturedContext: false);
                if (num == 0)
                {
                    break;
                }

                if (!qfomv && num > 0 && bdhqi.znbfm(uvixy, (scnxi)0))
                {
                    wljnx.gymiq(uvixy, cf.cu(18357), (hguki<byte>)buffer.Slice(0, num));
                }

                profm += num;
                // Moves past the bytes just written, e.g. 100 bytes with 60 written leaves 40 for
                // the next pass.
                buffer = buffer.Slice(num);
                NotifyActivity();
            }
        }

        /// <summary>
        /// Tells the owner which kind of connection was active (1 for data, 0 for control), but
        /// stops once the dispose guard reports disposal.
        /// </summary>
        private void NotifyActivity()
        {
            if (!disposeGuard.fuwal)
            {
                owner.bscbb((psqll)(isDataConnection ? 1 : 0));
            }
        }

        /// <summary>
        /// The guard lets only the first call dispose the channel. The disposal is bounded by
        /// settings.lekko, and a timeout ends in an exception from WaitAsync.
        /// </summary>
        public async Task thufz()
        {
            if (disposeGuard.uryzj())
            {
                await ((IAsyncDisposable)channel).DisposeAsync().AsTask().WaitAsync(settings.lekko)
                    .ConfigureAwait(continueOnCapturedContext: false);
            }
        }

        /// <summary>
        /// A closure error always counts as expected when datch matches. It counts as expected
        /// under nruhc only when the owner flag for this connection kind (iabie for data, ijpst for
        /// control) is set.
        /// </summary>
        private bool IsExpectedClosure(Exception error)
        {
            return ((isDataConnection ? owner.iabie : owner.ijpst) && wljnx.nruhc(error)) || wljnx.datch(error);
        }

        /// <summary>
        /// Sends the channel shutdown within the connection kind's timeout. A failure returns
        /// xvvpy. If waitForClose is false or the settings flag for this kind is off, it returns
        /// ictbj right after the shutdown. Otherwise it drains reads to wait for the peer to close.
        /// </summary>
        public async Task<fsuru> kuvpj(bool waitForClose = true, CancellationToken? token = null)
        {
            wljnx.aamol(uvixy, cf.cu(18186), isDataConnection ? cf.cu(18228) : cf.cu(18220));
            CancellationToken cancellation = token ?? rnzir;
            TimeSpan timeSpan = (isDataConnection ? settings.ypumn : settings.bncka);
            TimeSpan remaining = timeSpan;
            bool preShutdownSent = isDataConnection ? settings.tjcpk : settings.suaam;
            try
            {
                await ((okdef)channel).zgyid().WaitAsync(remaining, cancellation).ConfigureAwait(continueOnCapturedContext: false);
            }
            catch (Exception ex)
            {
                if (IsExpectedClosure(ex))
                {
                    wljnx.rultv(uvixy, cf.cu(18239));
                }
                else if (wljnx.nruhc(ex))
                {
                    wljnx.rultv(uvixy, cf.cu(14565));
                }
                else
                {
                    wljnx.awpfr(uvixy, (scnxi)30, cf.cu(14476), ex, true);
                }

                return fsuru.xvvpy;
            }

            if (!waitForClose || !preShutdownSent)
            {
                return fsuru.ictbj;
            }

            wljnx.rultv(uvixy, cf.cu(14513));
            try
            {
                long startTicks = lqvle.ixnsv;
                for (int attempt = 0; attempt < 64; attempt++)
                {
                    // A read of 0 or less means the peer has closed, which is the clean outcome.
                    if (await ueilg.pkxzf((rbcrq)channel, drainBuffer, remaining, cancellation).ConfigureAwait(continueOnCapturedContext: false) <= 0
                       )
                    {
                        wljnx.rultv(uvixy, cf.cu(14433));
                        return fsuru.ictbj;
                    }

                    // On a data connection any bytes that arrive after shutdown end the wait at
                    // once with xcqxi, with no further draining.
                    if (isDataConnection)
                    {
                        wljnx.rultv(uvixy, cf.cu(14351));
                        return fsuru.xcqxi;
                    }

                    // The elapsed ticks are subtracted as milliseconds, e.g. a 5000 ms timeout
                    // with 1200 elapsed leaves 3800 ms for the next read, and 1 ms or less ends
                    // the wait.
                    long num = lqvle.ixnsv - startTicks;
                    double num2 = timeSpan.TotalMilliseconds - num;
                    if (num2 <= 1.0)
                    {
                        wljnx.rultv(uvixy, cf.cu(14797));
                        return fsuru.xvvpy;
                    }

                    remaining = TimeSpan.FromMilliseconds(num2);
                }

                // After 64 reads that all returned data, it gives up even if time remains.
                wljnx.rultv(uvixy, cf.cu(14826));
                return fsuru.xvvpy;
            }
            catch (Exception ex2)
            {
                if (IsExpectedClosure(ex2))
                {
                    wljnx.rultv(uvixy, cf.cu(14797));
                }
                else if (wljnx.nruhc(ex2))
                {
                    wljnx.rultv(uvixy, cf.cu(14767));
                }
                else
                {
                    wljnx.awpfr(uvixy, (scnxi)30, cf.cu(14669), ex2, true);
                    // Adds the socket error details when the failure wraps a SocketException.
                    SocketException ex3 = wljnx.powsb<SocketException>(ex2);
                    if (ex3 is not null)
                    {
                        wljnx.ocrdd(uvixy, (scnxi)30, cf.cu(14697), wekme.fldwx(ex3));
                    }
                }

                return fsuru.xvvpy;
            }
        }
    }
}
