/*
 * Exposes sockets accepted by an oujww listener as an observable stream that allows one observer
 * at a time. StartAsync, StopAsync and CloseAsync each hand a core method to the zluzi state
 * holder, which passes it the current State and a callback (p1) for storing the next state.
 * Sockets arriving through acibs.alxyo go to the observer, or are shut down and closed when nobody
 * is subscribed, and errors from vvyxe reach the observer's OnError. Closing sets the Disposed
 * state and completes the observer.
 */
namespace ntcst {
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using System.Threading.Tasks;

    internal class ChannelObservable : acibs, IObservable<Socket>, IDisposable
    {
        private enum State { Idle, Listening, Disposed };
        
        private readonly oujww listener;
        /// <summary>
        /// Starts Idle and changes only through the p1 callback inside CloseCore, StartCore and
        /// StopCore.
        /// </summary>
        private readonly zluzi<ChannelObservable.State> stateLock = new zluzi<ChannelObservable.State>(ChannelObservable.State.Idle);
        /// <summary>
        /// Read with CompareExchange(ref observer, null, null), which only swaps when the field is
        /// already null, so it acts as an atomic read.
        /// </summary>
        private IObserver<Socket> observer;


        public ChannelObservable(ChannelSettings p0)
        {
            this.listener = new oujww(p0.ClientListeningEndPoint, null, this) {
                smayf = p0.RetryDelay,
                jmroc = p0.MaxErrors,
                jbpgk = p0.DualMode
            };
        }

        /// <summary>
        /// Blocks the calling thread until CloseCore's task finishes.
        /// </summary>
        public void Dispose() => this.CloseAsync().Wait();

        public Task CloseAsync() => this.stateLock.irkzq(this.CloseCore);

        public Task<EndPoint> StartAsync() => this.stateLock.xbujh<EndPoint>(this.StartCore);

        public Task StopAsync() => this.stateLock.irkzq(this.StopCore);

        public IDisposable Subscribe(IObserver<Socket> observer)
        {
            // A second Subscribe throws while an observer is set; after Unsubscribe clears the
            // field, a new observer can subscribe.
            if (Interlocked.CompareExchange(ref this.observer, observer, null) != null) throw new InvalidOperationException("Only one observer is supported.");
            return new gkvvb(this.Unsubscribe);
        }

        /// <summary>
        /// With no observer, the exception is dropped.
        /// </summary>
        void acibs.vvyxe(wktdp p0, string p1, Exception p2) => Interlocked.CompareExchange(ref this.observer, null, null)?.OnError(p2);

        void acibs.alxyo(Socket p0)
        {
            if (Interlocked.CompareExchange(ref this.observer, null, null) is IObserver<Socket> current)
            {
                current.OnNext(p0);
            }
            else
            {
                // Shutdown failures are ignored because no one will use this socket.
                try
                {
                    p0.Shutdown(SocketShutdown.Both);
                    p0.Close();
                }
                catch
                {
                }
            }
        }

        ValueTask acibs.svajk(Socket p0) => throw new NotSupportedException();

        private ObjectDisposedException CreateDisposedException() => new ObjectDisposedException("ChannelObservable");

        private Task CloseCore(ChannelObservable.State p0, zluzi<ChannelObservable.State>.zktgv p1) 
        {
            if (p0 == ChannelObservable.State.Listening && this.listener.vlxaf)
            {
                this.listener.eggze();
            }
            // A repeat close from Disposed skips a second listener Dispose, and OnCompleted then
            // finds the observer already cleared.
            if (p0 != ChannelObservable.State.Disposed)
            {
                this.listener.Dispose();
            }

            p1(ChannelObservable.State.Disposed);

            Interlocked.Exchange(ref this.observer, null)?.OnCompleted();

            return lsvcx.ocbhu;
        }

        private Task<EndPoint> StartCore(ChannelObservable.State p0, zluzi<ChannelObservable.State>.zktgv p1) 
        {
            switch (p0)
            {
                case ChannelObservable.State.Disposed: throw this.CreateDisposedException();
                // Starting again while Listening returns rfgcv without calling txuqv a second
                // time.
                case ChannelObservable.State.Listening: return lsvcx.kmwpi<EndPoint>(this.listener.rfgcv);
                case ChannelObservable.State.Idle:
                    this.listener.txuqv();
                    p1(ChannelObservable.State.Listening);
                    return lsvcx.kmwpi<EndPoint>(this.listener.rfgcv);
                default: throw new NotSupportedException();
            }
        }

        private Task StopCore(ChannelObservable.State p0, zluzi<ChannelObservable.State>.zktgv p1) 
        {
            switch (p0)
            {
                case ChannelObservable.State.Listening:
                    this.listener.eggze();
                    p1(ChannelObservable.State.Idle);
                    return lsvcx.ocbhu;
                case ChannelObservable.State.Disposed:
                // Unlike StartCore, stopping after dispose completes quietly instead of throwing.
                case ChannelObservable.State.Idle: return lsvcx.ocbhu;
                default: throw new NotSupportedException();
            }
        }

        /// <summary>
        /// A plain write, unlike the interlocked accesses elsewhere.
        /// </summary>
        private void Unsubscribe() => this.observer = null;
    }
}
