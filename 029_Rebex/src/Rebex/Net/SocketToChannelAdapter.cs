#region Using directives

using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

#endregion

namespace Rebex.Net
{
    /// <summary>
    /// Provides the <see cref="IRawChannel"/> implementation that uses the connected <see cref="Socket"/> for sending and receiving data.
    /// </summary>
    internal class SocketToChannelAdapter : IReusableChannel, IRawChannel, IRawStreamChannel, IChannelClosable, IDisposable, IAsyncDisposable, IRawReceiveChannel, ISocketProvider, ISimpleSocket
    {
        /// <summary>
        /// Errors of a connection that is already closed or gone; OnShutdownAsync ignores them.
        /// </summary>
        private const int WSAENOTSOCK = 10038;      // 0x274E
        private const int WSAECONNABORTED = 10053;  // 0x2745
        private const int WSAECONNRESET = 10054;    // 0x2746

        /// <summary>
        /// Starts an asynchronous receive on the socket.
        /// </summary>
        private static readonly Func<Socket, SocketAsyncEventArgs, bool> s_receiveOperation = ReceiveOperation;

        /// <summary>
        /// Starts an asynchronous send on the socket.
        /// </summary>
        private static readonly Func<Socket, SocketAsyncEventArgs, bool> s_sendOperation = SendOperation;

        /// <summary>
        /// Synchronizaion locker.
        /// </summary>
        private readonly ChannelLocker<SocketToChannelAdapter> m_locker;

        /// <summary>
        /// Dispose flag.
        /// </summary>
        private bool m_disposed;

        /// <summary>
        /// Native socket instance.
        /// </summary>
        private Socket m_socket;

        /// <summary>
        /// Event arguments used for receiving.
        /// </summary>
        private SocketAsyncEventArgs m_receiveArgs;

        /// <summary>
        /// Event arguments used for sending.
        /// </summary>
        private SocketAsyncEventArgs m_sendArgs;

        /// <summary>
        /// Completion of the last task-based receive.
        /// </summary>
        private TaskCompletionSource<int> m_receiveCompletion;

        /// <summary>
        /// Completion of the last task-based send.
        /// </summary>
        private TaskCompletionSource<int> m_sendCompletion;

        /// <summary>
        /// Reusable completion source for receiving.
        /// </summary>
        private readonly ReusableTaskSource<int> m_receiveSource;

        /// <summary>
        /// Reusable completion source for sending.
        /// </summary>
        private readonly ReusableTaskSource<int> m_sendSource;

        /// <summary>
        /// Initializes a new instance of the <see cref="SocketToChannelAdapter"/> class.
        /// </summary>
        /// <param name="socket">Connected socket instance.</param>
        public SocketToChannelAdapter(Socket socket)
        {
            if(socket == null)
                throw new ArgumentNullException(nameof(socket));

            m_socket = socket;
            m_locker = new ChannelLocker<SocketToChannelAdapter>();
            // One event-args object for each direction, reused by every operation, so only one
            // receive and one send can be pending at a time.
            m_receiveArgs = CreateEventArgs();
            m_sendArgs = CreateEventArgs();
            m_disposed = false;
            m_receiveCompletion = null;
            m_sendCompletion = null;
            m_receiveSource = new ReusableTaskSource<int>();
            m_sendSource = new ReusableTaskSource<int>();
        }

        /// <summary>
        /// Receives data from the socket into a receive buffer, asynchronously.
        /// </summary>
        /// <param name="data">Receive buffer.</param>
        /// <returns>The task.</returns>
        public virtual Task<int> ReceiveAsync(ArraySegment<byte> data)
        {
            m_locker.CheckDisposed();

            var completion = new TaskCompletionSource<int>();
            // Kept only so CancelPending can cancel it; a newer receive replaces it.
            m_receiveCompletion = completion;
            StartOperation(completion, data, s_receiveOperation, m_receiveArgs);
            return completion.Task;
        }

        /// <summary>
        /// Sends data to the socket, asynchronously.
        /// </summary>
        /// <param name="data">Send buffer.</param>
        /// <returns>The task.</returns>
        public virtual Task<int> SendAsync(ArraySegment<byte> data)
        {
            m_locker.CheckDisposed();
            m_locker.CheckShutdown();

            var completion = new TaskCompletionSource<int>();
            m_sendCompletion = completion;
            // m_sendCompletion holds the same instance as completion, so passing either one is
            // equivalent.
            StartOperation(m_sendCompletion, data, s_sendOperation, m_sendArgs);
            return completion.Task;
        }

        /// <summary>
        /// Grace close of the stream.
        /// </summary>
        /// <returns>The task.</returns>
        public virtual Task ShutdownAsync()
        {
            m_locker.CheckDisposed();

            return ShutdownLockedAsync();
        }

        /// <summary>
        /// Releases the resources used by this <see cref="SocketToChannelAdapter"/>.
        /// </summary>
        public void Dispose()
        {
            DisposeAsync().AsTask().Wait();
        }

        /// <summary>
        /// Releases the resources used by this <see cref="SocketToChannelAdapter"/> asynchronously.
        /// </summary>
        /// <returns>The task.</returns>
        public ValueTask DisposeAsync()
        {
            return OnDisposeAsync();
        }

        /// <summary>
        /// Frees associated resources.
        /// </summary>
        /// <param name="disposing">True if disposing.</param>
        protected virtual void Dispose(bool disposing)
        {
            if(disposing)
            {
                // Each release is guarded, so one failure does not stop the others; pending tasks
                // are cancelled last, after the socket is gone.
                NoThrow.Invoke(DisposeSocket);
                NoThrow.Invoke(DisposeReceiveArgs);
                NoThrow.Invoke(DisposeSendArgs);
                CancelPending();
            }
        }

        /// <summary>
        /// Grace close of the stream; errors of an already closed connection are ignored.
        /// </summary>
        /// <returns>The task.</returns>
        protected virtual Task OnShutdownAsync()
        {
            try
            {
                m_socket.Shutdown(SocketShutdown.Send);
            }
            catch(SocketException e)
            {
                var err = SocketErrors.GetErrorCode(e);
                // Shutting down a connection that is already reset, aborted or released is not an
                // error; other socket errors propagate.
                if(err != WSAECONNABORTED && err != WSAECONNRESET && err != WSAENOTSOCK)
                    throw;
            }

            return TaskCompat.CompletedTask;
        }

        /// <summary>
        /// Creates event arguments for asynchronous socket operations.
        /// </summary>
        /// <returns>The event arguments.</returns>
        private SocketAsyncEventArgs CreateEventArgs()
        {
            // A null token makes OnCompleted ignore a completion with no owner.
            var args = new SocketAsyncEventArgs { UserToken = null };
            args.Completed += OnCompleted;
            return args;
        }

        /// <summary>
        /// Starts an asynchronous socket operation completed through a <see cref="TaskCompletionSource{TResult}"/>.
        /// </summary>
        /// <param name="completion">The completion to signal.</param>
        /// <param name="data">The data buffer.</param>
        /// <param name="operation">The socket operation.</param>
        /// <param name="args">The event arguments.</param>
        private void StartOperation(TaskCompletionSource<int> completion, ArraySegment<byte> data, Func<Socket, SocketAsyncEventArgs, bool> operation, SocketAsyncEventArgs args)
        {
            bool canceled = false;
            Exception error = null;
            try
            {
                var socket = m_socket;
                // The socket or the args are null once the adapter is released, so the task is
                // cancelled instead of failing with a null reference.
                if(socket == null || args == null)
                {
                    canceled = true;
                    return;
                }

                args.SetBuffer(data.Array, data.Offset, data.Count);
                args.UserToken = completion;

                // completed synchronously
                if(!operation(socket, args))
                    OnCompleted(args, args);
            }
            catch(ObjectDisposedException)
            {
                // A socket disposed by a concurrent close cancels the task rather than failing it.
                canceled = true;
            }
            catch(Exception e)
            {
                error = e;
            }
            finally
            {
                try
                {
                    // On success the task is left for OnCompleted to finish; only a cancel or an
                    // error is set here.
                    if(canceled)
                        completion.TrySetCanceled();
                    else if(error != null)
                        completion.TrySetException(error);
                }
                catch(Exception e)
                {
                    completion.TrySetException(e);
                }
            }
        }

        /// <summary>
        /// Starts an asynchronous socket operation completed through a <see cref="ReusableTaskSource{T}"/>.
        /// </summary>
        /// <param name="source">The source to signal.</param>
        /// <param name="data">The data buffer.</param>
        /// <param name="operation">The socket operation.</param>
        /// <param name="args">The event arguments.</param>
        private void StartOperation(ReusableTaskSource<int> source, ArraySegment<byte> data, Func<Socket, SocketAsyncEventArgs, bool> operation, SocketAsyncEventArgs args)
        {
            bool canceled = false;
            Exception error = null;
            try
            {
                var socket = m_socket;
                if(socket == null || args == null)
                {
                    canceled = true;
                    return;
                }

                args.SetBuffer(data.Array, data.Offset, data.Count);
                args.UserToken = source;

                // completed synchronously
                if(!operation(socket, args))
                    OnCompleted(args, args);
            }
            catch(ObjectDisposedException)
            {
                canceled = true;
            }
            catch(Exception e)
            {
                error = e;
            }
            finally
            {
                try
                {
                    // As above, success is left for OnCompleted.
                    if(canceled)
                        source.SetCanceled();
                    else if(error != null)
                        source.SetException(error);
                }
                catch(Exception e)
                {
                    source.SetException(e);
                }
            }
        }

        /// <summary>
        /// Handles completion of an asynchronous socket operation.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The event arguments.</param>
        private static void OnCompleted(object sender, SocketAsyncEventArgs args)
        {
            var token = args.UserToken;
            // The token was cleared by an earlier completion, so a repeated signal is dropped.
            if(token == null)
                return;

            var completion = token as TaskCompletionSource<int>;
            if(completion != null)
            {
                Complete(completion, args);
                return;
            }

            // Anything other than a TaskCompletionSource is taken to be the reusable source this
            // adapter sets.
            Complete(token as ReusableTaskSource<int>, args);
        }

        /// <summary>
        /// Signals the result of the operation to a <see cref="TaskCompletionSource{TResult}"/>.
        /// </summary>
        /// <param name="completion">The completion to signal.</param>
        /// <param name="args">The event arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static void Complete(TaskCompletionSource<int> completion, SocketAsyncEventArgs args)
        {
            Exception error = null;
            int? transferred = null;
            bool canceled = false;
            try
            {
                // A socket error becomes a SocketException with the same code. For a receive,
                // success with 0 bytes means the peer closed its side.
                if(args.SocketError != SocketError.Success)
                    error = new SocketException((int)args.SocketError);
                else
                    transferred = args.BytesTransferred;
            }
            catch(ObjectDisposedException)
            {
                canceled = true;
            }
            catch(Exception e)
            {
                error = e;
            }
            finally
            {
                try
                {
                    // Cleared before signalling, so the args can be reused by continuations that
                    // run inline.
                    args.UserToken = null;
                    if(canceled)
                        completion.TrySetCanceled();
                    else if(error != null)
                        completion.TrySetException(error);
                    else
                        completion.TrySetResult(transferred.Value);
                }
                catch(Exception e)
                {
                    completion.TrySetException(e);
                }
            }
        }

        /// <summary>
        /// Signals the result of the operation to a <see cref="ReusableTaskSource{T}"/>.
        /// </summary>
        /// <param name="source">The source to signal.</param>
        /// <param name="args">The event arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static void Complete(ReusableTaskSource<int> source, SocketAsyncEventArgs args)
        {
            Exception error = null;
            int? transferred = null;
            bool canceled = false;
            try
            {
                if(args.SocketError != SocketError.Success)
                    error = new SocketException((int)args.SocketError);
                else
                    transferred = args.BytesTransferred;
            }
            catch(ObjectDisposedException)
            {
                canceled = true;
            }
            catch(Exception e)
            {
                error = e;
            }
            finally
            {
                try
                {
                    // Cleared before signalling, because the caller may start the next operation
                    // on these args as soon as the source completes.
                    args.UserToken = null;
                    if(canceled)
                        source.SetCanceled();
                    else if(error != null)
                        source.SetException(error);
                    else
                        source.SetResult(transferred.Value);
                }
                catch(Exception e)
                {
                    source.SetException(e);
                }
            }
        }

        /// <summary>
        /// Releases resources once; later calls only cancel pending operations.
        /// </summary>
        private void DisposeCore()
        {
            // Resources are released once; a repeated call only cancels any tasks still pending.
            if(m_disposed)
            {
                CancelPending();
                return;
            }

            Dispose(true);
            // Set only after Dispose(true) returns; its steps do not throw, since each one is
            // guarded.
            m_disposed = true;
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
        /// Asynchronously releases the resources used by this <see cref="SocketToChannelAdapter"/>.
        /// </summary>
        /// <returns>The task.</returns>
        private async ValueTask OnDisposeAsync()
        {
            try
            {
                // graceful shutdown first, then release the socket
                await NoThrow.InvokeAsync(ShutdownLockedAsync).ConfigureAwait(false);
                // Close runs even if shutdown failed, because each step swallows its own errors.
                await NoThrow.InvokeAsync(CloseLockedAsync).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // errors during close are ignored
            }
        }

        /// <summary>
        /// Cancels all pending operations.
        /// </summary>
        private void CancelPending()
        {
            var receiveCompletion = m_receiveCompletion;
            if(receiveCompletion != null)
                receiveCompletion.TrySetCanceled();

            var sendCompletion = m_sendCompletion;
            if(sendCompletion != null)
                sendCompletion.TrySetCanceled();

            // Cancels the reusable sources unconditionally; the shown code does not check whether
            // one is pending.
            var receiveSource = m_receiveSource;
            if(receiveSource != null)
                receiveSource.SetCanceled();

            var sendSource = m_sendSource;
            if(sendSource != null)
                sendSource.SetCanceled();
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
        /// Starts an asynchronous receive.
        /// </summary>
        private static bool ReceiveOperation(Socket socket, SocketAsyncEventArgs args)
        {
            return socket.ReceiveAsync(args);
        }

        /// <summary>
        /// Starts an asynchronous send.
        /// </summary>
        private static bool SendOperation(Socket socket, SocketAsyncEventArgs args)
        {
            return socket.SendAsync(args);
        }

        #region Channel Implementation

        /// <summary>
        /// Provides access to the underlying socket.
        /// </summary>
        Optional<Rebex.Net.ISocket> ISocketProvider.AsSocket
        {
            get
            {
                return Optional<Rebex.Net.ISocket>.Empty;
            }
        }

        /// <summary>
        /// Provides access to the underlying platform-native socket.
        /// </summary>
        Optional<Socket> ISocketProvider.AsNative
        {
            get
            {
                // Gives the native socket, or null once it has been released.
                return (Optional<Socket>)m_socket;
            }
        }

        /// <summary>
        /// Receives data into a receive buffer using the reusable completion source.
        /// </summary>
        /// <param name="data">Receive buffer.</param>
        /// <returns>The completion source.</returns>
        ReusableTaskSource<int> IReusableChannel.ReceiveReusableAsync(ArraySegment<byte> data)
        {
            m_locker.CheckDisposed();

            // The source must be reset before reuse, and a previous receive must have completed,
            // because it shares both the source and the args.
            m_receiveSource.Reset();
            StartOperation(m_receiveSource, data, s_receiveOperation, m_receiveArgs);
            return m_receiveSource;
        }

        /// <summary>
        /// Sends data using the reusable completion source.
        /// </summary>
        /// <param name="data">Send buffer.</param>
        /// <returns>The completion source.</returns>
        ReusableTaskSource<int> IReusableChannel.SendReusableAsync(ArraySegment<byte> data)
        {
            m_locker.CheckDisposed();

            // Same rule for sends: a previous send must finish before the shared source and args
            // are reset.
            m_sendSource.Reset();
            StartOperation(m_sendSource, data, s_sendOperation, m_sendArgs);
            return m_sendSource;
        }

        /// <summary>
        /// Gets and sets the amount of time to wait for send and receive operations to complete.
        /// </summary>
        int ISimpleSocket.Timeout
        {
            get
            {
                // Only the receive timeout is read; the setter keeps it equal to the send timeout.
                return m_socket.ReceiveTimeout;
            }
            set
            {
                // Applies one value to both directions.
                m_socket.ReceiveTimeout = m_socket.SendTimeout = value;
            }
        }

        /// <summary>
        /// Determines the status of the socket by polling it for read ability.
        /// </summary>
        /// <param name="microSeconds">The wait time in microseconds.</param>
        /// <returns>True when the Socket is readable.</returns>
        bool ISimpleSocket.Poll(int microSeconds)
        {
            return m_socket.Poll(microSeconds, SelectMode.SelectRead);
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

            try
            {
                return m_socket.Receive(buffer, offset, count, SocketFlags.None);
            }
            catch(ObjectDisposedException)
            {
                // A socket disposed during the receive is reported as end of stream. Unlike the
                // other adapter, socket errors are not mapped to 0 and propagate.
                return 0;
            }
        }

        /// <summary>
        /// Sends <see cref="count"/> bytes from <see cref="buffer"/> starting at <see cref="offset"/>.
        /// </summary>
        /// <param name="buffer">The buffer which contains the data being sent.</param>
        /// <param name="offset">The zero-based position in the buffer to start sending data from.</param>
        /// <param name="count">The number of bytes to send from the buffer.</param>
        /// <returns>The number of bytes sent.</returns>
        int ISimpleSocket.Send(byte[] buffer, int offset, int count)
        {
            m_locker.CheckDisposed();
            m_locker.CheckShutdown();

            // This sync path takes no send lock, so it can overlap an async send.
            return m_socket.Send(buffer, offset, count, SocketFlags.None);
        }

        /// <summary>
        /// Closes the Socket connection and releases all associated resources.
        /// </summary>
        void ISimpleSocket.Close()
        {
            Dispose();
        }

        #endregion

        /// <summary>
        /// Releases the native socket.
        /// </summary>
        private void DisposeSocket()
        {
            m_socket.Dispose();
            // Null makes later operations cancel instead of using the released socket.
            m_socket = null;
        }

        /// <summary>
        /// Releases the receive event arguments.
        /// </summary>
        private void DisposeReceiveArgs()
        {
            m_receiveArgs.Dispose();
            m_receiveArgs = null;
        }

        /// <summary>
        /// Releases the send event arguments.
        /// </summary>
        private void DisposeSendArgs()
        {
            m_sendArgs.Dispose();
            m_sendArgs = null;
        }

        /// <summary>
        /// Runs the release of resources through the locker.
        /// </summary>
        /// <returns>The task.</returns>
        private Task CloseLockedAsync()
        {
            return m_locker.CloseAsync(OnCloseAsync);
        }

        /// <summary>
        /// Releases the resources.
        /// </summary>
        /// <returns>The task.</returns>
        private Task OnCloseAsync()
        {
            DisposeCore();
            return TaskCompat.CompletedTask;
        }
    }
}
