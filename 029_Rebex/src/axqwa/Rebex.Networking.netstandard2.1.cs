/*
 * Exposes a socket listener as an observable stream of accepted sockets that accepts only one
 * observer at a time. Start, stop and dispose requests go through a state helper that passes the
 * current Idle, Listening or Disposed state and a setter to the matching core method. Accepted
 * sockets come back through the listener callback interface and go to the observer; if there is no
 * observer, they are shut down and closed. A settings class supplies the listening endpoint and
 * socket tuning values, and two small holders pair a channel with its endpoints and a connection
 * task with an endpoint task.
 */
namespace axqwa {
    using System;
    using System.Threading.Tasks;
    using System.Net;
    using System.Net.Sockets;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Authentication;
    using System.Threading;
    using axqwa;
    using Rebex;

    internal class tjalf : ofizt, System.IObservable<System.Net.Sockets.Socket>, System.IDisposable {
        private readonly sslxj listener;
        private System.IObserver<System.Net.Sockets.Socket> subscriber;
        /// <summary>
        /// Starts in Idle, so the first start request creates and starts the listener.
        /// </summary>
        private readonly wtuvl<tjalf.State> stateMachine = new wtuvl<tjalf.State>(tjalf.State.Idle);

        public tjalf(axqwa.lhpem settings) {
            // The listener gets this instance as its callback target, which is how accepted
            // sockets and log events reach the interface members below. Backlog, buffer size and
            // dual mode are copied from the settings once here, so changing those settings later
            // does not affect this listener.
            this.listener = new axqwa.sslxj(settings.ykkbf, default(System.Nullable<int>), this);
            this.listener.baijw = settings.hgfoq;
            this.listener.gcmjt = settings.lufiy;
            this.listener.fobba = settings.rmxnn;
        }

        public void Dispose() {
            // Blocks until the asynchronous dispose finishes, so any failure surfaces wrapped by
            // Task.Wait.
            this.mhfho().Wait();
        }

        public System.Threading.Tasks.Task mhfho() {
            return this.stateMachine.keigr(this.DisposeCore);
        }

        public System.Threading.Tasks.Task<System.Net.EndPoint> quprz() {
            return this.stateMachine.vmuti(this.StartCore);
        }

        public System.Threading.Tasks.Task xdkfi() {
            return this.stateMachine.keigr(this.StopCore);
        }

        public System.IDisposable Subscribe(System.IObserver<System.Net.Sockets.Socket> observer) {
            // The observer is stored only if the slot is empty, so a second subscriber gets an
            // exception. After unsubscribe or dispose clears the slot, a new subscriber can be
            // accepted.
            if (System.Threading.Interlocked.CompareExchange<System.IObserver<System.Net.Sockets.Socket>>(ref this.subscriber, observer, null) != null) {
                throw new System.InvalidOperationException("Only one observer is supported.");
            }

            // The returned handle is built around Unsubscribe, which clears the slot.
            return new axqwa.ghpcc(this.Unsubscribe);
        }

        private System.ObjectDisposedException CreateDisposedException() {
            return new System.ObjectDisposedException("ChannelObservable");
        }

        /// <summary>
        /// Only the error is passed to the observer's OnError; the level and message are not used.
        /// </summary>
        void axqwa.ofizt.lvhjn(Rebex.LogLevel level, string message, Exception error) {
            // A compare-exchange of null with null changes nothing and only reads the current
            // observer atomically.
            var observer = System.Threading.Interlocked.CompareExchange<System.IObserver<System.Net.Sockets.Socket>>(ref this.subscriber, null, null);
            if (observer != null) {
                observer.OnError(error);
            }
        }

        void axqwa.ofizt.edpdp(System.Net.Sockets.Socket socket) {
            var observer = System.Threading.Interlocked.CompareExchange<System.IObserver<System.Net.Sockets.Socket>>(ref this.subscriber, null, null);
            // With no observer, the socket is shut down in both directions and closed here so it
            // is not left open. Any exception from that cleanup is swallowed.
            if (observer == null) {
                try
                {
                    socket.Shutdown(SocketShutdown.Both);
                    socket.Close();
                }
                catch
                {
                }
            }
            else {
                observer.OnNext(socket);
            }
        }

        /// <summary>
        /// This type does not support the asynchronous socket handoff, so any call throws.
        /// </summary>
        System.Threading.Tasks.ValueTask axqwa.ofizt.lhhkd(System.Net.Sockets.Socket socket) {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// The listener is stopped only if this instance is listening and the listener's wiofc flag
        /// is set. The listener is disposed unless the state is already Disposed, so repeated
        /// dispose calls leave it alone.
        /// </summary>
        private System.Threading.Tasks.Task DisposeCore(tjalf.State state, axqwa.wtuvl<tjalf.State>.pbmjg setState) {
            if (state == tjalf.State.Listening && this.listener.wiofc) {
                this.listener.emcxh();
            }

            if (state != tjalf.State.Disposed) {
                this.listener.Dispose();
            }

            setState(tjalf.State.Disposed);
            // Exchange removes the observer and clears the slot in one step, so OnCompleted runs
            // once per subscription; a later dispose finds null.
            var observer = System.Threading.Interlocked.Exchange<System.IObserver<System.Net.Sockets.Socket>>(ref this.subscriber, null);
            if (observer != null) {
                observer.OnCompleted();
            }

            return axqwa.gqagr.pczik;
        }

        /// <summary>
        /// A start request while Listening does not restart the listener; it returns the listener's
        /// current iaexe value again. A Disposed instance rejects the request.
        /// </summary>
        private System.Threading.Tasks.Task<System.Net.EndPoint> StartCore(tjalf.State state, axqwa.wtuvl<tjalf.State>.pbmjg setState) {
            switch (state)
            {
                case tjalf.State.Disposed:
                    throw this.CreateDisposedException();
                case tjalf.State.Listening:
                    return axqwa.gqagr.drvbc(this.listener.iaexe);
                case tjalf.State.Idle:
                    // The state changes to Listening only after this call returns, so if starting
                    // throws, the state stays Idle and a later start can retry.
                    this.listener.zjsgx();
                    setState(tjalf.State.Listening);
                    return axqwa.gqagr.drvbc(this.listener.iaexe);
                default:
                    throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// Stopping moves Listening back to Idle so the instance can be started again. Idle and
        /// Disposed need no work, which makes repeated stop calls harmless.
        /// </summary>
        private System.Threading.Tasks.Task StopCore(tjalf.State state, axqwa.wtuvl<tjalf.State>.pbmjg setState) {
            switch (state)
            {
                case tjalf.State.Listening:
                    this.listener.emcxh();
                    setState(tjalf.State.Idle);
                    return axqwa.gqagr.pczik;
                case tjalf.State.Disposed:
                case tjalf.State.Idle:
                    return axqwa.gqagr.pczik;
                default:
                    throw new System.NotSupportedException();
            }
        }

        private void Unsubscribe() {
            // A plain write, unlike the interlocked access elsewhere; after it, Subscribe can
            // accept a new observer.
            this.subscriber = null;
        }

        private enum State : int {
            Idle = 0,
            Listening = 1,
            Disposed = 2,
        }
    }

    /// <summary>
    /// Holds a channel together with its local and remote endpoints; any of the three can be
    /// replaced later through the setters.
    /// </summary>
    internal class jgluf {
        private axqwa.ldqbu channel;
        private System.Net.EndPoint localEndPoint;
        private System.Net.EndPoint remoteEndPoint;

        public jgluf(axqwa.ldqbu channel, System.Net.EndPoint localEndPoint, System.Net.EndPoint remoteEndPoint) {
            this.jwlxj = channel;
            this.sttmw = localEndPoint;
            this.vlfqm = remoteEndPoint;
        }

        public axqwa.ldqbu jwlxj {
            get {
                return this.channel;
            }
            set {
                this.channel = value;
            }
        }

        public System.Net.EndPoint sttmw {
            get {
                return this.localEndPoint;
            }
            set {
                this.localEndPoint = value;
            }
        }

        public System.Net.EndPoint vlfqm {
            get {
                return this.remoteEndPoint;
            }
            set {
                this.remoteEndPoint = value;
            }
        }
    }

    /// <summary>
    /// Collects listener configuration. Only the listening endpoint is required, and the
    /// constructor also creates a logger and sets a 60-second default for hajdo.
    /// </summary>
    internal class lhpem {
        private bool isEnabled;
        private System.Net.IPEndPoint clientListeningEndPoint;
        private ojqmx handler;
        private anbjp factory;
        private xqlkj filter;
        private System.Action<System.Exception> errorHandler;
        private tzfbb logger;
        private sysub options;
        private System.TimeSpan timeout;
        private System.Nullable<int> listenBacklog;
        private System.Nullable<int> socketBufferSize;
        private System.Nullable<bool> dualMode;

        public lhpem(System.Net.IPEndPoint clientListeningEndPoint) {
            // A null endpoint is rejected here rather than when the listener is created.
            if (clientListeningEndPoint == null) {
                throw new System.ArgumentNullException("clientListeningEndPoint");
            }

            this.ykkbf = clientListeningEndPoint;
            // The logger is created with no log writer; eqrry later supplies the writer through
            // this logger's pdkna.
            this.nxtqd = new axqwa.tzfbb(typeof(axqwa.pyyob), default(System.Nullable<int>), default(Rebex.ILogWriter));
            this.hajdo = System.TimeSpan.FromSeconds(60.000000);
        }

        public bool fvlyz {
            get {
                return this.isEnabled;
            }
            set {
                this.isEnabled = value;
            }
        }

        public System.Net.IPEndPoint ykkbf {
            get {
                return this.clientListeningEndPoint;
            }
            private set {
                this.clientListeningEndPoint = value;
            }
        }

        public axqwa.ojqmx fejnv {
            get {
                return this.handler;
            }
            set {
                this.handler = value;
            }
        }

        public axqwa.anbjp nigxl {
            get {
                return this.factory;
            }
            set {
                this.factory = value;
            }
        }

        public axqwa.xqlkj ttgma {
            get {
                return this.filter;
            }
            set {
                this.filter = value;
            }
        }

        public System.Action<System.Exception> xjbmd {
            get {
                return this.errorHandler;
            }
            set {
                this.errorHandler = value;
            }
        }

        /// <summary>
        /// The writer is stored on the logger, not in a field of this class.
        /// </summary>
        public Rebex.ILogWriter eqrry {
            get {
                return this.nxtqd.pdkna;
            }
            set {
                this.nxtqd.pdkna = value;
            }
        }

        internal axqwa.tzfbb nxtqd {
            get {
                return this.logger;
            }
            private set {
                this.logger = value;
            }
        }

        public axqwa.sysub rllwx {
            get {
                return this.options;
            }
            set {
                this.options = value;
            }
        }

        public System.TimeSpan hajdo {
            get {
                return this.timeout;
            }
            set {
                this.timeout = value;
            }
        }

        /// <summary>
        /// Passed to the listener as baijw; null means no value is set.
        /// </summary>
        public System.Nullable<int> hgfoq {
            get {
                return this.listenBacklog;
            }
            set {
                this.listenBacklog = value;
            }
        }

        /// <summary>
        /// Passed to the listener as gcmjt; null leaves it unset.
        /// </summary>
        public System.Nullable<int> lufiy {
            get {
                return this.socketBufferSize;
            }
            set {
                this.socketBufferSize = value;
            }
        }

        /// <summary>
        /// Passed to the listener as fobba; null leaves it unset.
        /// </summary>
        public System.Nullable<bool> rmxnn {
            get {
                return this.dualMode;
            }
            set {
                this.dualMode = value;
            }
        }
    }

    /// <summary>
    /// Pairs a task that produces a channel with its endpoints and a task that produces an
    /// endpoint, so both can be passed around together.
    /// </summary>
    internal class sbobr {
        private System.Threading.Tasks.Task<axqwa.jgluf> connectionTask;
        private System.Threading.Tasks.Task<System.Net.EndPoint> endPointTask;

        public System.Threading.Tasks.Task<axqwa.jgluf> zbuus {
            get {
                return this.connectionTask;
            }
            set {
                this.connectionTask = value;
            }
        }

        public System.Threading.Tasks.Task<System.Net.EndPoint> ptrbs {
            get {
                return this.endPointTask;
            }
            set {
                this.endPointTask = value;
            }
        }
    }
}
