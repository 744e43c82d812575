using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;

namespace xmsdr
{
    /// <summary>
    /// Buffered reader of data received from an HTTP connection.
    /// </summary>
    sealed class track : TextReader
    {
        /// <summary>
        /// Timeout value meaning "wait until data arrives".
        /// </summary>
        const int InfiniteTimeout = -1;

        readonly gcrbi socket;

        readonly zstmp channel;

        readonly aabng context;

        /// <summary>
        /// Buffer of received data.
        /// </summary>
        readonly byte[] receiveBuffer;

        /// <summary>
        /// Position of the next unread byte in the buffer.
        /// </summary>
        int bufferPosition;

        /// <summary>
        /// Number of valid bytes in the buffer.
        /// </summary>
        int bufferLength;

        bool endOfStream;

        bool detached;

        Task<int> pendingReceive;

        StringBuilder lineBuilder;

        /// <summary>
        /// Gets the logger of the current context.
        /// </summary>
        bjxel Logger
        {
            get
            {
                return context.enmsz;
            }
        }

        /// <summary>
        /// Sets the timeout of the underlying socket.
        /// </summary>
        public void qxsns(int timeout)
        {
            // A reader may be built with no socket, so setting the timeout is skipped when there
            // is none.
            if (socket != null)
                socket.Timeout = timeout;
        }

        /// <summary>
        /// Creates a reader for the specified connection.
        /// </summary>
        internal track(zstmp channel, gcrbi socket, aabng context)
        {
            this.socket = socket;
            this.channel = channel;
            this.context = context;
            // Reads from the socket go in blocks of up to 2048 bytes; larger byte reads go
            // directly to the caller's buffer.
            receiveBuffer = new byte[2048];
        }

        /// <summary>
        /// Gets the underlying connection used for asynchronous receiving.
        /// </summary>
        internal zstmp qebwm
        {
            get
            {
                return channel;
            }
        }

        /// <summary>
        /// Gets the underlying socket.
        /// </summary>
        internal gcrbi yekvh
        {
            get
            {
                return socket;
            }
        }

        /// <summary>
        /// Detaches the underlying connection together with the data still buffered.
        /// </summary>
        internal zstmp ayhnm(out ArraySegment<byte> buffer)
        {
            // The unread tail, from bufferPosition to bufferLength, goes to the new owner.
            // Example: position 100 and length 600 hand over 500 bytes. The segment shares
            // receiveBuffer with no copy.
            buffer = new ArraySegment<byte>(receiveBuffer, bufferPosition, bufferLength - bufferPosition);
            // Setting detached keeps CloseCore and CloseCoreAsync from closing the handed-over
            // connection; endOfStream makes further reads return 0.
            detached = true;
            endOfStream = true;
            return channel;
        }

        /// <summary>
        /// Receive bytes from the remote host.
        /// </summary>
        /// <param name="buffer">Buffer to insert the data into.</param>
        /// <param name="offset">Buffer offset where the data should be placed.</param>
        /// <param name="count">Maximum number of bytes to receive.</param>
        /// <returns>Number of received bytes.</returns>
        int ReceiveCore(byte[] buffer, int offset, int count)
        {
            // A receive started by FillBufferAsync still owns receiveBuffer; reading the socket
            // again now would interleave data out of order, so overlapping receives are refused.
            if (pendingReceive != null)
                throw new InvalidOperationException("Previous receive not finished yet.");

            if (endOfStream)
            {
                context.dsrkt();
                return 0;
            }

            if (context.evsuu > 0)
            {
                context.dsrkt();
                // evsuu is multiplied by 1000 here, while the async path passes it to
                // TimeSpan.FromMilliseconds unchanged, so the two paths scale the same setting
                // differently.
                if (!socket.qtayj(context.evsuu * 1000))
                    throw new HttpException("Response reading timeout.", fdrzo.verkk);
            }

            context.dsrkt();
            int bytes = socket.Receive(buffer, offset, count);

            if (bytes > 0)
            {
                Logger.rwjqt(LogLevel.Verbose, "HTTP", "Received data:", buffer, offset, bytes);
            }
            else
            {
                Logger.jnpgt(LogLevel.Verbose, "HTTP", "Socket closed by the server.");
                // A zero-byte receive means the server ended the connection, so the stream is
                // marked ended and the socket closed.
                CloseCore();
            }

            return bytes;
        }

        /// <summary>
        /// Receive bytes from the remote host.
        /// </summary>
        /// <param name="buffer">Buffer to insert the data into.</param>
        /// <returns>A task that represents the asynchronous operation. The value of the <c>TResult</c> parameter contains number of received bytes.</returns>
        async Task<int> ReceiveCoreAsync(qmicf<byte> buffer)
        {
            if (pendingReceive != null)
                throw new InvalidOperationException("Previous receive not finished yet.");

            if (endOfStream)
            {
                context.dsrkt();
                return 0;
            }

            Task<int> task = ((fyeei)channel).ReceiveAsync((ArraySegment<byte>)buffer);

            // evsuu is used directly as milliseconds here, as opposed to the seconds scaling in
            // ReceiveCore.
            if (context.evsuu > 0)
                task = rwyzm.ujzpf<int>(task, TimeSpan.FromMilliseconds(context.evsuu));

            if (context.cucxx != null && context.cucxx.Token.CanBeCanceled)
                task = rwyzm.sephy<int>(task, context.cucxx.Token);

            try
            {
                int bytes = await task.ConfigureAwait(false);

                if (bytes > 0)
                {
                    Logger.rwjqt(LogLevel.Verbose, "HTTP", "Received data:", buffer.xafsv, buffer.wrcdr, bytes);
                    return bytes;
                }

                Logger.jnpgt(LogLevel.Verbose, "HTTP", "Socket closed by the server.");
                // After this, endOfStream is set and later receives return 0 without touching the
                // channel.
                await CloseCoreAsync().ConfigureAwait(false);
                return bytes;
            }
            catch (TimeoutException)
            {
                throw new HttpException("Response reading timeout.", fdrzo.verkk);
            }
            catch (OperationCanceledException)
            {
                throw new HttpException("Operation was canceled.", fdrzo.firhx);
            }
        }

        /// <summary>
        /// Determines whether there is data to read, optionally waiting for it.
        /// </summary>
        /// <returns><c>true</c> if data is available, <c>false</c> otherwise.</returns>
        public bool jxhqh(bool wait)
        {
            return luoos(wait ? InfiniteTimeout : 0);
        }

        /// <summary>
        /// Determines whether there is data to read, optionally waiting for it.
        /// </summary>
        /// <returns><c>true</c> if data is available, <c>false</c> otherwise.</returns>
        public Task<bool> nbybl(bool wait)
        {
            return qazxj(wait ? InfiniteTimeout : 0);
        }

        /// <summary>
        /// Determines whether there is data to read, filling the buffer when it is empty.
        /// </summary>
        /// <param name="timeout">Maximum time to wait for data. Negative value will cause synchronous read without timeout.</param>
        /// <returns><c>true</c> if data is available, <c>false</c> otherwise.</returns>
        public bool luoos(int timeout)
        {
            // A non-negative timeout is given in seconds and converted to milliseconds for xccaa;
            // a negative value skips the wait and blocks in ReceiveCore. Example: 5 becomes 5000.
            if (timeout >= 0 && !xccaa(timeout * 1000))
                return false;

            if (bufferPosition >= bufferLength)
            {
                // buffer is empty, read more
                bufferPosition = 0;
                bufferLength = ReceiveCore(receiveBuffer, 0, receiveBuffer.Length);
            }

            return (bufferLength > bufferPosition);
        }

        /// <summary>
        /// Determines whether there is data to read, filling the buffer when it is empty.
        /// </summary>
        /// <param name="timeout">Maximum time to wait for data. Value 0 means no waiting, -1 means waiting until data arrives.</param>
        /// <returns><c>true</c> if data is available, <c>false</c> otherwise.</returns>
        public async Task<bool> qazxj(int timeout)
        {
            if (bufferPosition < bufferLength)
                return true;

            if (endOfStream)
                return false;

            // A false result means no data arrived in time, not end of stream.
            if (await FillBufferAsync(timeout).ConfigureAwait(false))
            {
                return (bufferLength > bufferPosition);
            }

            return false;
        }

        /// <summary>
        /// Fills the buffer when it is empty and the end of the stream was not reached yet.
        /// </summary>
        /// <param name="timeout">Maximum time to wait for data. Value 0 means no waiting, -1 means waiting until data arrives.</param>
        /// <returns><c>true</c> if the buffer holds data or the end of the stream was reached, <c>false</c> otherwise.</returns>
        public Task<bool> flvka(int timeout)
        {
            // A non-empty buffer or an ended stream needs no receive and completes as true at
            // once.
            if (endOfStream || bufferPosition < bufferLength)
                return czwqg.oimqb;

            return FillBufferAsync(timeout);
        }

        /// <summary>
        /// Receives the next block of data into the empty buffer.
        /// </summary>
        /// <returns><c>true</c> if the receive completed, <c>false</c> if the timeout expired first.</returns>
        private async Task<bool> FillBufferAsync(int timeout)
        {
            // Resetting the position below would discard unread bytes, so the caller must drain
            // the buffer first.
            if (bufferPosition < bufferLength)
                throw new InvalidOperationException("Buffered data pending.");

            // Reset before receiving so a timeout or failure leaves the buffer reported as empty
            // rather than holding stale bytes.
            bufferPosition = 0;
            bufferLength = 0;

            //fasttrack - timeout == 0 -> read only if already some data ready
            if (timeout == 0 && pendingReceive == null && !socket.qtayj(0))
                return false;

            // A receive left running by an earlier timed-out call is reused, so its data is not
            // lost; it lands in receiveBuffer when it completes.
            if (pendingReceive == null)
                pendingReceive = ReceiveCoreAsync((qmicf<byte>)receiveBuffer);

            if (pendingReceive.IsCompleted)
            {
                //fasttrack - have data already
                try
                {
                    bufferLength = await pendingReceive.ConfigureAwait(false);
                    return true;
                }
                finally
                {
                    // Clearing pendingReceive in finally, even when the await throws, lets later
                    // calls start a fresh receive instead of failing with "Previous receive not
                    // finished yet."
                    pendingReceive = null;
                }
            }

            if (timeout == 0)
            {
                //fasttrack - we want no waiting and there is no data available
                return false;
            }

            if (timeout == InfiniteTimeout)
            {
                try
                {
                    bufferLength = await pendingReceive.ConfigureAwait(false);
                    return true;
                }
                finally
                {
                    pendingReceive = null;
                }
            }

            var timeoutTask = czwqg.wikre(timeout);
            // On timeout the receive keeps running and stays in pendingReceive; the next call to
            // this method or wxjhk picks up its result.
            if (await czwqg.nxmji(pendingReceive, timeoutTask).ConfigureAwait(false) == timeoutTask)
            {
                //timeout expired
                return false;
            }

            try
            {
                bufferLength = await pendingReceive.ConfigureAwait(false);
                return true;
            }
            finally
            {
                pendingReceive = null;
            }
        }


        /// <summary>
        /// Reads the next character from the input stream.
        /// </summary>
        /// <returns>
        /// The next character from the input stream, or -1 if no more characters are available.
        /// </returns>
        public override int Read()
        {
            if (!jxhqh(true))
                return -1;

            byte b = receiveBuffer[bufferPosition];

            bufferPosition++;

            // Returns the raw byte value 0 to 255, not a decoded character.
            return b;
        }

        /// <summary>
        /// Reads a line of characters from the current stream and returns the data as a string.
        /// </summary>
        /// <returns>
        /// Returns <c>null</c> when there is no more data to read.
        /// </returns>
        /// <remarks>
        /// This function reads byte per byte until a CR, CRLF or LF is received.
        /// </remarks>
        public override async Task<string> ReadLineAsync()
        {
            if (lineBuilder == null)
                lineBuilder = new StringBuilder();
            else
                lineBuilder.Length = 0;
            while (bufferPosition < bufferLength || await EnsureDataAsync().ConfigureAwait(false))
            {
                byte b = receiveBuffer[bufferPosition];
                bufferPosition++;

                if (b == (byte)'\r' || b == (byte)'\n')
                {
                    // EOL, stop reading
                    if (b == (byte)'\r')
                    {
                        // A CR that ends the buffered data needs one more byte to tell CR from
                        // CRLF; if the stream ends there, a non-empty line is returned and an
                        // empty one yields null.
                        if (bufferPosition >= bufferLength && !await EnsureDataAsync().ConfigureAwait(false))
                        {
                            return lineBuilder.Length > 0 ? lineBuilder.ToString() : null;
                        }

                        // consume LF
                        if (receiveBuffer[bufferPosition] == (byte)'\n')
                        {
                            bufferPosition++;
                        }
                    }

                    return lineBuilder.ToString();
                }
                // any other char must be a data
                lineBuilder.Append((char)b);
            }

            // Data that ends without a line terminator is still returned; an empty remainder
            // yields null to signal end of stream.
            return lineBuilder.Length > 0 ? lineBuilder.ToString() : null;
        }

        /// <summary>
        /// Returns the next available character and does not consume it.
        /// </summary>
        /// <returns>
        /// An integer representing the next character to be read, or -1 if no more characters are available.
        /// </returns>
        public override int Peek()
        {
            if (!jxhqh(true))
                return -1;

            return receiveBuffer[bufferPosition];
        }

        /// <summary>
        /// Determines whether data can be read without blocking, waiting at most the specified time.
        /// </summary>
        /// <returns><c>true</c> if data is available or the end of the stream was reached, <c>false</c> otherwise.</returns>
        public bool xccaa(int timeout)
        {
            // End of stream counts as readable so callers go on to read and see 0 or -1 instead of
            // waiting forever.
            if (endOfStream)
            {
                return true;
            }

            if (bufferPosition < bufferLength)
            {
                return true;
            }

            context.dsrkt();
            return socket.qtayj(timeout);
        }

        /// <summary>
        /// Reads bytes synchronously, first from the buffer and then from the socket.
        /// </summary>
        /// <param name="buffer">The array of bytes to read into.</param>
        /// <param name="offset">The offset in <paramref name="buffer"/> at which to begin writing.</param>
        /// <param name="count">The maximum number of bytes to read.</param>
        /// <returns>
        /// The number of bytes that have been read. The number will be less than
        /// <paramref name="count"/> only when the end of the stream was reached.
        /// </returns>
        public int lcqnk(byte[] buffer, int offset, int count)
        {
            int bytesRead = 0;
            if (bufferPosition < bufferLength)
            {
                // Buffered bytes are served first so data already received is not skipped or
                // reordered.
                int bytesToCopy = Math.Min(bufferLength - bufferPosition, count);
                Array.Copy(receiveBuffer, bufferPosition, buffer, offset, bytesToCopy);

                bytesRead += bytesToCopy;
                offset += bytesToCopy;
                bufferPosition += bytesToCopy;
                count -= bytesToCopy;
            }

            // Keeps receiving until count is satisfied; a zero return means end of stream, and the
            // partial total is returned.
            while (count > 0)
            {
                int bytes = ReceiveCore(buffer, offset, count);
                if (bytes == 0)
                    break;

                bytesRead += bytes;
                offset += bytes;
                count -= bytes;
            }
            return bytesRead;
        }

        /// <summary>
        /// Reads bytes asynchronously, first from the buffer and then from the connection.
        /// </summary>
        /// <param name="buffer">The region of memory to receive the bytes.</param>
        /// <returns>
        /// A task that represents the asynchronous operation. The value of the <c>TResult</c> parameter contains number of read bytes.
        /// </returns>
        public async Task<int> wxjhk(qmicf<byte> buffer)
        {
            int totalBytesRead = 0;

            // Waiting for any in-flight receive first gives its bytes to the buffer copy below,
            // keeping order, and lets ReceiveCoreAsync run without hitting the pending-receive
            // check.
            if (pendingReceive != null)
                await nbybl(true).ConfigureAwait(false);

            // copy any buffered data
            if (bufferPosition < bufferLength && !buffer.twpsp)
            {
                int bytesToCopy = Math.Min(bufferLength - bufferPosition, buffer.sbybv);

                var src = fzygm.ytiyk<byte>(receiveBuffer, bufferPosition, bytesToCopy);

                src.xlemx(buffer);

                totalBytesRead += bytesToCopy;
                buffer = buffer.cwziq(bytesToCopy);
                bufferPosition += bytesToCopy;
            }

            // continue reading data from the socket
            while (!buffer.twpsp)
            {
                var bytes = await ReceiveCoreAsync(buffer).ConfigureAwait(false);
                if (bytes == 0)
                    break;

                buffer = buffer.cwziq(bytes);
                totalBytesRead += bytes;
            }

            return totalBytesRead;
        }

        /// <summary>
        /// Returns a value indicating end of the stream.
        /// </summary>
        /// <value></value>
        /// <returns>Returns <c>true</c> when the stream ends.</returns>
        public bool gyjfq

        {
            get { return endOfStream; }
        }

        /// <summary>
        /// Closes this <see cref="T:System.IO.TextReader"/> object and the underlying stream and releases any system resources associated with the reader.
        /// </summary>
        public override void Close()
        {
            // CloseCore marks end of stream, so later reads return 0 or -1 instead of using the
            // closed socket.
            base.Close();
            CloseCore();
        }

        /// <summary>
        /// Asynchronously closes this <see cref="T:System.IO.TextReader"/> object and the underlying stream and releases any system resources associated with the reader.
        /// </summary>
        /// <returns>A task that represents the asynchronous operation.</returns>
        public async Task rrohl()
        {
            base.Close();
            await CloseCoreAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Marks the end of the stream and closes the socket unless it was detached.
        /// </summary>
        void CloseCore()
        {
            endOfStream = true;

            // A detached connection now belongs to another consumer and must stay open.
            if (!detached)
            {
                // if someone wait for receiving bytes in another thread, the disconnection will timeout or throw exception.
                socket.Close();
            }
        }

        /// <summary>
        /// Marks the end of the stream and disposes the connection unless it was detached.
        /// </summary>
        Task CloseCoreAsync()
        {
            endOfStream = true;

            if (!detached)
            {
                // if someone wait for receiving bytes in another thread, the disconnection will timeout or throw exception.
                return ((IAsyncDisposable)channel).DisposeAsync().AsTask();
            }

            return czwqg.wmqzq;
        }

        /// <summary>
        /// Ensures the underlying stream has data in the buffer.
        /// </summary>
        /// <returns>Returns false, if end of stream was reached.</returns>
        Task<bool> EnsureDataAsync()
        {
            if (bufferPosition < bufferLength)
                return czwqg.oimqb;
            return nbybl(true);
        }
    }
}
