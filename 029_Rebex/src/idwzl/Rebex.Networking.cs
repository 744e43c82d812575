/*
 * Wraps a vgdfu listener built from the settings' end point and passes itself as that listener's
 * atcbn callback target. Start, stop and dispose each hand a Core method to the qlxxb state
 * holder, which supplies the current ListenerState and a delegate for changing it. Accepted
 * sockets arrive through penys and go to the single registered observer, or are shut down and
 * closed when none is registered. Disposal moves the state to Disposed, takes the observer and
 * calls its ellhz. equkk and dmqna only hold pending tasks and end points.
 */
namespace idwzl
{
    using System;
    using Rebex;
    using System.Threading;
    using System.Net.Sockets;
    using System.Net;
    using uasit = System.Threading.Tasks.Task;
    
    // Represents an observable TCP listener.
    internal class dsgdq : atcbn, ubluz<Socket>, IDisposable
    {
        /// <summary>
        /// Created with this as the third argument, so the listener reports back through the atcbn
        /// members below.
        /// </summary>
        private readonly vgdfu listener;
        /// <summary>
        /// Holds at most one observer; sbcsc sets it atomically, and DisposeCore or the returned
        /// registration clears it.
        /// </summary>
        private dcomy<Socket> currentObserver;
        /// <summary>
        /// Starts as Stopped and changes only through the changeState delegate passed to the Core
        /// methods.
        /// </summary>
        private readonly qlxxb<dsgdq.ListenerState> state = new qlxxb<dsgdq.ListenerState>(dsgdq.ListenerState.Stopped);
        
        // State of the listener.
        private enum ListenerState
        {
            
            Stopped,
            
            Listening,
            
            Disposed,
        }
        
        /// <summary>
        /// Of the settings, only zjmzy is read here.
        /// </summary>
        public dsgdq(ihjrp settings)
        {    this.listener=new vgdfu(settings.zjmzy, null, this);
        }
        
        // Disposes this object.
        public void Dispose()
        {    this.ibibw().GetAwaiter().GetResult();
        }
        
        // Returns a task that stops the listener and completes when the listener has stopped.
        public uasit ibibw()
        {
            return this.state.wiewz(DisposeCore);
        }
        
        // Returns a task that starts the listener and completes with the listening end point once listening has been started.
        public System.Threading.Tasks.Task<EndPoint> ieail()
        {
            return this.state.pkwxi<EndPoint>(StartCore);
        }
        
        // Returns a task that stops the listener if it is currently running.
        public uasit sghhm()
        {
            return this.state.wiewz(StopCore);
        }
        
        // Observer registration method.
        public IDisposable sbcsc(dcomy<Socket> observer)
        {
            // The observer is stored only when the slot is empty, so any second registration
            // throws and the first one stays.
            var old=Interlocked.CompareExchange(ref this.currentObserver, observer, null);
            if (old!=null) throw new System.InvalidOperationException("Only one observer is supported.");
            // Disposing the returned ksmrb runs RemoveObserver, which empties the slot so another
            // observer can register.
            return new ksmrb(RemoveObserver);
        }
        
        // Creates an ObjectDisposedException instance.
        private System.ObjectDisposedException CreateObjectDisposedException()
        {
            return new System.ObjectDisposedException("ChannelObservable");
        }
        
        /// <summary>
        /// The listener is stopped only when Listening and cacby is true, and disposed only once; a
        /// later call finds no observer left to notify.
        /// </summary>
        private uasit DisposeCore(dsgdq.ListenerState currentState, qlxxb<dsgdq.ListenerState>.xruix changeState)
        {    if (currentState==ListenerState.Listening && listener.cacby)
            {    this.listener.oxipb();
            }
            if (currentState!=ListenerState.Disposed)
            {    this.listener.Dispose();
            }
            changeState(dsgdq.ListenerState.Disposed);
            // Taking and clearing the observer in one step means ellhz reaches it at most once.
            var observer=Interlocked.Exchange(ref this.currentObserver, null);
            if (observer!=null) observer.ellhz();
            return uasit.CompletedTask;
        }
        
        void atcbn.qvjtd(LogLevel level, string message, System.Exception exception)
        {
            // Comparing with null and storing null reads the field atomically without changing it.
            var observer=Interlocked.CompareExchange(ref this.currentObserver, null, null);
            if (observer!=null) observer.yclre(exception);
        }
        
        void atcbn.penys(Socket socket)
        {
            var observer=Interlocked.CompareExchange(ref this.currentObserver, null, null);
            // Without an observer, the accepted socket is closed rather than left open, and
            // shutdown errors are ignored.
            if (observer==null)
            {    try{    socket.Shutdown(SocketShutdown.Both);socket.Close();
                }catch{}
                return;
            }
            observer.xtsaz(socket);
        }
        
        uasit atcbn.tmqae(Socket socket)
        {
            throw new NotSupportedException();
        }
        
        private System.Threading.Tasks.Task<EndPoint> StartCore(ListenerState currentState, qlxxb<ListenerState>.xruix changeState)
        {    switch(currentState)
            {
            case ListenerState.Disposed:
                throw this.CreateObjectDisposedException();
            case ListenerState.Listening:
                // A repeated start does not restart the listener; it returns the current end
                // point.
                return uasit.FromResult<EndPoint>(this.listener.xsvqx);
            case ListenerState.Stopped:
                // The listener starts before the state becomes Listening, so a throwing qucoo
                // leaves the state at Stopped.
                this.listener.qucoo();
                changeState(dsgdq.ListenerState.Listening);
                return uasit.FromResult<EndPoint>(this.listener.xsvqx);
            default:
                throw new NotSupportedException();
            }
        }
        
        private uasit StopCore(ListenerState currentState, qlxxb<ListenerState>.xruix changeState)
        {    switch(currentState)
            {
            case ListenerState.Listening:
                this.listener.oxipb();changeState(dsgdq.ListenerState.Stopped);return uasit.CompletedTask;
            case ListenerState.Stopped:
            // Stopping after disposal completes quietly, while starting after disposal throws.
            case ListenerState.Disposed:
                return uasit.CompletedTask;
            default:
                throw new NotSupportedException();
            }
        }
        
        private void RemoveObserver()
        {    this.currentObserver=null;
        }
    }

    // Holds the pending tasks of a connection.
    internal class equkk
    {
        public System.Threading.Tasks.Task<dmqna> hshbn{get;set;}
        public System.Threading.Tasks.Task<System.Net.EndPoint> hwmax{get;set;}
    }
    // An information about a server in the Send/Receive operation.
    internal class dmqna
    {
        
        public mpfzv tcfmk{get;set;}
        public EndPoint bwmuj{get;set;}
        public EndPoint ctnuu{get;set;}
        
        public dmqna(mpfzv mailSlotInfo, System.Net.EndPoint clientEndPoint, System.Net.EndPoint serverSlotEndPoint)
        {    tcfmk=mailSlotInfo;bwmuj=clientEndPoint;ctnuu=serverSlotEndPoint;
        }
    }
}
