/*
 * Exposes a connected Socket as a channel with two asynchronous styles. The Task-returning receive
 * and send create a new TaskCompletionSource per call, while the sevux-returning ones reuse one
 * sevux per direction. Both styles load the single SocketAsyncEventArgs kept for that direction,
 * put the completion target in UserToken and start the socket call; the static OnCompleted then
 * routes the result back by the token's type. Disposal runs a send shutdown, then a release
 * through channelState that disposes the socket and both event args and cancels anything still
 * waiting. The bumgg members give blocking access to the same socket.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Rebex.Utils.Functional;

namespace ntcst
{
    class kjnay : puxbh, kbhjd, yygpu, kdind, IDisposable, IAsyncDisposable, xrnax, iipkb, bumgg
    {
        /// <summary>
        /// channelState.uusbe carries the shutdown step and channelState.umxdf the release step;
        /// rquoh is called at the start of the receive, send, shutdown and ToString paths.
        /// </summary>
        readonly vsixg<kjnay> channelState;
        bool disposed;
        Socket socket;
        /// <summary>
        /// One event args object per direction is shared by every operation in that direction, so
        /// each receive (or send) must complete before the next one starts on the same object.
        /// </summary>
        SocketAsyncEventArgs receiveArgs;
        SocketAsyncEventArgs sendArgs;
        /// <summary>
        /// Only the latest Task-based receive or send is remembered, and only so FreeResources can
        /// cancel it on disposal; the field is never cleared after completion.
        /// </summary>
        TaskCompletionSource<int> pendingReceive;
        TaskCompletionSource<int> pendingSend;
        /// <summary>
        /// The same sevux instance per direction is handed back to the caller on every askke or
        /// ohgrq call.
        /// </summary>
        readonly sevux<int> receiveSource;
        readonly sevux<int> sendSource;

        /// <summary>
        /// Cached delegates passed to the Start helpers; the socket call returns true when it will
        /// finish later and raise Completed, false when it already finished synchronously.
        /// </summary>
        static readonly Func<Socket, SocketAsyncEventArgs, bool> ReceiveAsyncFunc = (s, args) => s.ReceiveAsync(args);
        static readonly Func<Socket, SocketAsyncEventArgs, bool> SendAsyncFunc = (s, args) => s.SendAsync(args);

        public kjnay(Socket socket)
        {
            if (socket == null)
                throw new ArgumentNullException("socket");

            this.socket = socket;
            channelState = new vsixg<kjnay>();
            // OnCompleted is attached once per args object here and serves every later operation
            // on it.
            receiveArgs = CreateEventArgs();
            sendArgs = CreateEventArgs();

            disposed = false;
            pendingReceive = null;
            pendingSend = null;
            receiveSource = new sevux<int>();
            sendSource = new sevux<int>();
        }

        /// <summary>
        /// The returned Task completes with the byte count from BytesTransferred, fails with a
        /// SocketException on a socket error, or is cancelled when the channel was already
        /// released.
        /// </summary>
        public virtual Task<int> rbirh(ArraySegment<byte> buffer)
        {
            channelState.rquoh();

            var task = new TaskCompletionSource<int>();
            pendingReceive = task;
            StartTaskOperation(task, buffer, ReceiveAsyncFunc, receiveArgs);
            return task.Task;
        }

        public virtual Task<int> uwunt(ArraySegment<byte> buffer)
        {
            channelState.rquoh();
            // Send calls fmmna after rquoh, as the blocking refjx does, before any buffer is
            // handed to the socket.
            channelState.fmmna();

            var task = new TaskCompletionSource<int>();
            pendingSend = task;
            StartTaskOperation(pendingSend, buffer, SendAsyncFunc, sendArgs);
            return task.Task;
        }

        public virtual Task wbixh()
        {
            channelState.rquoh();
            // Uses the same ShutdownOnce path as disposal, so an explicit shutdown and the one in
            // DisposeCoreAsync both go through channelState.uusbe.
            return ShutdownOnce();
        }

        public void Dispose()
        {
            // Blocks the calling thread until asynchronous disposal finishes; DisposeCoreAsync
            // catches every exception, so this Wait does not rethrow them.
            DisposeAsync().AsTask().Wait();
        }

        public ValueTask DisposeAsync()
        {
            return DisposeCoreAsync();
        }

        protected virtual void Dispose(bool disposing)
        {
            // Each resource is released in its own WithExceptionGuard call and its field set to
            // null; the null socket or args make later StartTaskOperation and StartOperation calls
            // cancel their source instead of starting I/O.
            if (disposing)
            {
                FuncUtils.WithExceptionGuard(() =>
                {
                    socket.Dispose();
                    socket = null;
                });

                FuncUtils.WithExceptionGuard(() =>
                {
                    receiveArgs.Dispose();
                    receiveArgs = null;
                });

                FuncUtils.WithExceptionGuard(() =>
                {
                    sendArgs.Dispose();
                    sendArgs = null;
                });

                // FreeResources then cancels whichever Task or sevux may still be waiting;
                // TrySetCanceled leaves an already finished task unchanged.
                FreeResources();
            }
        }

        Task DisposeOnce()
        {
            return channelState.umxdf(DisposeCore);
        }

        Task DisposeCore()
        {
            ReleaseOnce();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Shuts down only the send direction, leaving receive open. A SocketException whose code
        /// from oxbjx.hhyxr is one of the three listed values is ignored and the shutdown counts as
        /// done; any other code is rethrown.
        /// </summary>
        protected virtual Task ngfre()
        {
            try
            {
                socket.Shutdown(SocketShutdown.Send);
            }
            catch (SocketException ex)
            {
                var errorCode = oxbjx.hhyxr(ex);
                if (errorCode != 10053 && errorCode != 10054 && errorCode != 10038)
                    throw;
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// UserToken starts null, so a Completed event arriving before any operation was started is
        /// ignored by OnCompleted.
        /// </summary>
        SocketAsyncEventArgs CreateEventArgs()
        {
            var args = new SocketAsyncEventArgs { UserToken = null };
            args.Completed += OnCompleted;
            return args;
        }

        /// <summary>
        /// The outcome is settled in finally: the source is cancelled when the socket or args are
        /// already null or the socket throws ObjectDisposedException, set to the exception on any
        /// other failure, and otherwise left for OnCompleted. The early return on a null socket
        /// still runs the finally block.
        /// </summary>
        void StartTaskOperation(TaskCompletionSource<int> source, ArraySegment<byte> buffer, Func<Socket, SocketAsyncEventArgs, bool> start, SocketAsyncEventArgs args)
        {
            var canceled = false;
            Exception exception = null;

            try
            {
                var current = socket;
                if (current == null || args == null)
                {
                    canceled = true;
                    return;
                }

                args.SetBuffer(buffer.Array, buffer.Offset, buffer.Count);
                args.UserToken = source;

                // SocketAsyncEventArgs does not raise Completed when the call finishes
                // synchronously (start returns false), so OnCompleted is called directly and the
                // source completes on this thread.
                if (!start(current, args))
                    OnCompleted(args, args);

            }
            catch (ObjectDisposedException) { canceled = true; }
            catch (Exception ex) { exception = ex; }
            finally
            {
                // If settling the source itself throws, it is given that exception instead; the
                // Try methods do nothing on a source that already completed.
                try
                {
                    if (canceled)
                        source.TrySetCanceled();
                    else if (exception != null)
                        source.TrySetException(exception);
                }
                catch (Exception ex)
                {
                    source.TrySetException(ex);
                }
            }
        }

        /// <summary>
        /// Same flow as StartTaskOperation but for a sevux target: mozwn on cancel, cvhsw with the
        /// exception on failure, and jtimw later from CompleteSource with the byte count.
        /// </summary>
        void StartOperation(sevux<int> source, ArraySegment<byte> buffer, Func<Socket, SocketAsyncEventArgs, bool> start, SocketAsyncEventArgs args)
        {
            var canceled = false;
            Exception exception = null;

            try
            {
                var current = socket;
                if (current == null || args == null)
                {
                    canceled = true;
                    return;
                }

                args.SetBuffer(buffer.Array, buffer.Offset, buffer.Count);
                args.UserToken = source;

                if (!start(current, args))
                    OnCompleted(args, args);

            }
            catch (ObjectDisposedException) { canceled = true; }
            catch (Exception ex) { exception = ex; }
            finally
            {
                try
                {
                    if (canceled)
                        source.mozwn();
                    else if (exception != null)
                        source.cvhsw(exception);
                }
                catch (Exception ex)
                {
                    source.cvhsw(ex);
                }
            }
        }

        /// <summary>
        /// A non-Success SocketError becomes a SocketException carrying that code; otherwise
        /// BytesTransferred is the result, so a receive that got 512 bytes completes with 512.
        /// ObjectDisposedException while reading the args cancels the Task instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static void CompleteTaskSource(TaskCompletionSource<int> source, SocketAsyncEventArgs args)
        {
            Exception ex = null;
            int? result = null;

            var disposed = false;

            try
            {
                if (args.SocketError != SocketError.Success)
                    ex = new SocketException((int)args.SocketError);
                else
                    result = args.BytesTransferred;
            }
            catch (ObjectDisposedException)
            {
                disposed = true;
            }
            catch (Exception ex2)
            {
                ex = ex2;
            }
            finally
            {
                try
                {
                    // UserToken is cleared before the source completes, so the args keep no
                    // reference to a finished operation and a later Completed with no new token is
                    // ignored.
                    args.UserToken = null;

                    if (disposed)
                        source.TrySetCanceled();
                    else if (ex != null)
                        source.TrySetException(ex);
                    else
                        source.TrySetResult(result.Value);
                }

                catch (ObjectDisposedException odex)
                {
                    source.TrySetException(odex);
                }

                catch (Exception Cex)
                {
                    source.TrySetException(Cex);
                }
            }
        }

        /// <summary>
        /// Mirror of CompleteTaskSource for the sevux style: mozwn cancels, cvhsw passes an
        /// exception, jtimw delivers the byte count.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static void CompleteSource(sevux<int> source, SocketAsyncEventArgs args)
        {
            Exception ex = null;
            int? result = null;
            var disposed = false;

            try
            {
                if (args.SocketError != SocketError.Success)
                    ex = new SocketException((int)args.SocketError);
                else
                    result = args.BytesTransferred;
            }
            catch (ObjectDisposedException)
            {
                disposed = true;
            }
            catch (Exception ex2)
            {
                ex = ex2;
            }
            finally
            {
                try
                {
                    args.UserToken = null;

                    if (disposed)
                        source.mozwn();
                    else if (ex != null)
                        source.cvhsw(ex);
                    else
                        source.jtimw(result.Value);
                }

                catch (ObjectDisposedException odex)
                {
                    source.cvhsw(odex);
                }
                catch (Exception Cex)
                {
                    source.cvhsw(Cex);
                }
            }
        }

        /// <summary>
        /// Shared by both args and both styles: a null token means nothing is waiting, a
        /// TaskCompletionSource&lt;int&gt; goes to CompleteTaskSource, and any other token is
        /// handled as sevux&lt;int&gt;.
        /// </summary>
        static void OnCompleted(object sender, SocketAsyncEventArgs args)
        {
            var token = args.UserToken;
            if (token == null)
                return;

            var task = token as TaskCompletionSource<int>;
            if (task != null)
                CompleteTaskSource(task, args);
            else
                CompleteSource(token as sevux<int>, args);
        }

        /// <summary>
        /// The first call disposes everything through Dispose(true), which ends in FreeResources;
        /// any later call only repeats FreeResources.
        /// </summary>
        void ReleaseOnce()
        {
            if (disposed)
            {
                FreeResources();
                return;
            }

            Dispose(true);
            disposed = true;
        }

        async ValueTask DisposeCoreAsync()
        {
            try
            {
                // Shutdown must precede release because ngfre uses the socket that Dispose(true)
                // sets to null. Both steps run under WithTaskExceptionGuard and anything still
                // thrown is swallowed, so disposal never reports a failure.
                await FuncUtils.WithTaskExceptionGuard(ShutdownOnce).ConfigureAwait(false);
                await FuncUtils.WithTaskExceptionGuard(DisposeOnce).ConfigureAwait(false);
            }
            catch (Exception) { }
        }

        Task ShutdownOnce()
        {
            return channelState.uusbe(ngfre);
        }

        void FreeResources()
        {
            pendingReceive?.TrySetCanceled();
            pendingSend?.TrySetCanceled();

            receiveSource?.mozwn();
            sendSource?.mozwn();
        }

        #region Object methods

        public override string ToString()
        {
            channelState.rquoh();
            return iifix.pwsfm("Channel Info: {0}", channelState);
        }

        #endregion

        /// <summary>
        /// This channel reports its raw Socket through fwsak and zgvqo for lazln, the reverse of
        /// nmriv, which reports its wrapped iohti through lazln.
        /// </summary>
        bzxfe<iohti> iipkb.lazln => bzxfe<iohti>.zgvqo;
        bzxfe<Socket> iipkb.fwsak => (bzxfe<Socket>)socket;
        sevux<int> puxbh.askke(ArraySegment<byte> buffer)
        {
            channelState.rquoh();

            // jzwqv is applied to the shared sevux before the event args are loaded, so it runs
            // ahead of any completion this start can cause.
            receiveSource.jzwqv();
            StartOperation(receiveSource, buffer, ReceiveAsyncFunc, receiveArgs);
            return receiveSource;
        }

        sevux<int> puxbh.ohgrq(ArraySegment<byte> buffer)
        {
            channelState.rquoh();

            sendSource.jzwqv();
            StartOperation(sendSource, buffer, SendAsyncFunc, sendArgs);
            return sendSource;
        }

        #region Socket channel methods (internal)

        /// <summary>
        /// The setter writes one value to both ReceiveTimeout and SendTimeout, while the getter
        /// reports only ReceiveTimeout.
        /// </summary>
        int bumgg.qymsc { get => socket.ReceiveTimeout; set => socket.ReceiveTimeout = socket.SendTimeout = value; }
        /// <summary>
        /// Socket.Poll with SelectRead is also true once the connection has closed, so a true
        /// result can be followed by a receive that returns 0.
        /// </summary>
        bool bumgg.affvm(int microSeconds) => socket.Poll(microSeconds, SelectMode.SelectRead);

        /// <summary>
        /// A disposed socket reads as 0 bytes, the same value as a closed connection, so callers
        /// see end of stream instead of an exception; every other exception is rethrown.
        /// </summary>
        int bumgg.ucqhs(byte[] buffer, int offset, int size)
        {
            channelState.rquoh();

            try
            {
                return socket.Receive(buffer, offset, size, SocketFlags.None);
            }
            catch (ObjectDisposedException)
            {
                return 0;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Unlike the blocking receive, a send on a disposed socket lets ObjectDisposedException
        /// reach the caller.
        /// </summary>
        int bumgg.refjx(byte[] buffer, int offset, int size)
        {
            channelState.rquoh();
            channelState.fmmna();

            try
            {
                return socket.Send(buffer, offset, size, SocketFlags.None);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Disposes synchronously, blocking until both the shutdown and release steps have
        /// finished.
        /// </summary>
        void bumgg.glthn()
        {
            Dispose();
        }

        #endregion
    }
}
