using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Rebex.Net
{
	/// <summary>
	/// Implements the communication layer for the HTTP client.
	/// </summary>
	internal sealed class HttpConnection : TextReader
	{
		private const int eof = -1;

		private readonly HttpListenerConnection listenerConnection;
		private readonly SocketSslStream stream;
		private readonly HttpClientConnection client;
		private readonly byte[] data;

		private int index;
		private int count;
		private bool eof_received;
		private bool pipelined;
		private Task<int> receive_task;

		private System.Text.StringBuilder sb;

		/// <summary>
		/// The logger of the owning client.
		/// </summary>
		private HttpLogger Logger { get { return client.Logger; } }

		/// <summary>
		/// Sets the timeout of the underlying socket.
		/// </summary>
		public void SetTimeout(int timeout)
		{
			if (listenerConnection != null)
				listenerConnection.Timeout = timeout;
		}

		internal HttpConnection(SocketSslStream stream, HttpListenerConnection listenerConnection, HttpClientConnection client)
		{
			this.listenerConnection = listenerConnection;
			this.stream = stream;
			this.client = client;
			data = new byte[2048];
		}

		/// <summary>
		/// Gets inner connection.
		/// </summary>
		internal SocketSslStream Connection
		{
			get { return stream; }
		}

		/// <summary>
		/// Gets listener connection associated with this connection.
		/// </summary>
		internal HttpListenerConnection ListenerConnection
		{
			get { return listenerConnection; }
		}

		/// <summary>
		/// Detaches the inner connection and returns the data that has been buffered but not read yet.
		/// </summary>
		internal SocketSslStream Detach(out ArraySegment<byte> buffered)
		{
			// The unread tail index..count is handed back so the new owner does not lose bytes
			// already pulled off the socket; e.g. index 100 and count 612 yield a 512-byte
			// segment.
			buffered = new ArraySegment<byte>(data, index, count - index);
			// Setting pipelined keeps Shutdown and ShutdownAsync from closing the socket that now
			// belongs to the caller, and eof_received makes further reads here return 0 instead of
			// touching it.
			pipelined = true;
			eof_received = true;
			return stream;
		}

        /// <summary>
        /// Receives data directly from the underlying socket.
        /// </summary>
        private int Receive(byte[] buffer, int offset, int length)
        {
            // Only one receive may be in flight, because an asynchronous wait can leave
            // receive_task pending across calls and both would fill the same buffer.
            if (receive_task != null)
                throw new InvalidOperationException("Previous receive not finished yet.");

            // After end of data no socket call is made; the pending-timeout check still runs first
            // so an expired operation reports the timeout rather than a clean end.
            if (eof_received)
            {
                client.ThrowTimeout();
                return 0;
            }

            if (client.ReceiveTimeout > 0)
            {
                client.ThrowTimeout();

                // Poll takes microseconds while ReceiveTimeout is in milliseconds, so 5000 ms
                // becomes 5,000,000.
                if (!listenerConnection.Poll(client.ReceiveTimeout * 1000))
                    throw new HttpException("Response reading timeout.", HttpStatus.RequestTimeout);
            }

            client.ThrowTimeout();

		    var read = listenerConnection.Receive(buffer, offset, length);
		    if (read > 0)
		    {
			    Logger.LogData(LogLevel.Verbose, "HTTP", "Received data:", buffer, offset, read);
		    }
		    else
		    {
			    Logger.Log(LogLevel.Verbose, "HTTP", "Socket closed by the server.");
			    // A zero-byte receive means the peer closed, so the connection is marked ended and
			    // later reads stop at once.
			    Shutdown();
		    }

            return read;
        }

        /// <summary>
        /// Receives data directly from the underlying connection.
        /// </summary>
        private async Task<int> ReceiveAsync(GenericSegment<byte> buffer)
        {
            if (receive_task != null)
                throw new InvalidOperationException("Previous receive not finished yet.");

            if (eof_received)
            {
                client.ThrowTimeout();
                return 0;
            }

            // The timeout and cancellation wrappers are layered around the receive so that either
            // one surfaces as an HttpException below.
            var task = ((IAsyncSocket)stream).ReceiveAsync((ArraySegment<byte>)buffer);
            if (client.ReceiveTimeout > 0)
            {
                task = TaskHelper.WithTimeout<int>(task, TimeSpan.FromMilliseconds(client.ReceiveTimeout));
            }
            if (client.CancelSource != null && client.CancelSource.Token.CanBeCanceled)
            {
                task = TaskHelper.WithAbort<int>(task, client.CancelSource.Token);
            }

            try
            {
                var read = await task.ConfigureAwait(false);

                if (read > 0)
                {
                    Logger.LogData(LogLevel.Verbose, "HTTP", "Received data:", buffer.Array, buffer.Offset, read);
                }
                else
                {
                    Logger.Log(LogLevel.Verbose, "HTTP", "Socket closed by the server.");
                    await ShutdownAsync().ConfigureAwait(false);
                }

                return read;
            }
            catch (TimeoutException)
            {
                throw new HttpException("Response reading timeout.", HttpStatus.RequestTimeout);
            }
            catch (OperationCanceledException)
            {
                throw new HttpException("Operation was canceled.", HttpStatus.ClientClosedRequest);
            }
        }

        /// <summary>
        /// Makes sure there is buffered data, waiting for it if allowed.
        /// </summary>
        public bool BufferData(bool canWait)
        {
            // -1 tells FillBuffer to skip polling and block in Receive; 0 polls once without
            // waiting.
            return FillBuffer(canWait ? -1 : 0);
        }

        /// <summary>
        /// Makes sure there is buffered data, waiting for it if allowed.
        /// </summary>
        public Task<bool> BufferDataAsync(bool canWait)
        {
            return FillBufferAsync(canWait ? -1 : 0);
        }

        /// <summary>
        /// Fills the internal buffer if it is empty.
        /// </summary>
        /// <returns>True if buffered data is available.</returns>
        public bool FillBuffer(int timeout)
        {
            // The timeout is in milliseconds and Poll takes microseconds; a negative value skips
            // the check entirely.
            if (timeout >= 0 && !Poll(timeout * 1000))
                return false;

            // The buffer is refilled only once every byte has been consumed, so unread data is
            // never overwritten.
            if (index >= count)
            {
                index = 0;
                count = Receive(data, 0, data.Length);
            }

            return count > index;
        }

        /// <summary>
        /// Fills the internal buffer if it is empty.
        /// </summary>
        /// <returns>True if buffered data is available.</returns>
        public async Task<bool> FillBufferAsync(int timeout)
        {
            if (index < count)
                return true;

            // Without this check a closed connection would start a new receive that throws nothing
            // but returns 0.
            if (eof_received)
                return false;

            if (await WaitForDataAsyncCore(timeout).ConfigureAwait(false))
                return count > index;

            return false;
        }

        /// <summary>
        /// Waits until data is available or the connection is closed.
        /// </summary>
        public Task<bool> WaitForDataAsync(int timeout)
        {
            // Returns true on a closed connection too, so callers must still check Closed or
            // FillBufferAsync to tell data from end of stream.
            if (eof_received || index < count)
                return TaskUtil.TrueTask;

            return WaitForDataAsyncCore(timeout);
        }

        private async Task<bool> WaitForDataAsyncCore(int timeout)
        {
            // Resetting index and count below would discard unread bytes, so this is only valid
            // with an empty buffer.
            if (index < count)
                throw new InvalidOperationException("Buffered data pending.");

            index = 0;
            count = 0;

            // With a zero timeout and nothing started, a quick poll avoids launching a receive
            // that could not finish now.
            if (timeout == 0 && receive_task == null && !listenerConnection.Poll(0))
                return false;

            if (receive_task == null)
            {
                // The receive is kept in receive_task so a wait that times out can be resumed by a
                // later call instead of losing the data it brings.
                receive_task = ReceiveAsync((GenericSegment<byte>)data);
            }

            if (!receive_task.IsCompleted)
            {
                if (timeout == 0)
                    return false;

                // -1 means wait without limit; any other positive value races the receive against
                // a delay, and a losing receive stays pending.
                if (timeout != -1)
                {
                    var timeout_task = TaskUtil.Delay(timeout);
                    if (ReferenceEquals(await TaskUtil.WhenAny(receive_task, timeout_task).ConfigureAwait(false), timeout_task))
                    {
                        // timeout has occurred
                        return false;
                    }
                }
            }

            try
            {
                count = await receive_task.ConfigureAwait(false);
                return true;
            }
            finally
            {
                // Cleared even on failure so the next call is not refused with "Previous receive
                // not finished yet."
                receive_task = null;
            }
        }

        /// <summary>
        /// Reads a single character and advances the character position in the underlying reader.
        /// </summary>
        /// <returns>the next character in the underlying reader </returns>
        public override int Read()
        {
            // Bytes map one-to-one onto characters, so multi-byte encodings are not decoded here.
            if (!BufferData(true))
                return eof;

            byte ch = data[index];
            index++;

            return ch;
        }

        /// <summary>
        /// Reads a line. A line is defined as a sequence of characters followed by a carriage return ('\r'), a line feed ('\n'), or a carriage return immediately followed by a line feed.
        /// </summary>
        /// <returns> The next line from the stream.</returns>
        public override async Task<string> ReadLineAsync()
        {
            if (sb == null)
            {
                sb = new System.Text.StringBuilder();
            }
            else
            {
                // The builder is reused across calls; clearing it keeps the previous line out of
                // this one.
                sb.Length = 0;
            }

            while (true)
            {
                if (index >= count)
                {
                    if (!await EnsureDataAsync().ConfigureAwait(false))
                    {
                        // End of stream returns a partial last line if there is one, otherwise
                        // null as TextReader expects.
                        return sb.Length > 0 ? sb.ToString() : null;
                    }
                }
                byte by = data[index++];

                if (by == '\r' || by == '\n')
                {
                    if (by == '\r')
                    {
                        // A lone CR at the end of the buffer needs the next chunk to tell whether
                        // an LF follows; this may block until more data arrives.
                        if (!await EnsureDataAsync().ConfigureAwait(false))
                        {
                            return sb.Length > 0 ? sb.ToString() : null;
                        }
                        // Only an LF directly after CR is swallowed, so "\r\n" counts as one line
                        // break and "\r\r" as two.
                        if (data[index] == '\n')
                            index++;
                    }

                    return sb.ToString();
                }
                // Each byte is cast straight to a char, matching the Latin-1 range for values up
                // to 255.
                sb.Append((char) by);
            }
        }

        /// <summary>
        /// Returns the next available character without actually reading it from the input stream.
        /// </summary>
        /// <returns>
        /// An integer representing the next character to be read, or -1 if no more characters are available.
        /// </returns>
        public override int Peek()
        {
            if (!BufferData(true))
                return eof;

            return data[index];
        }

        /// <summary>
        /// Determines whether data can be read without blocking.
        /// </summary>
        public bool Poll(int timeout)
        {
            // A closed connection reports readable so callers go on to read and see end of stream
            // rather than wait.
            if (eof_received)
                return true;

            if (index < count)
                return true;

            client.ThrowTimeout();
            return listenerConnection.Poll(timeout);
        }

        /// <summary>
        /// Reads a specified number of bytes from the current buffered reader and writes the data to a buffer, beginning at the specified index.
        /// </summary>
        /// <returns>number of read bytes </returns>
        public int Read(byte[] buffer, int offset, int length)
        {
            int total = 0;

            // load data from already buffered reading
            if (index < count)
            {
                int n = Math.Min(count - index, length);
                Array.Copy(data, index, buffer, offset, n);

                total += n;
                offset += n;
                index += n;
                length -= n;
            }

            // Beyond the buffer, reads go straight into the caller's array and loop until it is
            // full or the peer closes.
            while (length > 0)
            {
                int n = Receive(buffer, offset, length);
                if (n == 0)
                    break;

                total += n;
                offset += n;
                length -= n;
            }

            return total;
        }

        /// <summary>
        /// Reads bytes from the current buffered reader into the specified buffer.
        /// </summary>
        /// <returns>number of read bytes </returns>
        public async Task<int> ReadAsync(GenericSegment<byte> buffer)
        {
            int total = 0;

            // finish a pending receive first
            if (receive_task != null)
                await BufferDataAsync(true).ConfigureAwait(false);

            // load data from already buffered reading
            if (index < count && !buffer.IsEmpty)
            {
                int n = Math.Min(count - index, buffer.Length);
                GenericSegment<byte> source = SegmentHelper.Create<byte>(data, index, n);
                source.CopyTo(buffer);

                total += n;
                index += n;
                buffer = buffer.Slice(n);
            }

            // Like Read, this fills the whole segment unless the connection ends, so it may wait
            // for several packets.
            while (!buffer.IsEmpty)
            {
                var n = await ReceiveAsync(buffer).ConfigureAwait(false);
                if (n == 0)
                    break;

                buffer = buffer.Slice(n);
                total += n;
            }

            return total;
        }

        /// <summary>
        /// Returns whether the connection is closed.
        /// </summary>
        public bool Closed
        {
            get { return eof_received; }
        }

		/// <summary>
		/// Closes the reader and the underlying connection.
		/// </summary>
		public override void Close()
		{
			base.Close();
			Shutdown();
		}

		/// <summary>
		/// Closes the reader and the underlying connection.
		/// </summary>
		public async Task CloseAsync()
		{
			base.Close();
			await ShutdownAsync().ConfigureAwait(false);
		}

        /// <summary>
        /// Marks the end of data and closes the socket unless the connection was detached.
        /// </summary>
        private void Shutdown()
        {
            eof_received = true;

            // A detached connection belongs to someone else, so only the end marker is set.
            if (!pipelined)
            {
                listenerConnection.Close();
            }
        }

        /// <summary>
        /// Marks the end of data and disposes the connection unless it was detached.
        /// </summary>
        private Task ShutdownAsync()
        {
            eof_received = true;

            if (!pipelined)
            {
                return ((IAsyncDisposable)stream).DisposeAsync().AsTask();
            }

            return TaskUtil.CompletedTask;
        }

        private Task<bool> EnsureDataAsync()
        {
            if (index < count)
                return TaskUtil.TrueTask;

            return BufferDataAsync(true);
        }
    }
}
