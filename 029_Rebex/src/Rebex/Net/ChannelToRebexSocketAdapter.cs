#region Using directives

using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

#endregion

namespace Rebex.Net
{
    /// <summary>
    /// Provides the <see cref="ISocket"/> implementation that uses the open <see cref="IRawChannel"/> for sending and receiving data.
    /// </summary>
    internal class ChannelToRebexSocketAdapter : ISocket, ISimpleSocket, IDisposable
    {
        /// <summary>
        /// -1 constant.
        /// </summary>
        public const int _NoTimeout = -1;

        /// <summary>
        /// Receive buffer size.
        /// </summary>
        private const int ClientBufferSize = 8 * 1024;

        /// <summary>
        /// Overriden exception text.
        /// </summary>
        private const string ReconnectNotSupported = "ChannelToRebexSocketAdapter - could not reconnect socket.";

        /// <summary>
        /// Raw channel instance, able to send and receive raw data.
        /// </summary>
        private readonly IRawChannel m_rawChannel;

        /// <summary>
        /// Local endpoint.
        /// </summary>
        private readonly EndPoint m_localEndPoint;

        /// <summary>
        /// Remote endpoint.
        /// </summary>
        private readonly EndPoint m_remoteEndPoint;

        /// <summary>
        /// Dispose flag.
        /// </summary>
        private bool m_disposed;

        /// <summary>
        /// <see cref="Poll(int, SocketSelectMode)"/> task instance to receive data from.
        /// </summary>
        private Task<int> m_pollTask;

        /// <summary>
        /// Buffer for the data received by the poll task.
        /// </summary>
        private ArraySlice<byte> m_pollBuffer;

        /// <summary>
        /// Shutdown simulation flag, set when the channel has no more data.
        /// </summary>
        private readonly ThreadSafeBool m_connected;

        /// <summary>
        /// Timeout value.
        /// </summary>
        private int m_timeout;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChannelToRebexSocketAdapter"/> class.
        /// </summary>
        /// <param name="channel">Raw channel instance, able to send and receive raw data.</param>
        /// <param name="localEndPoint">Local endpoint instance.</param>
        /// <param name="remoteEndPoint">Remote endpoint instance.</param>
        public ChannelToRebexSocketAdapter(IRawChannel channel, EndPoint localEndPoint, EndPoint remoteEndPoint)
        {
            // The adapter never opens a connection, so the channel and both endpoints must be
            // supplied already; none of them can be replaced later.
            if(channel == null)
                throw new ArgumentNullException(nameof(channel));
            if(localEndPoint == null)
                throw new ArgumentNullException(nameof(localEndPoint));
            if(remoteEndPoint == null)
                throw new ArgumentNullException(nameof(remoteEndPoint));

            m_rawChannel = channel;
            m_localEndPoint = localEndPoint;
            m_remoteEndPoint = remoteEndPoint;

            // Starts unset; it is set only when a receive that was started by Poll returns zero
            // bytes, and from then on Receive reports end of stream.
            m_connected = new ThreadSafeBool();
            // Operations wait without limit until Timeout is set to a positive value.
            m_timeout = _NoTimeout;
        }

        /// <summary>
        /// Releases the resources used by this <see cref="ChannelToRebexSocketAdapter"/>.
        /// </summary>
        public void Dispose()
        {
            // A second Dispose or Close does nothing, so the channel is disposed at most once.
            if(m_disposed)
                return;

            // The flag is set only after the channel is disposed, so if the channel throws, the
            // adapter is not marked disposed and a later Dispose tries again.
            Dispose(disposing: true);
            m_disposed = true;
        }

        /// <summary>
        /// Determines the status of the <see cref="ChannelToRebexSocketAdapter"/> by polling it for read ability.
        /// </summary>
        /// <param name="microSeconds">The wait time in microseconds.</param>
        /// <returns>True when the Socket is readable.</returns>
        public bool Poll(int microSeconds)
        {
            return Poll(microSeconds, SocketSelectMode.SelectRead);
        }

        /// <summary>
        /// Receives <see cref="count"/> bytes into <see cref="buffer"/> starting at <see cref="offset"/>.
        /// </summary>
        /// <param name="buffer">The buffer used to store the received data.</param>
        /// <param name="offset">The zero-based position in the <see cref="buffer"/> at which to begin storing the data.</param>
        /// <param name="count">The maximum number of bytes to read.</param>
        public int Receive(byte[] buffer, int offset, int count)
        {
            Check_IfObjectDisposed();

            return Receive(buffer, offset, count, SocketFlags.None);
        }

        /// <summary>
        /// Sends <see cref="count"/> bytes from <see cref="buffer"/> starting at <see cref="offset"/>.
        /// </summary>
        /// <param name="buffer">The buffer which contains the date being sent.</param>
        /// <param name="offset">The zero-based position in the buffer to start sending data from.</param>
        /// <param name="count">The number of bytes to send from the buffer.</param>
        public int Send(byte[] buffer, int offset, int count)
        {
            Check_IfObjectDisposed();

            return Send(buffer, offset, count, SocketFlags.None);
        }

        // ReSharper disable ExceptionNotDocumentedOptional

        /// <summary>
        /// Gets and sets the amount of time to wait for send and receive operations to complete.
        /// </summary>
        /// <exception cref="ObjectDisposedException"><see cref="ChannelToRebexSocketAdapter"/> instance has been already disposed.</exception>
        public int Timeout
        {
            get
            {
                Check_IfObjectDisposed();

                return m_timeout;
            }
            set
            {
                Check_IfObjectDisposed();

                // Zero and negative values both mean no timeout, so the getter returns -1 for
                // them, never 0.
                m_timeout = value <= 0 ? _NoTimeout : value;
            }
        }

        /// <summary>
        /// Gets a value that indicates whether a <see cref="ChannelToRebexSocketAdapter"/> is connected to a remote host.
        /// </summary>
        /// <exception cref="ObjectDisposedException"><see cref="ChannelToRebexSocketAdapter"/> instance has been already disposed.</exception>
        public bool Connected
        {
            get
            {
                Check_IfObjectDisposed();

                // Reports true even after the channel has signalled end of stream; callers learn
                // about the closed stream from Receive returning 0.
                return true;    // keep always true - the channel can never go back to disconneted or unconnected state
            }
        }

        /// <summary>
        /// Gets the local endpoint.
        /// </summary>
        public EndPoint LocalEndPoint
        {
            get
            {
                Check_IfObjectDisposed();

                return m_localEndPoint;
            }
        }

        /// <summary>
        /// Gets the remote endpoint.
        /// </summary>
        public EndPoint RemoteEndPoint
        {
            get
            {
                Check_IfObjectDisposed();

                return m_remoteEndPoint;
            }
        }

        /// <summary>
        /// Determines whether the specified ISocket is readable. Infinite if timeout not set.
        /// </summary>
        /// <param name="microSeconds">The wait time in microseconds.</param>
        /// <param name="mode">One of the SelectMode values.</param>
        /// <returns>True when the Socket is readable.</returns>
        public bool Poll(int microSeconds, SocketSelectMode mode)
        {
            Check_IfObjectDisposed();

            // Bytes already pulled in by an earlier poll are waiting to be read, so report
            // readable without starting another receive that would overwrite them.
            if(!m_pollBuffer.IsEmpty && m_pollBuffer.Length != 0)
                return true;    // prevent redundant receive that could lead to data loss

            // A receive started by an earlier poll is still pending; only wait on it, because
            // starting a second receive into the same buffer would lose data.
            if(m_pollTask != null)
            {
                // wait for at least 1 thread yield
                if(!IsPollTaskCompleted(0))
                    Thread.Sleep(0);

                // The mode argument is ignored; every poll is a read poll.
                return IsPollTaskCompleted(microSeconds);
            }

            // After end of stream, Receive returns 0 at once, which select semantics count as
            // readable.
            if(m_connected.Value)
                return true;    // after simulated shutdown, 'Receive' returns immediately

            StartPollTask();
            // When the wait times out the task keeps running and stays in m_pollTask for the next
            // Poll or Receive to collect.
            return IsPollTaskCompleted(microSeconds);
        }

        /// <summary>
        /// Establishes a connection to a remote host.
        /// </summary>
        /// <param name="remoteEP">An EndPoint that represents the remote host.</param>
        /// <exception cref="InvalidOperationException">Always.</exception>
        public void Connect(EndPoint remoteEP)
        {
            Check_IfObjectDisposed();

            OnConnectNotSupported();
        }

        /// <summary>
        /// Establishes a connection to a remote host.
        /// </summary>
        /// <param name="serverName">The name of the remote host, expressed as an IP address.</param>
        /// <param name="serverPort">The port number of the remote host.</param>
        /// <exception cref="InvalidOperationException">Always.</exception>
        public void Connect(string serverName, int serverPort)
        {
            Check_IfObjectDisposed();

            OnConnectNotSupported();
        }

        /// <summary>
        /// Sends a specified number of bytes from a buffer using the specified socket flags.
        /// </summary>
        /// <param name="buffer">An array of type Byte that contains the data to send.</param>
        /// <param name="offset">The zero-based position in the buffer parameter at which to begin sending data.</param>
        /// <param name="count">The number of bytes to send.</param>
        /// <param name="socketFlags">A bitwise combination of the SocketFlags values.</param>
        /// <returns>The number of bytes sent to the Socket.</returns>
        /// <exception cref="SocketException">An error occurred when attempting to access the ISocket.</exception>
        public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags)
        {
            Check_IfObjectDisposed();

            var block = new ArraySegment<byte>(buffer, offset, count);
            var apm = WithTimeout(m_rawChannel.SendAsync(block));
            // Waits without throwing; reading Result afterwards raises a channel failure or
            // timeout as an AggregateException.
            Utils._WaitTaskNoThrow(apm);

            return apm.Result;
        }

        /// <summary>
        /// Receives the specified number of bytes of data into the specified location of the data buffer, using the specified SocketFlags.
        /// </summary>
        /// <param name="buffer">An array of type Byte that contains the received bytes.</param>
        /// <param name="offset">The zero-based position in the buffer parameter at which to store the received data.</param>
        /// <param name="count">The number of bytes to receive.</param>
        /// <param name="socketFlags">A bitwise combination of the SocketFlags values.</param>
        /// <returns>The number of bytes received. If the <see cref="Socket"/> has been closed, it returns 0.</returns>
        /// <exception cref="SocketException">An error occurred when attempting to access the ISocket.</exception>
        public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags)
        {
            Check_IfObjectDisposed();

            // wrap into ArraySlice
            var segment = ArrayPool.Wrap(buffer, offset, count);
            // A zero-length request returns 0 without touching the channel or any pending poll.
            if(segment.IsEmpty)
                return 0;

            // simulate socket shutdown
            if(m_connected.Value)
                return 0;

            // if a beginning of a segment is buffered...
            if(m_pollBuffer.Length != 0)
                return GetFromPollBuffer(segment);

            // if regular Receive call without timeout
            if(m_pollTask == null && m_timeout == _NoTimeout)
            {
                var apmRegular = WithTimeout(m_rawChannel.ReceiveAsync((ArraySegment<byte>)segment));
                Utils._WaitTaskNoThrow(apmRegular);

                return apmRegular.Result;
            }
            if(m_pollTask == null)
                StartPollTask();

            // receive Poll task result
            var apmPoll = WithTimeout(m_pollTask);
            Utils._WaitTaskNoThrow(apmPoll);
            var pollTask = m_pollTask;
            if(!pollTask.IsCompleted)
                return apmPoll.Result;   // the receive stays pending for the next Poll or Receive
            // Cleared before the result is read, so a failed poll task is dropped and a later Poll
            // starts a new receive.
            m_pollTask = null;

            var received = pollTask.Result;
            // Zero bytes from the channel means end of stream, so every later Receive returns 0 at
            // once.
            if(received == 0)
                m_connected.Set();   // simulate stream socket shutdown

            // keep only the received part of the temporary buffer
            m_pollBuffer = m_pollBuffer.Slice(0, received);

            // copy from the temporary buffer
            return GetFromPollBuffer(segment);
        }

        /// <summary>
        /// Disables sends on the underlying channel.
        /// </summary>
        /// <param name="how">One of the SocketShutdown values.</param>
        public void Shutdown(SocketShutdown how)
        {
            Check_IfObjectDisposed();

            // Only the send direction can be shut down on the channel, so a receive-only shutdown
            // does nothing.
            if(how == SocketShutdown.Receive)
                return;

            // Blocks until the channel has finished its graceful shutdown; a failure surfaces as
            // an AggregateException.
            m_rawChannel.ShutdownAsync().Wait();
        }

        /// <summary>
        /// Closes the Socket connection and releases all associated resources.
        /// </summary>
        public void Close()
        {
            Dispose();
        }

        /// <summary>
        /// Frees associated resources.
        /// </summary>
        /// <param name="disposing">True if disposing.</param>
        protected void Dispose(bool disposing)
        {
            if(disposing)
                m_rawChannel.Dispose();
        }

        private void StartPollTask()
        {
            // allocate temporary buffer, if needed
            if(m_pollBuffer.IsEmpty)
                m_pollBuffer = ArrayPool.Wrap(new byte[ClientBufferSize]);

            // The receive goes into the adapter's own buffer, because the caller's buffer is not
            // known until Receive; the data is handed over later by GetFromPollBuffer.
            m_pollTask = m_rawChannel.ReceiveAsync((ArraySegment<byte>)m_pollBuffer);
        }

        /// <summary>
        /// Waits for specified time.
        /// </summary>
        /// <param name="microSeconds">Time interval in microseconds.</param>
        /// <returns>True when the poll task has completed.</returns>
        private bool IsPollTaskCompleted(int microSeconds)
        {
            // A zero wait only checks whether the task has finished, without blocking.
            if(microSeconds == 0)
                return m_pollTask.IsCompleted;

            // A negative wait blocks until the task has finished.
            if(microSeconds < 0)
            {
                m_pollTask.Wait(_NoTimeout);
                return m_pollTask.IsCompleted;
            }

            // Converts to milliseconds with rounding, so 1500 µs waits 2 ms and a wait under 500
            // µs becomes 0 ms, an immediate check.
            int ms = Convert.ToInt32(microSeconds * 0.001);

            // Wait can throw if the task has failed; the fault then surfaces from Poll.
            m_pollTask.Wait(ms);
            return m_pollTask.IsCompleted;
        }

        /// <summary>
        /// Attempts to add timeout to a <see cref="Task{T}"/>.
        /// </summary>
        /// <param name="task">The task.</param>
        /// <returns>The new task or the original instance if <see cref="Timeout"/> is not set.</returns>
        private Task<int> WithTimeout(Task<int> task)
        {
            // Without a timeout the channel task is returned as it is, so callers may wait on it
            // forever.
            if(m_timeout == _NoTimeout)
                return task;

            return TaskUtils.WithTimeout(task, TimeSpan.FromMilliseconds(m_timeout));
        }

        /// <summary>
        /// Throws <see cref="ObjectDisposedException"/> if <see cref="Dispose()"/> has been already called.
        /// </summary>
        /// <exception cref="ObjectDisposedException"><see cref="ChannelToRebexSocketAdapter"/> instance has been already disposed.</exception>
        private void Check_IfObjectDisposed()
        {
            if(!m_disposed)
                return;

            throw new ObjectDisposedException(typeof(ChannelToRebexSocketAdapter).FullName);
        }

        /// <summary>
        /// Called by methods not allowed by the adapter.
        /// </summary>
        /// <exception cref="InvalidOperationException">The adapter can not connect.</exception>
        private static void OnConnectNotSupported()
        {
            throw new InvalidOperationException(ReconnectNotSupported);
        }

        /// <summary>
        /// Gets the data from temporary buffer.
        /// </summary>
        /// <param name="segment">Destination <see cref="ArraySlice{T}"/>.</param>
        /// <returns>The actual count of data transfered from the temporary buffer.</returns>
        private int GetFromPollBuffer(ArraySlice<byte> segment)
        {
            // Copies no more than the caller asked for and no more than is buffered; the rest
            // stays for later calls.
            var count = Math.Min(segment.Count, m_pollBuffer.Count);
            var slice = m_pollBuffer.Slice(0, count);

            // copy from temporary buffer
            slice.CopyTo(segment);

            // erase transmitted data
            m_pollBuffer = count < m_pollBuffer.Count
                ? m_pollBuffer.Slice(count)
                : ArraySliceExtensions.AsEmpty(ArrayPool.Wrap(m_pollBuffer.Array));

            return count;
        }
    }
}
