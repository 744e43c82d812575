/*
 * Bridges a socket and a tunnel channel: bytes received from the socket are pushed into the
 * channel, and bytes the channel supplies are sent on the socket. Calls must come in order: aezlv
 * attaches the channel and allocates the buffer, then pbdcx starts receiving. After that, each
 * receive callback starts the next receive. Errors, end of stream and close requests all lead to
 * etblm, which runs once, closes the socket, notifies the channel and raises difjx. The aborted
 * flag is the shared state that every path checks before using the socket or channel.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using Rebex.Net.Servers.Core;

namespace krqyc
{
    internal class fxmcb : lkewj
    {
        /// <summary>
        /// After this many receives in a row complete synchronously, the next receive is queued
        /// through fuvfc.tpyrn instead of started from the callback. A synchronously completed
        /// BeginReceive runs its callback on the same thread, so this keeps the stack from growing.
        /// </summary>
        const int SynchronousReadThreshold = 100;
        private WaitCallback receiveCallback;

        private readonly string id;
        private readonly int logId;
        private readonly zuuge logger;
        private readonly object syncRoot;
        private readonly Socket socket;

        private zwupz tunnel;
        private byte[] buffer;
        /// <summary>
        /// Volatile so the send and receive loops see an abort from another thread without taking
        /// the lock. Only etblm sets it.
        /// </summary>
        private volatile bool aborted;
        /// <summary>
        /// Changed only in the receive callback, and only one receive is outstanding at a time.
        /// </summary>
        int synchronousReads;


        string lkewj.lnjfs
        {
            get { return id; }
        }

        public event EventHandler<pcpuz<Exception>> difjx;

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        public fxmcb(string id, Socket socket, int logId, zuuge logger)
        {
            this.id = id;
            this.logId = logId;

            syncRoot = new object();
            this.socket = socket;
            this.logger = logger;

            synchronousReads = 0;
        }

        private void catyz(azdwq level, string format, params object[] args)
        {
            // Returns early when there is no logger or its crpge is above the requested level, so
            // filtered messages are never formatted.
            var log = logger;

            if (log == null)
                return;

            if (logger.crpge > level)
                return;

            logger.rxlmo(level, typeof(TunnelingModule), logId, (string)ca.cp(664), atjhu.jplvc(format, args));
        }

        int lkewj.yutji
        {
            // Matches the 65536-byte receive buffer allocated in aezlv.
            get { return 65536; }
        }


        /// <summary>
        /// Enables tunneling engine to send a FIN packet.
        /// </summary>
        void lkewj.iavoa()
        {
            try
            {
                // Only the send direction is shut down, so data from the remote side can still
                // arrive until it closes.
                socket.Shutdown(SocketShutdown.Send);

                catyz(azdwq.hhhnf, (string)ca.cp(659));
            }
            catch (Exception ex)
            {
                etblm(ex);
            }
        }

        /// <summary>
        /// Initializes the instance for data tunneling.
        /// </summary>
        void lkewj.aezlv(zwupz channel, string name)
        {
            // A second attach throws, so the tunnel and buffer are set exactly once.
            if (tunnel != null)
                throw new InvalidOperationException((string)ca.cp(368));

            // make it ready
            tunnel = channel;
            buffer = new byte[65536];
            catyz(azdwq.hhhnf, (string)ca.cp(349));
        }

        void lkewj.qamah(byte[] data, int offset, int count)
        {
            if (aborted)
                return;

            // A disconnected socket counts as an abort with no error.
            if (!socket.Connected)
            {
                etblm(null);
                return;
            }

            if (count > 0)
            {
                catyz(azdwq.hhhnf, (string)ca.cp(297), count);
            }

            try
            {
                // Send may accept fewer bytes than asked, so the loop moves offset forward and
                // reduces count until nothing is left. Example: 10000 bytes, a first Send of 6000
                // leaves offset+6000 and count 4000 for the next pass. Each pass stops if an abort
                // has happened.
                while (count > 0)
                {
                    if (aborted)
                        return;

                    int sent = socket.Send(data, offset, count, SocketFlags.None);
                    offset += sent;
                    count -= sent;

                    catyz(azdwq.nwgtr, (string)ca.cp(489), sent);
                }
            }
            catch (Exception ex)
            {
                etblm(ex);
            }
        }

        void lkewj.najym(string text, int offset, int count) { /* not applicable */ }

        void lkewj.aefam()
        {
            // A close request from the channel is handled as an abort with no error.
            etblm(null);
        }

        /// <summary>
        /// Aborts the instance.
        /// </summary>
        public void etblm(Exception error)
        {
            // The lock makes the check-and-set atomic, so only the first caller goes on and later
            // or concurrent calls return at once.
            lock (syncRoot)
            {
                if (aborted) return;
                aborted = true;
            }

            // Errors from closing the socket are ignored and errors from the channel are logged,
            // so the event below is still raised.
            try { socket.Close(); } catch { }
            try { tunnel.xdxel(null); } catch (Exception ex) { catyz(azdwq.plukx, (string)ca.cp(424), ex); }

            // Turning ObjectDisposedException into null gives handlers the same no-error result as
            // a normal end of stream.
            if (error is ObjectDisposedException) // EndReceive() would through ODE after Close()
                error = null;

            // notify all about abortion
            var handler = difjx;
            if (handler != null)
                handler(this, new pcpuz<Exception>(error));

            catyz(azdwq.hhhnf, (string)ca.cp(392));
        }

        void lkewj.pbdcx()
        {
            // aezlv must have run first, because it sets the channel and the buffer that receiving
            // uses.
            if (tunnel == null)
                throw new InvalidOperationException((string)ca.cp(402));

            catyz(azdwq.hhhnf, (string)ca.cp(99));
            BeginReceive();
        }

        private void BeginReceive()
        {
            // Does nothing once aborted, and a socket that is no longer connected ends the session
            // with no error.
            if (aborted)
                return;

            if (!socket.Connected)
            {
                etblm(null);
                return;
            }

            try
            {
                socket.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, OnReceived, null);
            }
            catch (Exception ex)
            {
                etblm(ex);
            }
        }

        private void OnReceived(IAsyncResult result)
        {
            int received;

            try
            {
                // Counts completions that happen synchronously in a row. Any asynchronous
                // completion resets the count to zero.
                if (result.CompletedSynchronously)
                {
                    synchronousReads++;
                }
                else
                {
                    synchronousReads = 0;
                }

                received = socket.EndReceive(result);
            }
            catch (Exception ex)
            {
                etblm(ex);
                return;
            }

            // Zero bytes means the remote side closed its sending side, handled as an abort with
            // no error.
            if (received == 0)
            {
                etblm(null);
                return;
            }

            catyz(azdwq.hhhnf, (string)ca.cp(112), received);

            try
            {
                bool waiting = false;
                int waitStart = 0;
                int position = 0;

                // The channel may take only part of the data, so position advances by what it
                // accepted. Example: 4096 bytes received, the channel takes 1000, so position
                // becomes 1000 and 3096 bytes remain.
                while (received > 0)
                {
                    if (aborted)
                        return;

                    int written = tunnel.eiuah(buffer, position, received);

                    position += written;
                    received -= written;

                    // When the channel takes nothing, the loop sleeps about 1 ms and retries. The
                    // first stall records the start tick, and a stall still going on more than
                    // 180000 ms later throws tgoxa, which then aborts the session.
                    if (written == 0)
                    {
                        if (waiting)
                        {
                            // timeout (approx. 180 secs)
                            if (Environment.TickCount - waitStart > 180000)
                                throw new tgoxa((string)ca.cp(8460));
                        }
                        else
                        {
                            waitStart = Environment.TickCount;
                            waiting = true;
                        }

                        // channel is busy => wait and try again
                        Thread.Sleep(1);
                        continue;
                    }

                    catyz(azdwq.nwgtr, (string)ca.cp(49), written);
                }
            }
            catch (Exception ex)
            {
                etblm(ex);
                return;
            }

            // Below the threshold the next receive starts directly. At the threshold the counter
            // resets and ContinueReceive is queued. The delegate is cached in receiveCallback, so
            // it is created only once.
            if (synchronousReads < SynchronousReadThreshold)
                BeginReceive();
            else
            {
                catyz(azdwq.hhhnf, (string)ca.cp(241));

                synchronousReads = 0;
                receiveCallback = receiveCallback ?? ContinueReceive;
                fuvfc.tpyrn(receiveCallback);
            }
        }

        /// <summary>
        /// Has the WaitCallback signature so it can be queued. It only restarts the receive loop.
        /// </summary>
        private void ContinueReceive(object state)
        {
            BeginReceive();
        }
    }
}
