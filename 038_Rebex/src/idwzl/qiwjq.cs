/*
 * Turns socket receive, send, accept and connect into tasks. Each public method makes a
 * TaskCompletionSource whose AsyncState is the socket, and passes that source as the Begin call's
 * state. If Begin finishes synchronously, the method calls End and completes the source itself.
 * Otherwise a static callback gets the source from IAsyncResult.AsyncState and the socket from the
 * task's AsyncState, then calls End and completes the source. Each callback returns early on
 * synchronous completion, so each operation is ended once.
 */
using System.Threading.Tasks;
using Unit = Rebex.Unit;
using System;
using System.Net;
using System.Net.Sockets;

namespace idwzl
{
    /// <summary>
    /// Extension methods that wrap the Begin/End socket APM pairs in awaitable tasks, completing
    /// them through TaskCompletionSource.
    /// </summary>
    internal static class qiwjq
    {
        #region other implementations

        /// <summary>
        /// Receives into buffer.Array starting at buffer.Offset, at most buffer.Count bytes, and
        /// the result is the count EndReceive returns, which is 0 once the peer has shut down its
        /// side. Errors thrown by BeginReceive itself, such as on a closed socket, escape
        /// synchronously instead of faulting the task.
        /// </summary>
        public static System.Threading.Tasks.Task<int> cvnsa(this Socket socket, ArraySegment<byte> buffer, SocketFlags socketFlags)
        {
            if ((object) socket == null)
            {
                throw new ArgumentNullException("socket");
            }

            // The socket is passed to TaskCompletionSource so the callbacks can get it back through Task.AsyncState,
            // which lets the shared static callbacks avoid a closure per call.
            var tcs = new System.Threading.Tasks.TaskCompletionSource<int>(socket);
            var asyncResult = socket.BeginReceive(
                buffer.Array,
                buffer.Offset,
                buffer.Count,
                socketFlags,
                receiveCallback,
                tcs);

            // The callback ignores synchronous completions, so End and the result must be handled
            // on this thread. When the operation is still pending, the task is returned incomplete
            // and the callback finishes it later.
            if (asyncResult.CompletedSynchronously)
            {
                try
                {
                    var bytesReceived = socket.EndReceive(asyncResult);
                    tcs.TrySetResult(bytesReceived);
                }
                catch (Exception ex)
                {
                    // End failures are stored on the task rather than thrown, so the caller sees
                    // them when awaiting.
                    tcs.TrySetException(ex);
                }
            }

            return tcs.Task;
        }

        /// <summary>
        /// Same shape as cvnsa but sends the segment; the result is the byte count EndSend returns,
        /// handled in SendCallback when the send completes asynchronously.
        /// </summary>
        public static System.Threading.Tasks.Task<int> gkqiq(this Socket socket, ArraySegment<byte> buffer, SocketFlags socketFlags)
        {
            if ((object) socket == null)
            {
                throw new ArgumentNullException("socket");
            }

            var tcs = new System.Threading.Tasks.TaskCompletionSource<int>(socket);
            var asyncResult = socket.BeginSend(
                buffer.Array,
                buffer.Offset,
                buffer.Count,
                socketFlags,
                sendCallback,
                tcs);

            if (asyncResult.CompletedSynchronously)
            {
                try
                {
                    var bytesSent = socket.EndSend(asyncResult);
                    tcs.TrySetResult(bytesSent);
                }
                catch (Exception ex)
                {
                    tcs.TrySetException(ex);
                }
            }

            return tcs.Task;
        }

        /// <summary>
        /// Waits for one incoming connection on a listening socket; the task's result is the newly
        /// accepted socket, not the listener.
        /// </summary>
        public static System.Threading.Tasks.Task<Socket> exylx(this Socket socket)
        {
            if ((object) socket == null)
            {
                throw new ArgumentNullException("socket");
            }

            var tcs = new System.Threading.Tasks.TaskCompletionSource<Socket>(socket);
            var ar = socket.BeginAccept(acceptCallback, tcs);

            if (ar.CompletedSynchronously)
            {
                try
                {
                    var accepted = socket.EndAccept(ar);
                    tcs.TrySetResult(accepted);
                }
                catch (Exception ex)
                {
                    tcs.TrySetException(ex);
                }
            }

            return tcs.Task;
        }

        /// <summary>
        /// These delegates are created once and shared by every call, so no delegate or closure is
        /// allocated per operation; per-call data travels in the state object instead.
        /// </summary>
        private static readonly AsyncCallback receiveCallback = ReceiveCallback;
        private static readonly AsyncCallback sendCallback = SendCallback;
        private static readonly AsyncCallback acceptCallback = AcceptCallback;
        private static readonly AsyncCallback connectCallback = ConnectCallback;

        private static void AcceptCallback(IAsyncResult res)
        {
            // A synchronous completion has already been ended by the method that started it, and
            // calling End a second time on the same IAsyncResult would throw.
            if (res.CompletedSynchronously)
            {
                return;
            }

            // AsyncState is always the TaskCompletionSource that exylx passed to BeginAccept.
            var tcs = res.AsyncState as System.Threading.Tasks.TaskCompletionSource<Socket>;
            var socket = tcs.Task.AsyncState as Socket;

            try
            {
                var acccepted = socket.EndAccept(res);
                tcs.TrySetResult(acccepted);
            }
            catch (Exception ex)
            {
                tcs.TrySetException(ex);
            }
        }

        #endregion

        #region Task ConnectAsync(this Socket socket, EndPoint remoteEndPoint)

        /// <summary>
        /// Connects to remoteEP. The task carries no value, so completion uses the placeholder
        /// Unit.Value.
        /// </summary>
        public static Task frrva(this Socket socket, EndPoint remoteEP)
        {
            // Null arguments throw directly, before any connect is started.
            if ((object) socket == null)
            {
                throw new ArgumentNullException("socket");
            }

            if ((object) remoteEP == null)
            {
                throw new ArgumentNullException("remoteEP");
            }

            // TaskCompletionSource<Unit> is created for a result-less connect, and its Task is returned as
            // Task.
            var tcs = new System.Threading.Tasks.TaskCompletionSource<Unit>(socket);
            // ConnectCallback casts AsyncState to TaskCompletionSource<Unit>, so the source
            // created above must keep that exact type.
            var asyncResult = socket.BeginConnect(remoteEP, connectCallback, tcs);

            if (asyncResult.CompletedSynchronously)
            {
                try
                {
                    socket.EndConnect(asyncResult);
                    tcs.TrySetResult(Unit.Value);
                }
                catch (Exception ex)
                {
                    tcs.TrySetException(ex);
                }
            }

            return tcs.Task;
        }

        #endregion

        // -- callbacks ----

        private static void ConnectCallback(IAsyncResult res)
        {
            if (res.CompletedSynchronously)
            {
                return;
            }

            var tcs = res.AsyncState as System.Threading.Tasks.TaskCompletionSource<Unit>;
            var socket = tcs.Task.AsyncState as Socket;

            try
            {
                socket.EndConnect(res);
                tcs.TrySetResult(Unit.Value);
            }
            catch (Exception ex)
            {
                tcs.TrySetException(ex);
            }
        }

        private static void ReceiveCallback(IAsyncResult res)
        {
            if (res.CompletedSynchronously)
            {
                return;
            }

            // Receive and send both cast to TaskCompletionSource<int>, matching the sources that
            // cvnsa and gkqiq create.
            var tcs = res.AsyncState as System.Threading.Tasks.TaskCompletionSource<int>;
            var socket = tcs.Task.AsyncState as Socket;

            try
            {
                var bytesReceived = socket.EndReceive(res);
                tcs.TrySetResult(bytesReceived);
            }
            catch (Exception ex)
            {
                // Closing the socket while a receive is pending makes EndReceive throw
                // ObjectDisposedException, so the task instead faults with a SocketException whose
                // code is ConnectionAborted. Only this callback maps it; the synchronous path in
                // cvnsa and the other callbacks pass exceptions through unchanged.
                if (ex is ObjectDisposedException)
                {
                    ex = new SocketException((int) SocketError.ConnectionAborted);
                }

                tcs.TrySetException(ex);
            }
        }

        /// <summary>
        /// Completes gkqiq's task when the send finishes asynchronously.
        /// </summary>
        private static void SendCallback(IAsyncResult res)
        {
            if (res.CompletedSynchronously)
            {
                return;
            }

            var tcs = res.AsyncState as System.Threading.Tasks.TaskCompletionSource<int>;
            var socket = tcs.Task.AsyncState as Socket;

            try
            {
                var bytesSent = socket.EndSend(res);
                tcs.TrySetResult(bytesSent);
            }
            catch (Exception ex)
            {
                tcs.TrySetException(ex);
            }
        }
    }
}
