/*
 * Bridges a connected TCP socket and a channel object as a "direct-tcpip" tunnel. After sjbwg
 * stores the channel and allocates a 64 KiB buffer, rnajc starts an asynchronous receive loop.
 * Each completed socket read is pushed into the channel through qphbf, and then the next read is
 * started. Meanwhile mybib writes data coming from the channel side to the socket synchronously.
 * Failures, end of stream and disconnects all lead to tvobm, which closes the socket and the
 * channel once and raises kfitm; the volatile closed flag makes the pending loops stop early.
 */
namespace jikdl
{
    class fbnoj : ewzvy
    {
        private readonly int id;
        private readonly Rebex.ILogWriter log;
        private readonly object syncRoot;
        private readonly System.Net.Sockets.Socket socket;
        private qwxej channel;
        private byte[] buffer;
        /// <summary>
        /// Volatile so the receive callback and the send loop, running on other threads, see a
        /// close without taking the lock; only tvobm sets it.
        /// </summary>
        private volatile bool closed = false;
        private System.EventHandler<zskrk<System.Exception>> closedHandler;

        /// <summary>
        /// Subscribers are notified from tvobm, at most once per instance, with the exception that
        /// ended the tunnel or null for an orderly close.
        /// </summary>
        public event System.EventHandler<zskrk<System.Exception>> kfitm
        {
            add
            {
                System.EventHandler<zskrk<System.Exception>> current = closedHandler;
                System.EventHandler<zskrk<System.Exception>> original;
                // Lock-free add: if another thread replaced closedHandler between the read and the
                // swap, CompareExchange returns that newer delegate and the loop retries against
                // it, so a concurrent subscription is not lost.
                do
                {
                    original = current;
                    var combined = System.Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref closedHandler, (System.EventHandler<zskrk<System.Exception>>)combined, original);
                } while (current != original);
            }
            remove
            {
                var current = closedHandler;
                System.EventHandler<zskrk<System.Exception>> original;

                // Same retry loop as add, removing value from whichever delegate list is current
                // at the time of the swap.
                do
                {
                    original = current;
                    var remaining = System.Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref closedHandler, (System.EventHandler<zskrk<System.Exception>>)remaining, original);
                } while (current != original);
            }
        }

        public fbnoj(System.Net.Sockets.Socket socket, int id, Rebex.ILogWriter log)
        {
            this.id = id;
            syncRoot = new object();
            this.socket = socket;
            this.log = log;
        }

        private void Log(Rebex.LogLevel level, string format, params object[] args)
        {
            if (log != null)
            {
                // Entries below the writer's configured level return before the message is
                // formatted.
                if (log.Level > level)
                {
                    return;
                }

                log.Write(level, typeof(Rebex.Net.Servers.Core.TunnelingModule), id, "Tunnel", wzqcp.tobdc(format, args));
            }
        }

        int ewzvy.ixaic
        {
            // Matches the size of the receive buffer allocated in sjbwg.
            get => 65536;
        }

        string ewzvy.uyddz
        {
            get => "direct-tcpip";
        }

        /// <summary>
        /// Half-closes the socket by shutting down only the send direction, so data still arriving
        /// from the remote end keeps flowing through the receive loop until that side ends.
        /// </summary>
        void ewzvy.kqtus()
        {
            try
            {
                socket.Shutdown(System.Net.Sockets.SocketShutdown.Send);
                Log(Rebex.LogLevel.Debug, "Tunnel closed by the client.");
            }
            catch (System.Exception ex)
            {
                tvobm(ex);
            }
        }

        /// <summary>
        /// Must run before rnajc, and only once; a second call throws. p1 is not used.
        /// </summary>
        void ewzvy.sjbwg(qwxej p0, string p1)
        {
            if (channel != null)
                throw new System.InvalidOperationException("Already initialized.");
            channel = p0;
            buffer = new byte[65536];
            Log(Rebex.LogLevel.Debug, "Tunnel initialized.");
        }

        void ewzvy.mybib(byte[] p0, int p1, int p2)
        {
            if (closed)
            {
                return;
            }

            // A disconnected socket ends the tunnel instead of attempting a send.
            if (!socket.Connected)
            {
                tvobm(null);
                return;
            }

            if (p2 > 0)
            {
                Log(Rebex.LogLevel.Debug, "Passing {0} bytes of data from the client to the remote server.", p2);
            }

            try
            {
                // Socket.Send may accept fewer bytes than requested, so offset and count advance
                // by the amount sent until all p2 bytes are written. For example, 10000 bytes sent
                // as 6000 and then 4000 take two passes.
                while (p2 > 0)
                {
                    if (closed)
                    {
                        return;
                    }

                    var sent = socket.Send(p0, p1, p2, System.Net.Sockets.SocketFlags.None);
                    p1 += sent;
                    p2 -= sent;
                    Log(Rebex.LogLevel.Verbose, "{0} bytes of data sent from the client to the remote server.", sent);
                }
            }
            catch (System.Exception ex)
            {
                tvobm(ex);
            }
        }

        /// <summary>
        /// Does nothing for this tunnel.
        /// </summary>
        void ewzvy.xtwde(string p0, int p1, int p2)
        {
        }

        void ewzvy.tdyai()
        {
            tvobm(null);
        }

        /// <summary>
        /// Only the first call does any work, because the check-and-set of closed under syncRoot
        /// makes later or concurrent calls return at once. It then closes the socket (ignoring
        /// errors), closes the channel (logging errors) and passes p0 to the kfitm subscribers.
        /// </summary>
        public void tvobm(System.Exception p0)
        {
            lock (syncRoot)
            {
                if (closed)
                {
                    return;
                }

                closed = true;
            }

            try
            {
                socket.Close();
            }
            catch
            {
            }

            try
            {
                channel.lljxc(null);
            }
            catch (System.Exception ex)
            {
                Log(Rebex.LogLevel.Error, "Error when closing channel: {0}", ex);
            }

            // Pending socket calls fail with ObjectDisposedException once the socket has been
            // closed, so that exception is reported as an ordinary close.
            if (p0 is System.ObjectDisposedException)
                p0 = null;
            // Copying the field to a local keeps the null check and the invocation on the same
            // delegate if a subscriber is removed concurrently.
            var handler = closedHandler;
            if (handler != null)
                handler(this, new zskrk<System.Exception>(p0));

            Log(Rebex.LogLevel.Debug, "Shutting down tunnel.");
        }

        /// <summary>
        /// Requires sjbwg to have run first, since the receive loop needs both the channel and the
        /// buffer.
        /// </summary>
        void ewzvy.rnajc()
        {
            if (channel == null)
                throw new System.InvalidOperationException("Not initialized.");
            Log(Rebex.LogLevel.Debug, "Starting tunnel.");
            StartReceive();
        }

        /// <summary>
        /// Each call posts one asynchronous read into the shared buffer. OnReceived starts the next
        /// read only after the whole chunk has been handed to the channel, so the buffer is not
        /// overwritten while it is still being forwarded.
        /// </summary>
        private void StartReceive()
        {
            if (closed)
            {
                return;
            }

            if (!socket.Connected)
            {
                tvobm(null);
                return;
            }

            try
            {
                socket.BeginReceive(buffer, 0, buffer.Length, System.Net.Sockets.SocketFlags.None, new System.AsyncCallback(OnReceived), null);
            }
            catch (System.Exception ex)
            {
                tvobm(ex);
            }
        }

        private void OnReceived(System.IAsyncResult p0)
        {
            int remaining;
            try
            {
                remaining = socket.EndReceive(p0);
            }
            catch (System.Exception ex)
            {
                tvobm(ex);
                return;
            }

            // A zero-byte read means the remote server closed its side, so the tunnel is closed
            // without an error.
            if (remaining == 0)
            {
                tvobm(null);
                return;
            }

            Log(Rebex.LogLevel.Debug, "Passing {0} bytes of data from the remote server to the client.", remaining);

            try
            {
                var waiting = false;
                int waitStart = System.Environment.TickCount;
                int offset = 0;
                while (remaining > 0)
                {
                    if (closed)
                    {
                        return;
                    }

                    // The channel may accept only part of the data, or none of it, so the loop
                    // advances by what was written.
                    int written = channel.qphbf(buffer, offset, remaining);
                    offset += written;
                    remaining -= written;
                    // When the channel accepts nothing, the loop polls every 1 ms. The timer
                    // starts at the first zero-length write for this chunk and is not restarted by
                    // later progress, so nqwkf is thrown once more than 180000 ms have passed
                    // since that first stall; the catch then closes the tunnel.
                    if (written == 0)
                    {
                        if (!waiting)
                        {
                            waitStart = System.Environment.TickCount;
                            waiting = true;
                        }
                        else if (System.Environment.TickCount - waitStart > 180000)
                        {
                            throw new nqwkf("Timed out while sending data.");
                        }
                        System.Threading.Thread.Sleep(1);
                    }
                    else
                    {
                        Log(Rebex.LogLevel.Verbose, "{0} bytes of data sent from the remote server to the client.", written);
                    }
                }
            }
            catch (System.Exception ex)
            {
                tvobm(ex);
                return;
            }

            StartReceive();
        }
    }
}
