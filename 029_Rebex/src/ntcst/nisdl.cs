/*
 * Adapts a Task-based kbhjd channel into a blocking socket interface with fixed endpoints. Sends
 * and reads wait on the channel's tasks, bounded by the configured timeout. Polling starts a
 * background read into an 8192-byte buffer and keeps its task in pendingRead; the next read waits
 * for that task and serves the caller from the buffer until it is drained. A read returning 0 is
 * remembered in resetWatcher, after which reads return 0 and polls report readable without
 * touching the channel. Reconnecting always throws.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace ntcst
{
    class nisdl : iohti, bumgg
    {
        public const int idgab = -1;
        const int ReadBufferSize = 8192;
        const string CannotReconnectMessage = "ChannelToRebexSocketAdapter - could not reconnect socket.";

        readonly kbhjd channel;
        readonly EndPoint localEndPoint;
        readonly EndPoint remoteEndPoint;
        bool disposed;
        /// <summary>
        /// Read started by vglht and not yet consumed; pkevc waits on it, moves its bytes into
        /// readBuffer and then clears it.
        /// </summary>
        Task<int> pendingRead;
        fdobv<byte> readBuffer;
        /// <summary>
        /// Marked through pnfek when a read of the pending task returns 0; vglht and pkevc check
        /// qiych before starting any new channel read.
        /// </summary>
        readonly impqd resetWatcher;
        /// <summary>
        /// Milliseconds, Timeout.Infinite by default; the setter maps any value of 0 or below to
        /// Timeout.Infinite, so 0 means wait forever rather than not at all.
        /// </summary>
        int timeout;

        public nisdl(kbhjd channel, EndPoint localEndPoint, EndPoint remoteEndPoint)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            if (localEndPoint == null)
                throw new ArgumentNullException(nameof(localEndPoint));
            if (remoteEndPoint == null)
                throw new ArgumentNullException(nameof(remoteEndPoint));

            this.channel = channel;
            this.localEndPoint = localEndPoint;
            this.remoteEndPoint = remoteEndPoint;
            resetWatcher = new impqd();
            timeout = Timeout.Infinite;
        }

        /// <summary>
        /// Repeated calls do nothing; disposed is set only after the channel itself has been
        /// disposed.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
                return;

            Dispose(true);
            disposed = true;
        }

        public bool affvm(int microSeconds)
        {
            return vglht(microSeconds, qnrvu.rjzta);
        }

        public int ucqhs(byte[] buffer, int offset, int size)
        {
            EnsureNotDisposed();
            return pkevc(buffer, offset, size, SocketFlags.None);
        }

        public int refjx(byte[] buffer, int offset, int size)
        {
            EnsureNotDisposed();
            return ymwag(buffer, offset, size, SocketFlags.None);
        }

        public int qymsc
        {
            get
            {
                EnsureNotDisposed();
                return timeout;
            }
            set
            {
                EnsureNotDisposed();
                timeout = value <= 0 ? Timeout.Infinite : value;
            }
        }

        /// <summary>
        /// Reports true whenever the adapter has not been disposed.
        /// </summary>
        public bool btpab
        {
            get
            {
                EnsureNotDisposed();
                return true;
            }
        }

        public EndPoint slhqq
        {
            get
            {
                EnsureNotDisposed();
                return localEndPoint;
            }
        }

        public EndPoint ikpyl
        {
            get
            {
                EnsureNotDisposed();
                return remoteEndPoint;
            }
        }

        /// <summary>
        /// Tells whether a read can proceed: buffered bytes give true at once; an outstanding read
        /// is checked immediately, the thread yields once if it is unfinished, then it is waited on
        /// for up to microSeconds. After a 0-byte read it returns true so the caller's next read
        /// gets 0; otherwise it starts a new channel read and waits on that.
        /// </summary>
        public bool vglht(int microSeconds, qnrvu mode)
        {
            EnsureNotDisposed();

            // check buffered data, read await in progress
            if (!readBuffer.hyocr && readBuffer.dmmdj != 0)
                return true;
            if (pendingRead != null)
            {
                if (!WaitForPendingRead(0))
                    Thread.Sleep(0);

                return WaitForPendingRead(microSeconds);
            }

            // need to read, but nothing read yet
            if (resetWatcher.qiych)
                return true;

            // A new 8192-byte array is wrapped only when readBuffer.hyocr holds; the started read
            // is parked in pendingRead for pkevc to collect.
            if (readBuffer.hyocr)
                readBuffer = wnmze.igrpi<byte>(new byte[ReadBufferSize]);

            pendingRead = channel.rbirh((ArraySegment<byte>)readBuffer);
            return WaitForPendingRead(microSeconds);
        }

        public void nzooj(EndPoint remoteEP)
        {
            EnsureNotDisposed();
            ThrowCannotReconnect();
        }

        public void oreps(string host, int port)
        {
            EnsureNotDisposed();
            ThrowCannotReconnect();
        }

        /// <summary>
        /// With a finite timeout the wait fails with TimeoutException if the send takes longer,
        /// while the channel's send keeps running.
        /// </summary>
        public int ymwag(byte[] buffer, int offset, int size, SocketFlags socketFlags)
        {
            EnsureNotDisposed();

            var data = new ArraySegment<byte>(buffer, offset, size);
            var task = WithTimeout(channel.uwunt(data));

            crnfj.xfuda(task);
            return task.Result;
        }

        /// <summary>
        /// Serves a read in this order: empty target, earlier reset, buffered bytes, a direct
        /// channel read into the caller's array when none is outstanding, else the outstanding
        /// read's bytes through readBuffer. After a poll read 300 bytes, a 100-byte target gets 100
        /// now and the other 200 on the next two calls.
        /// </summary>
        public int pkevc(byte[] buffer, int offset, int size, SocketFlags socketFlags)
        {
            EnsureNotDisposed();

            var target = wnmze.ntyzp<byte>(buffer, offset, size);

            // nothing to read into
            if (target.hyocr)
                return 0;

            // 0 => connection was reset
            if (resetWatcher.qiych)
                return 0;

            // we have some buffered bytes
            if (readBuffer.dmmdj != 0)
                return CopyBuffered(target);

            // if there was no async read await in progress, read and wait, response is copied to buffer
            if (pendingRead == null)
            {
                var t2 = WithTimeout(channel.rbirh((ArraySegment<byte>)target));
                crnfj.xfuda(t2);
                return t2.Result;
            }

            // otherwise finish the await and move results to buffer
            var t = WithTimeout(pendingRead);
            crnfj.xfuda(t);
            pendingRead = null;
            int length = t.Result;
            // if connection was closed, mark it as reset
            if (length == 0)
                resetWatcher.pnfek();

            // keep only the bytes that were read
            readBuffer = readBuffer.czjfo(0, length);

            // copy buffered data to buffer
            return CopyBuffered(target);
        }
        /// <summary>
        /// A Receive-only shutdown is ignored; Send or Both calls the channel's wbixh and blocks
        /// until it completes.
        /// </summary>
        public void xxdms(SocketShutdown how)
        {
            EnsureNotDisposed();
            if (how == SocketShutdown.Receive)
                return;

            channel.wbixh().Wait();
        }

        public void glthn()
        {
            Dispose();
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                channel.Dispose();
            }
        }

        /// <summary>
        /// Timeout.Infinite returns the task unchanged; otherwise WaitAsync gives a task that fails
        /// with TimeoutException after the timeout, e.g. 5000 means five seconds.
        /// </summary>
        Task<int> WithTimeout(Task<int> task)
        {
            if (timeout == Timeout.Infinite)
                return task;

            return task.WaitAsync(TimeSpan.FromMilliseconds(timeout));
        }

        void EnsureNotDisposed()
        {
            if (disposed)
                throw new ObjectDisposedException(typeof(nisdl).FullName);
        }

        void ThrowCannotReconnect()
        {
            throw new InvalidOperationException(CannotReconnectMessage);
        }

        /// <summary>
        /// Requires pendingRead to be set. Converts microseconds to whole milliseconds with
        /// Convert.ToInt32, which rounds halves to even: 1500 waits 2 ms, 500 rounds to 0 and 999
        /// to 1; a value of 0 or below only checks completion.
        /// </summary>
        bool WaitForPendingRead(int microSeconds)
        {
            if (microSeconds <= 0)
                return pendingRead.IsCompleted;

            var waitMilliseconds = Convert.ToInt32(microSeconds * 0.001);
            pendingRead.Wait(waitMilliseconds);
            return pendingRead.IsCompleted;
        }

        /// <summary>
        /// Copies as many bytes as both sides allow: with 300 buffered and a 100-byte target, 100
        /// are copied and ihldr leaves the other 200. When the target takes everything, readBuffer
        /// is rebuilt through ehfpm.upmnk from its qzphm instead of being sliced.
        /// </summary>
        int CopyBuffered(fdobv<byte> target)
        {
            // read/detach data from the read buffer
            int length = Math.Min(target.giwle, readBuffer.giwle);
            readBuffer.czjfo(0, length).vlakb(target);

            readBuffer = length < readBuffer.giwle
                ? readBuffer.ihldr(length)
                : ehfpm.upmnk(wnmze.igrpi<byte>(readBuffer.qzphm));

            return length;
        }
    }
}
