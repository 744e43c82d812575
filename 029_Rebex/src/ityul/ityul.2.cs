/*
 * Two channel classes expose a socket through the same interfaces. rjzya drives a
 * System.Net.Sockets.Socket with one reusable SocketAsyncEventArgs per direction. Each start
 * stores the result object (a cakhi task or an xgyfm operation) in the args' UserToken, and the
 * static OnCompleted routes the finished args by token type to CompleteTask or CompleteOperation.
 * tpjce instead runs blocking Receive and Send calls of a Rebex.Net.ISocket inside delegates
 * handed to prepw.gihrw. Both dispose by awaiting a send-side shutdown and then a close, each
 * routed through their qvxls state, and they swallow any exception from that sequence.
 */
using System;
using System.Net.Sockets;
using System.Threading;

namespace ityul {
    /// <summary>
    /// Receives from both the phksc path and the uudim path share receiveArgs, and sends share
    /// sendArgs. So one receive and one send may be outstanding at a time: reusing busy args throws
    /// inside StartOperation, which reports the exception through the task or operation.
    /// </summary>
    internal class rjzya : uudim, cxkll, pqpgf, ytnuq, IDisposable, acjei, iluya, khirz, zgqhk {
        private readonly qvxls<rjzya> state;
        private bool disposed;
        private Socket socket;
        private SocketAsyncEventArgs receiveArgs;
        private SocketAsyncEventArgs sendArgs;
        /// <summary>
        /// Most recent task from phksc or jsspn, kept so CancelPending can call arnzt on it during
        /// close; it is not reset when the task completes.
        /// </summary>
        private cakhi<int> pendingReceive;
        private cakhi<int> pendingSend;
        /// <summary>
        /// Single instances reused by every uudim call: johrn and epcaf call vmlmq on them and
        /// return the same object each time.
        /// </summary>
        private readonly xgyfm<int> receiveOperation;
        private readonly xgyfm<int> sendOperation;

        public rjzya(Socket socket) {
            if (socket == null) {
                throw new ArgumentNullException("socket");
            }
            this.socket = socket;
            state = new qvxls<rjzya>();
            // Both args are created once here with the Completed handler attached, and are reused
            // for every later operation in their direction.
            receiveArgs = CreateEventArgs();
            sendArgs = CreateEventArgs();
            disposed = false;
            pendingReceive = null;
            pendingSend = null;
            receiveOperation = new xgyfm<int>();
            sendOperation = new xgyfm<int>();
        }

        public virtual zqpvy<int> phksc(ArraySegment<byte> buffer) {
            state.vufda();
            cakhi<int> task = new cakhi<int>();
            // Stored before the operation starts, so a close that runs while the receive is in
            // flight can reach this task through CancelPending.
            pendingReceive = task;
            StartOperation(task, buffer, StartReceive, receiveArgs);
            return task.hwxtb;
        }

        public virtual zqpvy<int> jsspn(ArraySegment<byte> buffer) {
            state.vufda();
            state.utblq();
            cakhi<int> task = new cakhi<int>();
            pendingSend = task;
            // pendingSend is the same object as task here, so the returned hwxtb belongs to the
            // task that StartOperation completes.
            StartOperation(pendingSend, buffer, StartSend, sendArgs);
            return task.hwxtb;
        }

        public virtual yrpio cafsu() {
            state.vufda();
            return ShutdownAsync();
        }

        public void Dispose() {
            // Runs the same shutdown-then-close sequence as jocad, through tmirz.ipwwg and blhqj.
            tmirz.ipwwg(jocad()).blhqj();
        }

        public yrpio jocad() {
            return DisposeAsyncCore();
        }

        /// <summary>
        /// Each disposal step is handed separately to tcyrr.ovhqf; CancelPending runs afterwards so
        /// waiting tasks and operations get the arnzt or fsygz outcome.
        /// </summary>
        protected virtual void zyyvp(bool disposing) {
            if (disposing) {
                tcyrr.ovhqf(new Action(DisposeSocket));
                tcyrr.ovhqf(new Action(DisposeReceiveArgs));
                tcyrr.ovhqf(new Action(DisposeSendArgs));
                CancelPending();
            }
        }

        /// <summary>
        /// Only the send direction is shut down. A SocketException whose code, read through
        /// yehee.lrigb, is one of the three listed values is ignored, and any other code is
        /// rethrown.
        /// </summary>
        protected virtual yrpio zjduy() {
            try {
                socket.Shutdown(SocketShutdown.Send);
            } catch (SocketException ex) {
                int errorCode = yehee.lrigb(ex);
                if (errorCode != 10053 && errorCode != 10054 && errorCode != 10038) {
                    throw;
                }
            }
            return prepw.petod;
        }

        private SocketAsyncEventArgs CreateEventArgs() {
            // A null token makes OnCompleted ignore a completion that arrives before any operation
            // has set its own token.
            SocketAsyncEventArgs args = new SocketAsyncEventArgs() { UserToken = null };
            args.Completed += new EventHandler<SocketAsyncEventArgs>(OnCompleted);
            return args;
        }

        /// <summary>
        /// If the socket or the args have already been nulled by disposal, the task gets arnzt
        /// instead of starting. When the starter returns false, the operation finished
        /// synchronously and the Completed event will not fire, so OnCompleted is called here
        /// directly. An ObjectDisposedException also leads to arnzt, while any other exception goes
        /// to mvfzl. If that finishing call itself throws, mvfzl receives the new exception.
        /// </summary>
        private void StartOperation(cakhi<int> task, ArraySegment<byte> buffer, Func<Socket, SocketAsyncEventArgs, bool> starter, SocketAsyncEventArgs args) {
            bool aborted = false;
            Exception error = null;
            try {
                Socket current = socket;
                if (current == null || args == null) {
                    aborted = true;
                    // This return still runs the finally block below, which is where the aborted
                    // task is completed.
                    return;
                }
                args.SetBuffer(buffer.Array, buffer.Offset, buffer.Count);
                args.UserToken = task;
                if (!starter(current, args)) {
                    OnCompleted(args, args);
                }
            } catch (ObjectDisposedException) {
                aborted = true;
            } catch (Exception ex) {
                error = ex;
            } finally {
                try {
                    if (aborted) {
                        task.arnzt();
                    } else if (error != null) {
                        task.mvfzl(error);
                    }
                } catch (Exception ex) {
                    task.mvfzl(ex);
                }
            }
        }

        /// <summary>
        /// Same flow as the cakhi overload, with fsygz for the aborted case and tkqax for errors.
        /// </summary>
        private void StartOperation(xgyfm<int> operation, ArraySegment<byte> buffer, Func<Socket, SocketAsyncEventArgs, bool> starter, SocketAsyncEventArgs args) {
            bool aborted = false;
            Exception error = null;
            try {
                Socket current = socket;
                if (current == null || args == null) {
                    aborted = true;
                    return;
                }
                args.SetBuffer(buffer.Array, buffer.Offset, buffer.Count);
                args.UserToken = operation;
                if (!starter(current, args)) {
                    OnCompleted(args, args);
                }
            } catch (ObjectDisposedException) {
                aborted = true;
            } catch (Exception ex) {
                error = ex;
            } finally {
                try {
                    if (aborted) {
                        operation.fsygz();
                    } else if (error != null) {
                        operation.tkqax(error);
                    }
                } catch (Exception ex) {
                    operation.tkqax(ex);
                }
            }
        }

        /// <summary>
        /// Static because both args share it; the token alone identifies what to complete. A null
        /// token is ignored, a cakhi goes to CompleteTask, and anything else is cast with as, so an
        /// unrelated token reaches CompleteOperation as null.
        /// </summary>
        private static void OnCompleted(object sender, SocketAsyncEventArgs args) {
            object token = args.UserToken;
            if (token == null) {
                return;
            }
            cakhi<int> task = token as cakhi<int>;
            if ((object)task != null) {
                CompleteTask(task, args);
                return;
            }
            CompleteOperation(token as xgyfm<int>, args);
        }

        /// <summary>
        /// A SocketError other than Success becomes a SocketException carrying that code; otherwise
        /// BytesTransferred is the result. For example, a receive of 512 bytes with Success
        /// completes through wuxmi(512). transferred.Value is read only on that success branch,
        /// where it was set.
        /// </summary>
        private static void CompleteTask(cakhi<int> task, SocketAsyncEventArgs args) {
            Exception error = null;
            int? transferred = null;
            bool aborted = false;
            try {
                if (args.SocketError != SocketError.Success) {
                    error = new SocketException((int)args.SocketError);
                } else {
                    transferred = args.BytesTransferred;
                }
            } catch (ObjectDisposedException) {
                aborted = true;
            } catch (Exception ex) {
                error = ex;
            } finally {
                try {
                    // The token is cleared before the task is completed, so the args carry no
                    // stale token into the next StartOperation.
                    args.UserToken = null;
                    if (aborted) {
                        task.arnzt();
                    } else if (error != null) {
                        task.mvfzl(error);
                    } else {
                        task.wuxmi(transferred.Value);
                    }
                } catch (ObjectDisposedException ex) {
                    task.mvfzl(ex);
                } catch (Exception ex) {
                    task.mvfzl(ex);
                }
            }
        }

        /// <summary>
        /// Mirror of CompleteTask for the reusable xgyfm operations, using vojto, tkqax and fsygz.
        /// </summary>
        private static void CompleteOperation(xgyfm<int> operation, SocketAsyncEventArgs args) {
            Exception error = null;
            int? transferred = null;
            bool aborted = false;
            try {
                if (args.SocketError != SocketError.Success) {
                    error = new SocketException((int)args.SocketError);
                } else {
                    transferred = args.BytesTransferred;
                }
            } catch (ObjectDisposedException) {
                aborted = true;
            } catch (Exception ex) {
                error = ex;
            } finally {
                try {
                    args.UserToken = null;
                    if (aborted) {
                        operation.fsygz();
                    } else if (error != null) {
                        operation.tkqax(error);
                    } else {
                        operation.vojto(transferred.Value);
                    }
                } catch (ObjectDisposedException ex) {
                    operation.tkqax(ex);
                } catch (Exception ex) {
                    operation.tkqax(ex);
                }
            }
        }

        /// <summary>
        /// Only the first call runs zyyvp(true); later calls just cancel pending work again.
        /// disposed is set after zyyvp, so an exception there leaves it false.
        /// </summary>
        private void CloseCore() {
            if (disposed) {
                CancelPending();
                return;
            }
            zyyvp(true);
            disposed = true;
        }

        private yrpio ShutdownAsync() {
            // zjduy does not run directly but is passed to state.pbjok.
            return state.pbjok(new Func<yrpio>(zjduy));
        }

        /// <summary>
        /// Shutdown and close share one try block. If the shutdown throws, the close is skipped and
        /// the exception is swallowed. Each step is wrapped by tcyrr.zatcq and awaited through
        /// tmirz.zamqo with false.
        /// </summary>
        private async yrpio DisposeAsyncCore() {
            try {
                await tmirz.zamqo(tcyrr.zatcq(new Func<yrpio>(ShutdownAsync)), false);
                await tmirz.zamqo(tcyrr.zatcq(new Func<yrpio>(CloseAsync)), false);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Each field is copied to a local before the null check. arnzt and fsygz are called on all
        /// four objects, whether or not an operation is still running.
        /// </summary>
        private void CancelPending() {
            cakhi<int> receive = pendingReceive;
            if ((object)receive != null) {
                receive.arnzt();
            }
            cakhi<int> send = pendingSend;
            if ((object)send != null) {
                send.arnzt();
            }
            xgyfm<int> receiveOp = receiveOperation;
            if (receiveOp != null) {
                receiveOp.fsygz();
            }
            xgyfm<int> sendOp = sendOperation;
            if (sendOp != null) {
                sendOp.fsygz();
            }
        }

        public override string ToString() {
            state.vufda();
            // The text is built by kgqsw.clswl with the state object as its only argument.
            return kgqsw.clswl("Channel Info: {0}", (object)state);
        }

        private static bool BeginReceive(Socket socket, SocketAsyncEventArgs args) {
            return socket.ReceiveAsync(args);
        }

        private static bool BeginSend(Socket socket, SocketAsyncEventArgs args) {
            return socket.SendAsync(args);
        }

        /// <summary>
        /// This class has no Rebex.Net.ISocket, so it returns cjjzn; eoefy converts the underlying
        /// Socket instead, which is null once DisposeSocket has run.
        /// </summary>
        ujybb<Rebex.Net.ISocket> khirz.kyqhm {
            get {
                return ujybb<Rebex.Net.ISocket>.cjjzn;
            }
        }

        ujybb<Socket> khirz.eoefy {
            get {
                return (ujybb<Socket>)socket;
            }
        }

        /// <summary>
        /// vmlmq is called on the shared receiveOperation before each start, and the same instance
        /// is returned to the caller.
        /// </summary>
        xgyfm<int> uudim.johrn(ArraySegment<byte> buffer) {
            state.vufda();
            receiveOperation.vmlmq();
            StartOperation(receiveOperation, buffer, StartReceive, receiveArgs);
            return receiveOperation;
        }

        xgyfm<int> uudim.epcaf(ArraySegment<byte> buffer) {
            state.vufda();
            sendOperation.vmlmq();
            StartOperation(sendOperation, buffer, StartSend, sendArgs);
            return sendOperation;
        }

        /// <summary>
        /// The getter reports only ReceiveTimeout, while the setter assigns the same value to both
        /// ReceiveTimeout and SendTimeout, in milliseconds.
        /// </summary>
        int zgqhk.Timeout {
            get {
                return socket.ReceiveTimeout;
            }
            set {
                socket.ReceiveTimeout = socket.SendTimeout = value;
            }
        }

        /// <summary>
        /// Socket.Poll with SelectRead is also true when the connection has been closed or reset,
        /// not only when data is waiting.
        /// </summary>
        bool zgqhk.deopq(int microseconds) {
            return socket.Poll(microseconds, SelectMode.SelectRead);
        }

        /// <summary>
        /// An ObjectDisposedException becomes 0, the same value a caller sees at end of stream;
        /// other exceptions propagate.
        /// </summary>
        int zgqhk.Receive(byte[] buffer, int offset, int count) {
            state.vufda();
            try {
                return socket.Receive(buffer, offset, count, SocketFlags.None);
            } catch (ObjectDisposedException) {
                return 0;
            } catch (Exception) {
                throw;
            }
        }

        int zgqhk.Send(byte[] buffer, int offset, int count) {
            state.vufda();
            state.utblq();
            try {
                return socket.Send(buffer, offset, count, SocketFlags.None);
            } catch (Exception) {
                throw;
            }
        }

        void zgqhk.Close() {
            Dispose();
        }

        /// <summary>
        /// Created once as static delegates, so StartOperation can pass them without building a new
        /// delegate per call.
        /// </summary>
        private static readonly Func<Socket, SocketAsyncEventArgs, bool> StartReceive = new Func<Socket, SocketAsyncEventArgs, bool>(BeginReceive);
        private static readonly Func<Socket, SocketAsyncEventArgs, bool> StartSend = new Func<Socket, SocketAsyncEventArgs, bool>(BeginSend);

        private void DisposeSocket() {
            ((IDisposable)socket).Dispose();
            // Nulling the field makes a later StartOperation take the aborted path instead of
            // using a disposed socket.
            socket = null;
        }

        private void DisposeReceiveArgs() {
            receiveArgs.Dispose();
            receiveArgs = null;
        }

        private void DisposeSendArgs() {
            sendArgs.Dispose();
            sendArgs = null;
        }

        private yrpio CloseAsync() {
            // Close does not run directly but is passed to state.kqxia.
            return state.kqxia(new Func<yrpio>(Close));
        }

        private yrpio Close() {
            CloseCore();
            return prepw.petod;
        }
    }

    /// <summary>
    /// Has no event args and does not implement uudim. phksc and jsspn run the blocking ISocket
    /// calls inside delegates passed to prepw.gihrw.
    /// </summary>
    internal sealed class tpjce : cxkll, pqpgf, ytnuq, IDisposable, acjei, iluya, khirz, zgqhk {
        /// <summary>
        /// A receive failing with one of these three codes returns 0 instead of throwing.
        /// </summary>
        private const int InterruptedError = 10004;
        private const int OperationAbortedError = 995;
        private const int WouldBlockError = 10035;
        private readonly qvxls<tpjce> state;
        private Rebex.Net.ISocket socket;

        public tpjce(Rebex.Net.ISocket socket) {
            if (socket == null) {
                throw new ArgumentNullException("socket");
            }
            this.socket = socket;
            // Set to -1 before any call; the zgqhk.Timeout setter can replace it later.
            this.socket.Timeout = -1;
            state = new qvxls<tpjce>();
        }

        public void Dispose() {
            tmirz.ipwwg(jocad()).blhqj();
        }

        public yrpio jocad() {
            return DisposeAsyncCore();
        }

        /// <summary>
        /// state.loirl runs before scheduling and state.cqfll runs in the delegate's finally block,
        /// so the pair is matched whether the receive returns, maps an error to 0, or throws. For
        /// example, a WouldBlockError (10035) completes the task with 0.
        /// </summary>
        public zqpvy<int> phksc(ArraySegment<byte> buffer) {
            state.vufda();
            state.loirl();
            return prepw.gihrw<int>(() => {
                try {
                    return socket.Receive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
                } catch (SocketException ex) {
                    int errorCode = yehee.lrigb(ex);
                    if (errorCode == InterruptedError || errorCode == OperationAbortedError || errorCode == WouldBlockError) {
                        return 0;
                    }
                    throw;
                } catch (ObjectDisposedException) {
                    return 0;
                } finally {
                    state.cqfll();
                }
            });
        }

        /// <summary>
        /// The same pairing as phksc, using ukues and jskhm. Send errors are not mapped and
        /// propagate through the task.
        /// </summary>
        public zqpvy<int> jsspn(ArraySegment<byte> buffer) {
            state.vufda();
            state.utblq();
            state.ukues();
            return prepw.gihrw<int>(() => {
                try {
                    return socket.Send(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
                } finally {
                    state.jskhm();
                }
            });
        }

        public yrpio cafsu() {
            state.vufda();
            return ShutdownAsync();
        }

        public override string ToString() {
            state.vufda();
            return kgqsw.clswl("Channel Info: {0}", (object)state);
        }

        /// <summary>
        /// Unlike rjzya, each step has its own try block, so CloseSocket still runs when the
        /// shutdown throws.
        /// </summary>
        private async yrpio DisposeAsyncCore() {
            try {
                await tmirz.zamqo(ShutdownAsync(), false);
            } catch (Exception) {
            }
            try {
                await tmirz.zamqo(state.kqxia(new Func<yrpio>(CloseSocket)), false);
            } catch (Exception) {
            }
        }

        private yrpio ShutdownAsync() {
            return state.pbjok(new Func<yrpio>(ShutdownSend));
        }

        public ujybb<Rebex.Net.ISocket> kyqhm {
            get {
                // The socket is wrapped through wighl.nqqqn, while eoefy reports cjjzn because
                // this class has no System.Net.Sockets.Socket.
                return wighl.nqqqn<Rebex.Net.ISocket>(socket);
            }
        }

        public ujybb<Socket> eoefy {
            get {
                return ujybb<Socket>.cjjzn;
            }
        }

        int zgqhk.Timeout {
            get {
                return socket.Timeout;
            }
            set {
                socket.Timeout = value;
            }
        }

        bool zgqhk.deopq(int microseconds) {
            return socket.Poll(microseconds, Rebex.Net.SocketSelectMode.SelectRead);
        }

        /// <summary>
        /// Synchronous form of phksc with the same error-to-zero mapping and the same loirl/cqfll
        /// pairing.
        /// </summary>
        int zgqhk.Receive(byte[] buffer, int offset, int count) {
            state.vufda();
            state.loirl();
            try {
                return socket.Receive(buffer, offset, count, SocketFlags.None);
            } catch (SocketException ex) {
                int errorCode = yehee.lrigb(ex);
                if (errorCode == InterruptedError || errorCode == OperationAbortedError || errorCode == WouldBlockError) {
                    return 0;
                }
                throw;
            } catch (ObjectDisposedException) {
                return 0;
            } finally {
                state.cqfll();
            }
        }

        /// <summary>
        /// Synchronous form of jsspn; the finally block keeps ukues and jskhm paired when Send
        /// throws.
        /// </summary>
        int zgqhk.Send(byte[] buffer, int offset, int count) {
            state.vufda();
            state.utblq();
            state.ukues();
            try {
                return socket.Send(buffer, offset, count, SocketFlags.None);
            } finally {
                state.jskhm();
            }
        }

        void zgqhk.Close() {
            Dispose();
        }

        private yrpio CloseSocket() {
            // Interlocked.Exchange swaps in null atomically, so at most one caller receives the
            // socket to close; later calls return prepw.petod immediately.
            Rebex.Net.ISocket current = Interlocked.Exchange<Rebex.Net.ISocket>(ref socket, null);
            if (current == null) {
                return prepw.petod;
            }
            // IDisposable.Dispose is preferred when available; otherwise the socket is closed
            // through Close.
            IDisposable disposable = current as IDisposable;
            if (disposable != null) {
                disposable.Dispose();
            } else {
                current.Close();
            }
            return prepw.petod;
        }

        /// <summary>
        /// There is no error filtering here; a SocketException propagates to DisposeAsyncCore,
        /// where it is swallowed.
        /// </summary>
        private yrpio ShutdownSend() {
            socket.Shutdown(SocketShutdown.Send);
            return prepw.petod;
        }
    }
}
