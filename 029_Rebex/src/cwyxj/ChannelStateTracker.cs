/*
 * Tracks the lifecycle of a two-way channel for subclasses: whether it was started, whether
 * sending and receiving are still allowed, whether the send side broke with an error, and its
 * shutdown and dispose completions. Start, close, shutdown and dispose requests each go through
 * their own ksicp flag, and the Try methods return that flag's lzyuh result so the caller knows
 * whether to proceed. The Ensure methods and ThrowIfDisposed check this state before I/O and
 * throw. SendAllowed and ReceiveAllowed stay false until TryStart succeeds, and close, shutdown or
 * the Break methods clear them again.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace cwyxj
{
    abstract class ChannelStateTracker
    {
        /// <summary>
        /// These three messages are the texts of the InvalidOperationException that
        /// EnsureSendAllowed, EnsureReceiveAllowed and EnsureStarted hand to their wrapError
        /// callback.
        /// </summary>
        public const string SendChannelInvalidMessage = "Could not send data. (Send) channel is invalid/disposed.";

        public const string ReceiveChannelInvalidMessage = "Could not receive data. (Receive) channel is invalid/disposed.";

        public const string ChannelNotStartedMessage = "The channel is not started. Call method Start first.";

        protected readonly ksicp startCalledFlag;
        protected readonly ksicp startedFlag;
        protected readonly ksicp disposeRequestedFlag;
        protected readonly ksicp closeFlag;
        protected readonly basdm<object> disposeCompletion;
        protected readonly ksicp shutdownRequestedFlag;
        private bool receiveAllowed;
        private bool sendAllowed;
        private bool isSendChannelBroken;
        private basdm<int> shutdownCompletion;
        private bbcao<Exception> channelException;

        protected ChannelStateTracker()
        {
            this.startCalledFlag = new ksicp();
            this.startedFlag = new ksicp();
            this.disposeRequestedFlag = new ksicp();
            this.closeFlag = new ksicp();
            this.shutdownRequestedFlag = new ksicp();
            this.disposeCompletion = new basdm<object>();
            this.ShutdownCompletion = new basdm<int>();
            // The chained assignment sets both directions to false, so nothing can be sent or
            // received before TryStart succeeds.
            this.ReceiveAllowed = (this.SendAllowed = false);
            // BreakSendChannel checks hmzbr on this value before it stores an error.
            this.ChannelException = bbcao<Exception>.mlzyb;
        }

        public bool ReceiveAllowed
        {
            get
            {
                return this.receiveAllowed;
            }
            set
            {
                this.receiveAllowed = value;
            }
        }

        public bool SendAllowed
        {
            get
            {
                return this.sendAllowed;
            }
            set
            {
                this.sendAllowed = value;
            }
        }

        /// <summary>
        /// The private setter is called only from BreakSendChannel, and only when a non-null error
        /// is passed; nothing in this class sets it back to false.
        /// </summary>
        public bool IsSendChannelBroken
        {
            get
            {
                return this.isSendChannelBroken;
            }
            private set
            {
                this.isSendChannelBroken = value;
            }
        }

        public Task DisposeTask
        {
            get
            {
                return this.disposeCompletion.eiadu;
            }
        }

        public bool WasStartCalled
        {
            get
            {
                return this.startCalledFlag.qjjwv;
            }
        }

        public Task ShutdownTask
        {
            get
            {
                return this.ShutdownCompletion.eiadu;
            }
        }

        public basdm<int> ShutdownCompletion
        {
            get
            {
                return this.shutdownCompletion;
            }
            private set
            {
                this.shutdownCompletion = value;
            }
        }

        public bbcao<Exception> ChannelException
        {
            get
            {
                return this.channelException;
            }
            set
            {
                this.channelException = value;
            }
        }

        public bool IsShutdownRequested
        {
            get
            {
                return this.shutdownRequestedFlag.qjjwv;
            }
        }

        /// <summary>
        /// Returns true only when lzyuh succeeds on startCalledFlag and then on startedFlag;
        /// because &amp;&amp; short-circuits, startedFlag is not touched when the first call
        /// returns false. Both directions open only on success; a false result leaves them
        /// unchanged.
        /// </summary>
        public bool TryStart()
        {
            bool n = this.startCalledFlag.lzyuh() && this.startedFlag.lzyuh();
            if (n)
            {
                this.ReceiveAllowed = (this.SendAllowed = true);
            }
            return n;
        }

        /// <summary>
        /// SendAllowed is cleared in every case. A non-null error also marks the send side broken
        /// and is stored in ChannelException only while its hmzbr is true. BreakChannels and
        /// CompleteShutdown pass null, which closes sending without marking it broken.
        /// </summary>
        public void BreakSendChannel(Exception error = null)
        {
            if (error != null)
            {
                if (this.ChannelException.hmzbr)
                {
                    this.ChannelException = (bbcao<Exception>)error;
                }
                this.IsSendChannelBroken = true;
            }
            this.SendAllowed = false;
        }

        public void DisallowReceive()
        {
            this.ReceiveAllowed = false;
        }

        /// <summary>
        /// A false result from lzyuh leaves both directions untouched; closing does not touch the
        /// shutdown or dispose flags or completions.
        /// </summary>
        public bool TryClose()
        {
            bool n = this.closeFlag.lzyuh();
            if (n)
            {
                this.SendAllowed = (this.ReceiveAllowed = false);
            }
            return n;
        }

        /// <summary>
        /// Only records the request; permissions and ShutdownCompletion change in CompleteShutdown.
        /// </summary>
        public bool TryRequestShutdown()
        {
            return this.shutdownRequestedFlag.lzyuh();
        }

        public void BreakChannels()
        {
            this.BreakSendChannel(null);
            this.DisallowReceive();
        }

        /// <summary>
        /// ThrowIfDisposed does not react to this request, because it checks disposeCompletion
        /// rather than disposeRequestedFlag.
        /// </summary>
        public bool TryRequestDispose()
        {
            return this.disposeRequestedFlag.lzyuh();
        }

        /// <summary>
        /// Throws once the task behind DisposeTask has completed, using the full name of TObject as
        /// the object name.
        /// </summary>
        public void ThrowIfDisposed<TObject>()
        {
            if (this.disposeCompletion.eiadu.IsCompleted)
            {
                throw new ObjectDisposedException(typeof(TObject).FullName);
            }
        }

        public void ThrowIfDisposed<TObject>(string message)
        {
            if (this.disposeCompletion.eiadu.IsCompleted)
            {
                throw new ObjectDisposedException(typeof(TObject).FullName, message);
            }
        }

        /// <summary>
        /// The exception that wrapError returns is thrown; if it returns null, the throw statement
        /// raises NullReferenceException instead. The two Ensure methods below follow the same
        /// rule.
        /// </summary>
        public void EnsureSendAllowed(Func<Exception, Exception> wrapError)
        {
            if (!SendAllowed)
            {
                throw wrapError(new InvalidOperationException(ChannelStateTracker.SendChannelInvalidMessage));
            }
        }

        public void EnsureReceiveAllowed(Func<Exception, Exception> wrapError)
        {
            if (!ReceiveAllowed)
            {
                throw wrapError(new InvalidOperationException(ChannelStateTracker.ReceiveChannelInvalidMessage));
            }
        }

        /// <summary>
        /// Reads startedFlag, not startCalledFlag, so this check passes only after TryStart has
        /// returned true.
        /// </summary>
        public void EnsureStarted(Func<Exception, Exception> wrapError)
        {
            if (!this.startedFlag.qjjwv)
            {
                throw wrapError(new InvalidOperationException(ChannelStateTracker.ChannelNotStartedMessage));
            }
        }

        public void CompleteDispose()
        {
            this.disposeCompletion.nujey((object)null);
        }

        /// <summary>
        /// Sending is closed first, with no error recorded, and only then is nujey(0) called on
        /// ShutdownCompletion; ReceiveAllowed is left as it is.
        /// </summary>
        public void CompleteShutdown()
        {
            this.BreakSendChannel(null);
            this.ShutdownCompletion.nujey(0);
        }

        /// <summary>
        /// The nine arguments fill {0} to {8} by position, so the text and the array must change
        /// together; entry 6 reads disposeRequestedFlag directly because no property exposes it.
        /// </summary>
        public override string ToString()
        {
            return qjscp.hlhse("WasStartCalled: {0}, ReceiveAllowed: {1}, SendAllowed: {2}, IsSendChannelBroken: {3}, ChannelException: {4}, DisposeTask completed: {5}, IsDispose requested: {6}, ShutdownTask completed: {7}, IsShutdownRequested: {8}", new object[9]
            {
          this.WasStartCalled,
          this.ReceiveAllowed,
          this.SendAllowed,
          this.IsSendChannelBroken,
          this.ChannelException,
          this.DisposeTask.IsCompleted,
          this.disposeRequestedFlag.qjjwv,
          this.ShutdownTask.IsCompleted,
          this.IsShutdownRequested
            });
        }
    }
}
