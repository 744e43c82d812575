/*
 * Pumps bytes in both directions between a TCP socket and an SSH tunnel channel. Calls must come
 * in order: puooq stores the channel and allocates a 65536-byte receive buffer, then cweci starts
 * an asynchronous receive loop. Socket data is pushed into the channel through ulkao, and lmdvr
 * writes channel data to the socket. zogab closes everything once; it is guarded by syncRoot and
 * the volatile closed flag, notifies the channel and raises fpovj. Receives that complete
 * synchronously are counted, and after 100 in a row the next receive is handed to vvyqv.pamqs to
 * stop the recursion.
 */
namespace wvwnv
{
    /// <summary>
    /// Defines an adapter for the TCP socket which is used for data tunneling.
    /// </summary>
    /// <exclude/>
    internal class ohqlq : izjmk
    {
        /// <summary>
        /// OnReceived calls StartReceive, and a synchronous completion calls OnReceived again on
        /// the same stack; this cap limits how deep that chain grows.
        /// </summary>
        private const int MaxNestedReceives = 100;

        /// <summary>
        /// Created lazily and reused, so repeated hand-offs share one delegate.
        /// </summary>
        private System.Threading.WaitCallback receiveCallback;

        private readonly string host;
        private readonly int channelId;
        private readonly Rebex.ILogWriter logWriter;

        private readonly object syncRoot;
        private readonly System.Net.Sockets.Socket socket;

        private udegh channel;
        private byte[] buffer;
        /// <summary>
        /// Volatile so that send and receive loops on other threads notice a close; it is set only
        /// under syncRoot in zogab.
        /// </summary>
        private volatile bool closed;
        /// <summary>
        /// Count of consecutive synchronous completions; it resets on an asynchronous completion or
        /// when a receive is handed off.
        /// </summary>
        private int nestedReceives;

        /// <summary>
        /// Occurs when the tunnel is being closed.
        /// </summary>
        public event System.EventHandler<ghtne<System.Exception>> fpovj;

        /// <summary>
        /// Initializes a new instance of the <see cref="ohqlq"/> class.
        /// </summary>
        /// <param name="host">The channel target host.</param>
        /// <param name="socket">The incoming TCP socket.</param>
        /// <param name="channelId">The channel signature.</param>
        /// <param name="logWriter">The log writer.</param>
        public ohqlq(string host, System.Net.Sockets.Socket socket, int channelId, Rebex.ILogWriter logWriter)
        {
            this.host = host;
            this.channelId = channelId;
            syncRoot = new object();
            this.socket = socket;
            this.logWriter = logWriter;
            nestedReceives = 0;
        }

        private void Log(Rebex.LogLevel level, string format, params object[] args)
        {
            // Formatting happens only when the writer's level allows this entry.
            if (logWriter != null && logWriter.Level <= level)
            {
                logWriter.Write(level, typeof(Rebex.Net.Servers.Core.TunnelingModule), channelId, "Tunnel", qpukl.ipdrj(format, args));
            }
        }

        #region ITunnelSocket interface

        int izjmk.vtowk
        {
            // 2 << 15 is 65536, the same size as the receive buffer.
            get { return 2 << 15; }
        }

        string izjmk.dwgli
        {
            get { return host; }
        }

        void izjmk.gfudk()
        {
            try
            {
                // Shuts down only the sending direction, so data from the socket can still arrive;
                // any failure closes the tunnel.
                socket.Shutdown(System.Net.Sockets.SocketShutdown.Send);
                Log(Rebex.LogLevel.Info, "Tunnel closed by the other side.");
            }

            catch (System.Exception ex)
            {
                zogab(ex);
            }
        }

        void izjmk.puooq(udegh tunnelChannel, string clientVersion)
        {
            if (channel != null)
                throw new System.InvalidOperationException("Already initialized.");

            channel = tunnelChannel;
            // The buffer must exist before cweci runs, because StartReceive reads buffer.Length.
            buffer = new byte[(int)(2 << 15)];

            Log(Rebex.LogLevel.Info, "Tunnel initialized.");
        }

        void izjmk.lmdvr(byte[] data, int offset, int count)
        {
            if (closed) return;
            // A disconnected socket closes the tunnel instead of attempting the send.
            if (!socket.Connected)
            {
                zogab(null);
                return;
            }

            int sent;

            if (count > 0)
                Log(Rebex.LogLevel.Info, "Passing {0} bytes of data received via SSH channel to a socket.", count);

            try
            {
                // Send may accept fewer bytes than asked; for example, with count 1000 and 600
                // sent, offset moves by 600 and 400 bytes remain for the next pass.
                while (count > 0)
                {
                    if (closed) return;

                    sent = socket.Send(data, offset, count, System.Net.Sockets.SocketFlags.None);

                    offset += sent;
                    count -= sent;

                    Log(Rebex.LogLevel.Debug, "Passed {0} bytes of data received via SSH channel to a socket.", sent);
                }
            }

            catch (System.Exception ex)
            {
                zogab(ex);
            }
        }

        void izjmk.nryyh(string address, int port, int originatorPort) { }

        /// <summary>
        /// Closes the tunnel with no error.
        /// </summary>
        void izjmk.zsgkp() { zogab(null); }

        /// <summary>
        /// Closes the tunnel.
        /// </summary>
        /// <param name="error">The exception.</param>
        public void zogab(System.Exception error)
        {
            lock (syncRoot)
            {
                // Only the first caller gets past this point; later or concurrent calls return
                // without closing anything twice.
                if (closed)
                    return;

                closed = true;
            }

            try
            {
                // Socket close errors are swallowed so the channel is still notified below.
                socket.Close();
            }

            catch
            {
            }

            try
            {
                channel.tpiek(null);
            }

            catch (System.Exception ex)
            {
                Log(Rebex.LogLevel.Error, "Error when closing channel: {0}", ex);
            }

            // An ObjectDisposedException, such as one from EndReceive after the socket was closed
            // here, is reported to handlers as a normal close with no error.
            if (error is System.ObjectDisposedException)
                error = null;

            // The handler is copied first, so an unsubscription on another thread cannot null it
            // between the check and the call.
            var handler = fpovj;
            if (handler != null)
                handler(this, new ghtne<System.Exception>(error));

            Log(Rebex.LogLevel.Info, "Shutting down tunnel.");
        }

        void izjmk.cweci()
        {
            // cweci requires puooq to have run first.
            if (channel == null)
                throw new System.InvalidOperationException("Not initialized.");

            Log(Rebex.LogLevel.Info, "Starting tunnel.");

            StartReceive();
        }

        #endregion

        private void StartReceive()
        {
            if (closed) return;
            if (!socket.Connected)
            {
                zogab(null);
                return;
            }

            try
            {
                socket.BeginReceive(buffer, 0, buffer.Length, System.Net.Sockets.SocketFlags.None, OnReceived, null);
            }

            catch (System.Exception ex)
            {
                zogab(ex);
            }
        }

        private void OnReceived(System.IAsyncResult result)
        {
            int recv;

            try
            {
                // A synchronous completion means this call is nested inside StartReceive, so the
                // depth count goes up.
                if (result.CompletedSynchronously)
                    nestedReceives++;
                else
                    nestedReceives = 0;

                recv = socket.EndReceive(result);
            }

            catch (System.Exception ex)
            {
                zogab(ex);
                return;
            }

            // Zero bytes means the peer closed its side, which ends the tunnel.
            if (recv == 0)
            {
                zogab(null);
                return;
            }

            Log(Rebex.LogLevel.Info, "Passing {0} bytes of data received via socket to an SSH channel.", recv);

            try
            {
                bool waiting = false;
                var start = 0;

                int position = 0;

                while (recv > 0)
                {
                    if (closed) return;

                    // ulkao returns how many bytes the channel accepted, which may be zero when it
                    // cannot take more yet.
                    var tmp = channel.ulkao(buffer, position, recv);

                    position += tmp;
                    recv -= tmp;

                    // On the first zero return, start records TickCount. Later zero returns
                    // compare against it and throw after more than 180000 ms (three minutes).
                    // start is not reset when a later write succeeds. Each retry sleeps 1 ms.
                    if (tmp == 0)
                    {
                        if (waiting)
                        {
                            if (System.Environment.TickCount - start > 180000)
                                throw new fkgac("Timed out while sending data.");
                        }

                        else
                        {
                            start = System.Environment.TickCount;
                            waiting = true;
                        }

                        System.Threading.Thread.Sleep(1);
                    }

                    else
                    {
                        Log(Rebex.LogLevel.Debug, "Passed {0} bytes of data received via socket to an SSH channel.", tmp);
                    }
                }
            }

            catch (System.Exception ex)
            {
                zogab(ex);
                return;
            }

            // Below the cap the next receive is posted directly. Otherwise the counter resets and
            // StartReceive is handed to vvyqv.pamqs.
            if (nestedReceives < MaxNestedReceives)
            {
                StartReceive();
                return;
            }

            Log(Rebex.LogLevel.Info, "Max limit of nested receive operations has been reached. The next receive operation will be posted to the ThreadPool.");
            nestedReceives = 0;
            receiveCallback = receiveCallback ?? new System.Threading.WaitCallback((dummy) => StartReceive());
            vvyqv.pamqs(receiveCallback);
        }
    }
}
