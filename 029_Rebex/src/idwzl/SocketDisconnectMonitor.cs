/*
 * Watches a host's socket on a named background thread and calls the host's worbf when a poll
 * reports the socket readable or the poll throws. The thread reaches the host only through a weak
 * reference and stops once the host is collected, worbf returns false, or Dispose sets the stop
 * flag. Start must be called after construction for polling to begin.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using Rebex.Net;

namespace idwzl {
    /// <summary>
    /// Polls the host's socket on a background thread and notifies the host when the socket becomes readable.
    /// </summary>
	internal class SocketDisconnectMonitor : IDisposable {
        private class Listener {
            internal readonly ISocket socket;
            /// <summary>
            /// Weak so that this thread never keeps the host from being garbage-collected.
            /// </summary>
            internal readonly WeakReference hostReference;
            internal readonly Thread thread;
            /// <summary>
            /// Volatile because Dispose writes it from another thread while the loop reads it.
            /// </summary>
            internal volatile bool stopped;

            public Listener(gikop host, string name) {
                this.socket = host.Socket;
                this.hostReference = new WeakReference( host, false );
                this.thread = new Thread( new ThreadStart( this.ListenerLoop ) );
                this.thread.Name = name;
                this.thread.IsBackground = true;
            }

            public void Start() {
                this.thread.Start();
            }

            /// <summary>
            /// Keeps the strong reference taken from the weak one inside this call's own frame
            /// rather than in the loop.
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            private bool NotifyHost() {
                gikop host = this.hostReference.Target as gikop;

                if ( host == null ) {
                    // Host object has been garbage-collected.
                    return false;
                }

                return host.worbf();
            }

            private void ListenerLoop() {
                while ( !this.stopped ) {
                    bool pollResult;
                    try {
                        // The timeout brings the loop back regularly to recheck stopped and
                        // whether the host is still alive.
                        pollResult = this.socket.Poll( 5000000, SocketSelectMode.SelectRead );
                    }
                    catch {
                        // A failing poll counts as readable, so the host is notified once and the
                        // loop then ends.
                        pollResult = true;
                        this.stopped = true;
                    }

                    if ( pollResult ) {
                        if ( !this.NotifyHost() ) {
                            return;
                        }
                    } //if
                    else if ( !this.hostReference.IsAlive ) {
                        return;
                    }
                } //while
            } //ListenerLoop
        } //class     

        private readonly int threadId;
        private readonly Listener listener;

        public SocketDisconnectMonitor(gikop host, string name) {
            this.listener = new Listener(host, name);
            this.threadId = this.listener.thread.ManagedThreadId;
        }

        public void Start() {
            this.listener.Start();
        }

        /// <summary>
        /// Stops receiving disconnect event.
        /// </summary>
        public void Dispose() {
            // Only raises the flag: the thread exits after its current poll returns, not at once.
            Listener s =this.listener; 
			if (s != null) { s.stopped = true; }
        }

        /// <summary>
		/// Socket listener thread ID.
		/// </summary>
		public int ThreadId {
			get { return this.threadId; }
		}
    }

}
