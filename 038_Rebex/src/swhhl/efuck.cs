/*
 * Buffers bytes from a socket or stream in a 2 KB array and hands them out one byte at a time
 * (Read, Peek), as lines (ReadLineAsync), or in bulk (pubcz, virtc). The unread bytes are
 * buffer[position..length), and a refill happens only once position reaches length. Synchronous
 * paths wait with socket.kumdw and read with socket.Receive; asynchronous paths read through
 * stream.tuwbr, wrapped by cnyex helpers. Only one asynchronous receive may be outstanding at a
 * time, tracked in pendingReceive. ttlya hands over the stream and any unread bytes and marks the
 * reader detached, so a later close leaves the socket and stream open.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;

namespace swhhl {
    /// <summary>
    /// Buffered char-by-char reader around a non-blocking stream.
    /// </summary>
    internal sealed class efuck : TextReader {
        /// <summary>
        /// The socket being read.
        /// </summary>
        private readonly wcmtg socket;

        /// <summary>
        /// The transport stream being read.
        /// </summary>
        private readonly zvoph stream;

        /// <summary>
        /// Supplies the logger, the wmznx wait value and rlgqk; uwaci is called on it before socket
        /// waits and receives.
        /// </summary>
        private readonly lrktq context;
        private lzjen Logger { get { return context.gqdtj; } }

        /// <summary>
        /// Buffer for received data.
        /// </summary>
        private readonly byte[] buffer;

        /// <summary>
        /// fhdcf and yeeyv map true to this value, which waits without limit, and false to 0, which
        /// only polls.
        /// </summary>
        private const int InfiniteTimeout = -1;

        /// <summary>
        /// Index of the first byte in <see cref="buffer"/> to be read.
        /// </summary>
        private int position;

        /// <summary>
        /// The number of bytes actually read.
        /// </summary>
        private int length;

        /// <summary>
        /// Whether the stream has been closed.
        /// </summary>
        private bool closed;

        /// <summary>
        /// Whether the stream shouldn't be closed.
        /// </summary>
        private bool detached;

        /// <summary>
        /// Started by FillAsync and cleared once awaited; both receive methods throw while it is
        /// set.
        /// </summary>
        private Task<int> pendingReceive;

        /// <summary>
        /// Reused across ReadLineAsync calls by resetting its Length to 0.
        /// </summary>
        private StringBuilder lineBuilder;

        /// <summary>
        /// Sets a timeout for all subsequent reads and writes.
        /// </summary>
        public void lzhvl(int p0) {
            if (socket != null) socket.Timeout = p0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="efuck"/> class.
        /// </summary>
        internal efuck(zvoph p0, wcmtg p1, lrktq p2) {
            this.socket = p1;
            this.stream = p0;
            this.context = p2;
            // Each refill reads at most 2048 bytes, always starting at offset 0.
            this.buffer = new byte[2 * 1024];
        }

        public zvoph vwtmj { get { return this.stream; } }

        internal wcmtg molod { get { return this.socket; } }

        public zvoph ttlya(out ArraySegment<byte> p0) {
            // With position 10 and length 100, the segment has offset 10 and count 90; setting
            // closed makes later receives return 0.
            p0 = new ArraySegment<byte>(this.buffer, this.position, this.length - this.position);
            this.detached = true;
            this.closed = true;
            return this.stream;
        }

        private int Receive(byte[] p0, int p1, int p2) {
            if (this.pendingReceive != null) throw new InvalidOperationException("Previous receive not finished yet.");
            // A closed reader reports 0 bytes, which callers treat as end of data.
            if (this.closed) {
                this.context.uwaci();
                return 0;
            }

            // wait for the read timeout
            if (this.context.wmznx > 0) {
                this.context.uwaci();
                // A false result from kumdw within wmznx*1000 becomes an HttpException with code
                // lhnzk.
                if (!this.socket.kumdw(this.context.wmznx * 1000)) throw new HttpException("Response reading timeout.", diiqi.lhnzk);
            }

            this.context.uwaci();
            var received = this.socket.Receive(p0, p1, p2);
            if (received > 0) {
                this.Logger.acdbz(LogLevel.Verbose, "HTTP", "Received data:", p0, p1, received);
            } else {
                this.Logger.mlxoo(LogLevel.Verbose, "HTTP", "Socket closed by the server.");
                // A zero-byte receive closes the reader, so every later receive returns 0 without
                // touching the socket.
                this.CloseSocket();
            }
            return received;
        }

        private async Task<int> ReceiveAsync(urpyx<byte> p0) {
            if (this.pendingReceive != null) throw new InvalidOperationException("Previous receive not finished yet.");
            if (this.closed) {
                this.context.uwaci();
                return 0;
            }

            var receiveTask = this.stream.tuwbr((ArraySegment<byte>) p0);
            if (this.context.wmznx > 0) {
                receiveTask = cnyex.kyvnm(receiveTask, TimeSpan.FromMilliseconds(this.context.wmznx));
            }

            if (this.context.rlgqk != null) {
                // A cancellation wrapper is applied only when rlgqk is set and its vlqtb.erixs is
                // true.
                if (this.context.rlgqk.vlqtb.erixs) {
                    receiveTask = cnyex.vwegh(receiveTask, this.context.rlgqk.vlqtb);
                }
            }

            try {
                var received = await receiveTask.ConfigureAwait(false);
                if (received > 0) {
                    this.Logger.acdbz(LogLevel.Verbose, "HTTP", "Received data:", p0.dcwdo, p0.vhtrj, received);
                } else {
                    this.Logger.mlxoo(LogLevel.Verbose, "HTTP", "Socket closed by the server.");
                    await this.CloseStreamAsync().ConfigureAwait(false);
                }
                return received;
            }
            catch (TimeoutException) {
                throw new HttpException("Response reading timeout.", diiqi.lhnzk);
            }
            catch (OperationCanceledException) {
                throw new HttpException("Operation was canceled.", diiqi.osurc);
            }
        }

        public bool fhdcf(bool p0) {
            return this.xjtkm(p0 ? InfiniteTimeout : 0);
        }

        public Task<bool> yeeyv(bool p0) {
            return this.enqwp(p0 ? InfiniteTimeout : 0);
        }

        public bool xjtkm(int p0) {
            // Here p0 is multiplied by 1000 before the wait: 0 only polls, and InfiniteTimeout
            // skips the wait so Receive blocks. bneoh returns true when closed, which leads to a
            // 0-byte Receive and a false result.
            if (p0 >= 0 && !this.bneoh(p0 * 1000)) return false;
            if (this.position >= this.length) {
                this.position = 0;
                this.length = this.Receive(this.buffer, 0, this.buffer.Length);
            }
            return this.length > this.position;
        }

        public async Task<bool> enqwp(int p0) {
            if (this.position < this.length) return true;
            if (this.closed) return false;

            if (await this.FillAsync(p0).ConfigureAwait(false)) {
                return this.length > this.position;
            }

            return false;
        }

        public Task<bool> vierp(int p0) {
            // This completes with true when the reader is closed as well as when bytes are
            // buffered, so true alone does not mean data is available.
            if (this.closed || this.position < this.length) return JustAsync.Task_True;
            return this.FillAsync(p0);
        }

        private async Task<bool> FillAsync(int p0) {
            // Refilling would overwrite unread bytes, so the buffer must be drained first.
            if (this.position < this.length) throw new InvalidOperationException("Buffered data pending.");

            this.position = 0;
            this.length = 0;
            // When polling with no receive pending and no data ready, it returns false without
            // starting a receive.
            if (p0 == 0 && this.pendingReceive == null && !this.socket.kumdw(0)) return false;

            if (this.pendingReceive == null) {
                this.pendingReceive = this.ReceiveAsync((urpyx<byte>) this.buffer);
            }

            if (!this.pendingReceive.IsCompleted) {
                // An early false leaves pendingReceive running, and the next FillAsync awaits it
                // instead of starting another; p0 here is the millisecond delay for Task.Delay.
                if (p0 == 0) return false;

                if (p0 != InfiniteTimeout) {
                    var delay = Task.Delay(p0);
                    if (await Task.WhenAny(this.pendingReceive, delay).ConfigureAwait(false) == delay) return false;
                }
            }

            try {
                // The receive targeted the whole buffer from offset 0, so its count becomes
                // length. This returns true even for 0 bytes, and callers then compare length with
                // position.
                this.length = await this.pendingReceive.ConfigureAwait(false);
                return true;
            } finally {
                // The field is cleared even when the receive throws, so later reads can start a
                // new receive.
                this.pendingReceive = null;
            }
        }

        public override int Read() {
            // Each byte becomes one char with no decoding, and -1 marks the end.
            if (!this.fhdcf(true)) return -1;
            var value = this.buffer[this.position];
            this.position++;
            return value;
        }

        /// <summary>
        /// A line ends at CR, LF or CRLF, and the terminator is dropped. For "ab\r\ncd" followed by
        /// end of data, calls return "ab", then "cd", then null.
        /// </summary>
        public async Task<string> ReadLineAsync() {
            if (this.lineBuilder == null)
                this.lineBuilder = new StringBuilder();
            else
                this.lineBuilder.Length = 0;

            while (true) {
                if (this.position >= this.length && !await this.EnsureDataAsync().ConfigureAwait(false)) {
                    return this.lineBuilder.Length > 0 ? this.lineBuilder.ToString() : null;
                }

                var current = this.buffer[this.position++];
                if (current == '\r' || current == '\n') {
                    if (current == '\r') {
                        // Checking for an LF after a CR needs one more byte. If the data ends
                        // here, the text collected so far is returned.
                        if (!await this.EnsureDataAsync().ConfigureAwait(false)) {
                            return this.lineBuilder.Length > 0 ? this.lineBuilder.ToString() : null;
                        }

                        // EnsureDataAsync returning true means position < length, so this index is
                        // valid.
                        if (this.buffer[this.position] == '\n') this.position++;
                    }

                    return this.lineBuilder.ToString();
                }

                this.lineBuilder.Append((char) current);
            }
        }

        public override int Peek() {
            if (!this.fhdcf(true)) return -1;
            return this.buffer[this.position];
        }

        /// <summary>
        /// p0 is passed straight to kumdw. A closed or non-empty buffer returns true, so callers go
        /// on to read instead of waiting.
        /// </summary>
        public bool bneoh(int p0) {
            if (this.closed) return true;
            if (this.position < this.length) return true;
            this.context.uwaci();
            return this.socket.kumdw(p0);
        }

        /// <summary>
        /// Buffered bytes are copied first, then the rest is received straight into p0. With 30
        /// bytes buffered and 100 requested, it copies 30 and then receives up to 70. A short total
        /// happens only when a receive returns 0.
        /// </summary>
        public int pubcz(byte[] p0, int p1, int p2) {
            var total = 0;

            while (this.position < this.length && p2 > 0) {
                var count = Math.Min(this.length - this.position, p2);
                Array.Copy(this.buffer, this.position, p0, p1, count);
                total += count;
                p1 += count;
                this.position += count;
                p2 -= count;
            }

            while (p2 > 0) {
                var received = this.Receive(p0, p1, p2);
                if (received == 0) break;
                total += received;
                p1 += received;
                p2 -= received;
            }
            
            return total;
        }

        public async Task<int> virtc(urpyx<byte> p0) {
            var total = 0;

            // Awaiting a receive left by FillAsync puts its bytes in the buffer ahead of new data
            // and keeps ReceiveAsync from throwing.
            if (this.pendingReceive != null) {
                await this.yeeyv(true).ConfigureAwait(false);
            }

            while (this.position < this.length && !p0.yoipz) {
                var count = Math.Min(this.length - this.position, p0.caprc);
                // Copies count buffered bytes into p0, which is then replaced by p0.xborl(count);
                // the loop stops once p0.yoipz is true or the buffer is drained.
                vschb.uenjf<byte>(this.buffer, this.position, count).kfqae(p0);
                total += count;
                p0 = p0.xborl(count);
                this.position += count;
            }

            while (!p0.yoipz) {
                // Later reads bypass the internal buffer and receive directly into p0.
                var received = await this.ReceiveAsync(p0).ConfigureAwait(false);
                if (received == 0) break;
                p0 = p0.xborl(received);
                total += received;
            }

            return total;
        }

        public bool bcczp { get { return this.closed; } }

        public override void Close() {
            base.Close();
            this.CloseSocket();
        }

        /// <summary>
        /// Asynchronous close that shuts the stream through xnnhh unless the reader was detached by
        /// ttlya.
        /// </summary>
        public async Task ppjpc() {
            base.Close();
            await this.CloseStreamAsync().ConfigureAwait(false);
        }

        private void CloseSocket() {
            this.closed = true;
            // A detached reader marks itself closed but leaves the socket open for whoever took it
            // through ttlya.
            if (!this.detached) this.socket.Close();
        }

        private Task CloseStreamAsync() {
            this.closed = true;
            return this.detached ? JustAsync.Completed : this.stream.xnnhh().AsTask();
        }

        /// <summary>
        /// Used by ReadLineAsync to wait without limit when the buffer is empty.
        /// </summary>
        private Task<bool> EnsureDataAsync() {
            if (this.position < this.length) return JustAsync.Task_True;
            return this.yeeyv(true);
        }
    }
}
