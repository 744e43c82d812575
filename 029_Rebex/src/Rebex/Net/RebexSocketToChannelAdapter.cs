#region Using directives

using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

#endregion

namespace Rebex.Net
{
    /// <summary>
    /// Provides the <see cref="IRawChannel"/> implementation that uses the connected <see cref="ISocket"/> for sending and receiving data.
    /// </summary>
    internal sealed class RebexSocketToChannelAdapter : IRawChannel, IRawStreamChannel, IChannelClosable, IDisposable, IAsyncDisposable, IRawReceiveChannel, ISocketProvider, ISimpleSocket
    {
        /// <summary>
        /// Receive errors that are not treated as failures; both adapter receive paths turn them
        /// into 0 bytes.
        /// </summary>
        private const int WSAEINTR = 10004;  // 0x2714
        private const int WSA_OPERATION_ABORTED = 995;
        private const int WSA_WOULDBLOCK = 10035;   // 0x2733

        /// <summary>
        /// Synchronizaion locker.
        /// </summary>
        private readonly ChannelLocker<RebexSocketToChannelAdapter> m_locker;

        /// <summary>
        /// Raw socket instance.
        /// </summary>
        private Rebex.Net.ISocket m_socket;

        /// <summary>
        /// Initializes a new instance of the <see cref="RebexSocketToChannelAdapter"/> class.
        /// </summary>
        /// <param name="socket">Raw socket instance created by an external code.</param>
        public RebexSocketToChannelAdapter(Rebex.Net.ISocket socket)
        {
            if(socket == null)
                throw new ArgumentNullException(nameof(socket));

            m_socket = socket;
            // Timeouts must not end a wait inside the socket, because the channel operations have
            // no way to report a timeout.
            m_socket.Timeout = Timeout.Infinite;

            // The locker allows one receive and one send at a time and tracks shutdown and
            // disposal.
            m_locker = new ChannelLocker<RebexSocketToChannelAdapter>();
        }

        /// <summary>
        /// Releases the resources used by this <see cref="RebexSocketToChannelAdapter"/>.
        /// </summary>
        public void Dispose()
        {
            // Blocks the caller until the shutdown and close are done; errors in them are
            // swallowed by OnDisposeAsync.
            DisposeAsync().AsTask().Wait();
        }

        /// <summary>
        /// Releases the resources used by this <see cref="RebexSocketToChannelAdapter"/> asynchronously.
        /// </summary>
        /// <returns>The task.</returns>
        public ValueTask DisposeAsync()
        {
            return OnDisposeAsync();
        }

        /// <summary>
        /// Receives data from a bound socket into a receive buffer, asynchronously.
        /// </summary>
        /// <param name="data">Receive buffer.</param>
        /// <returns>The task.</returns>
        public Task<int> ReceiveAsync(ArraySegment<byte> data)
        {
            /*
             * DUBIOUS SPECIAL HANDLING OF EXCEPTIONS - DON'T MODIFY
             * * * * * * * * * * * * * * * * * * * * * * * * * * * * */

            // We cannot be consistent in this aforesaid special exception handling - some
            // things are meant to escalate up the stack; some are implicitly suppressed
            // and treated as '0 bytes received'; for the rest, default connection-level
            // handling and escalation.
            // The same handling is present in sync Receive method.

            m_locker.CheckDisposed();
            // Taken before the work is queued and released in the worker's finally, so a second
            // receive is refused while this one is still running.
            m_locker.LockReceive();

            return TaskCompat.Run<int>(
                () =>
                    {
                        try
                        {
                            // Runs the blocking socket call on a pool thread so that the channel
                            // stays asynchronous.
                            return m_socket.Receive(data.Array, data.Offset, data.Count, SocketFlags.None);
                        }
                        catch(SocketException e)
                        {
                            var err = SocketErrors.GetErrorCode(e);
                            // Interrupted, aborted or would-block receives are reported as 0
                            // bytes, which callers cannot tell apart from end of stream.
                            if(err == WSAEINTR || err == WSA_OPERATION_ABORTED || err == WSA_WOULDBLOCK)
                                return 0;

                            throw;
                        }
                        catch(ObjectDisposedException)
                        {
                            // A socket disposed during the receive also counts as end of stream.
                            return 0;
                        }
                        finally
                        {
                            m_locker.UnlockReceive();
                        }
                    });
        }

        /// <summary>
        /// Sends data to a bound socket, asynchronously.
        /// </summary>
        /// <param name="data">Send buffer.</param>
        /// <returns>The task.</returns>
        public Task<int> SendAsync(ArraySegment<byte> data)
        {
            m_locker.CheckDisposed();
            // Sending after a shutdown is refused before any work is queued.
            m_locker.CheckShutdown();
            m_locker.LockSend();

            return TaskCompat.Run<int>(
                () =>
                    {
                        try
                        {
                            return m_socket.Send(data.Array, data.Offset, data.Count, SocketFlags.None);
                        }
                        finally
                        {
                            m_locker.UnlockSend();
                        }
                    });
        }

        /// <summary>
        /// Grace close of the stream.
        /// </summary>
        /// <returns>The task.</returns>
        public Task ShutdownAsync()
        {
            m_locker.CheckDisposed();

            return ShutdownLockedAsync();
        }

        /// <summary>
        /// Converts instance data to a human-readable form.
        /// </summary>
        /// <returns>A String that represents the current Object.</returns>
        public override string ToString()
        {
            m_locker.CheckDisposed();

            return string.Format("Channel Info: {0}", m_locker);
        }

        /// <summary>
        /// Asynchronously releases the resources used by this <see cref="RebexSocketToChannelAdapter"/>.
        /// </summary>
        /// <returns>The task.</returns>
        private async ValueTask OnDisposeAsync()
        {
            try
            {
                // graceful shutdown first, then release the socket
                try
                {
                    await ShutdownLockedAsync().ConfigureAwait(false);
                }
                finally
                {
                    // The socket is released even when shutdown came first (the locker runs both
                    // steps) or failed (this finally); a failure in either is ignored.
                    await m_locker.CloseAsync(OnCloseAsync).ConfigureAwait(false);
                }
            }
            catch(Exception)
            {
                // errors during close are ignored
            }
        }

        /// <summary>
        /// Runs the shutdown through the locker.
        /// </summary>
        /// <returns>The task.</returns>
        private Task ShutdownLockedAsync()
        {
            return m_locker.ShutdownAsync(OnShutdownAsync);
        }

        /// <summary>
        /// Releases the underlying socket.
        /// </summary>
        /// <returns>The task.</returns>
        private Task OnCloseAsync()
        {
            // Taking the socket out atomically makes release happen only once even when several
            // closes race.
            var socket = Interlocked.Exchange(ref m_socket, null);
            if(socket == null)
                return TaskCompat.CompletedTask;

            // Sockets that are not IDisposable are released through Close instead.
            var disposable = socket as IDisposable;
            if(disposable != null)
                disposable.Dispose();
            else
                socket.Close();

            return TaskCompat.CompletedTask;
        }

        /// <summary>
        /// Grace close of the stream.
        /// </summary>
        /// <returns>The task.</returns>
        private Task OnShutdownAsync()
        {
            // Only the send direction is closed, so data still arriving can be read after
            // shutdown.
            m_socket.Shutdown(SocketShutdown.Send);
            return TaskCompat.CompletedTask;
        }

        #region Channel Implementation

        /// <summary>
        /// Provides access to the underlying socket.
        /// </summary>
        public Optional<Rebex.Net.ISocket> AsSocket => Optional.From<Rebex.Net.ISocket>(m_socket);

        /// <summary>
        /// Provides access to the underlying platform-native socket.
        /// </summary>
        public Optional<Socket> AsNative => Optional<Socket>.Empty;

        /// <summary>
        /// Gets and sets the amount of time to wait for send and receive operations to complete.
        /// </summary>
        int ISimpleSocket.Timeout
        {
            get
            {
                return m_socket.Timeout;
            }
            set
            {
                m_socket.Timeout = value;
            }
        }

        /// <summary>
        /// Determines the status of the <see cref="RebexSocketToChannelAdapter"/> by polling it for read ability.
        /// </summary>
        /// <param name="microSeconds">The wait time in microseconds.</param>
        /// <returns>True when the Socket is readable.</returns>
        bool ISimpleSocket.Poll(int microSeconds)
        {
            return m_socket.Poll(microSeconds, SocketSelectMode.SelectRead);
        }

        /// <summary>
        /// Receives <see cref="count"/> bytes into <see cref="buffer"/> starting at <see cref="offset"/>.
        /// </summary>
        /// <param name="buffer">The buffer used to store the received data.</param>
        /// <param name="offset">The zero-based position in the <see cref="buffer"/> at which to begin storing the data.</param>
        /// <param name="count">The maximum number of bytes to read.</param>
        /// <returns>The number of bytes received.</returns>
        int ISimpleSocket.Receive(byte[] buffer, int offset, int count)
        {
            m_locker.CheckDisposed();
            // Same lock as ReceiveAsync, so the sync and async receive paths never run at the same
            // time.
            m_locker.LockReceive();

            /*
             * DUBIOUS SPECIAL HANDLING OF EXCEPTIONS - DON'T MODIFY
             * * * * * * * * * * * * * * * * * * * * * * * * * * * * */

            // @see 'ReceiveAsync' method implementation above.

            try
            {
                return m_socket.Receive(buffer, offset, count, SocketFlags.None);
            }
            catch(SocketException e)
            {
                var err = SocketErrors.GetErrorCode(e);
                // Same mapping as ReceiveAsync: these errors are reported as 0 bytes received.
                if(err == WSAEINTR || err == WSA_OPERATION_ABORTED || err == WSA_WOULDBLOCK)
                    return 0;

                throw;
            }
            catch(ObjectDisposedException)
            {
                return 0;
            }
            finally
            {
                m_locker.UnlockReceive();
            }
        }

        /// <summary>
        /// Sends <see cref="count"/> bytes from <see cref="buffer"/> starting at <see cref="offset"/>.
        /// </summary>
        /// <param name="buffer">The buffer which contains the date being sent.</param>
        /// <param name="offset">The zero-based position in the buffer to start sending data from.</param>
        /// <param name="count">The number of bytes to send from the buffer.</param>
        /// <returns>The number of bytes sent.</returns>
        int ISimpleSocket.Send(byte[] buffer, int offset, int count)
        {
            m_locker.CheckDisposed();
            m_locker.CheckShutdown();
            // The send lock is held across the blocking call and released in finally even when
            // Send throws.
            m_locker.LockSend();

            try
            {
                return m_socket.Send(buffer, offset, count, SocketFlags.None);
            }
            finally
            {
                m_locker.UnlockSend();
            }
        }

        /// <summary>
        /// Closes the Socket connection and releases all associated resources.
        /// </summary>
        void ISimpleSocket.Close()
        {
            Dispose();
        }

        #endregion
    }
}
