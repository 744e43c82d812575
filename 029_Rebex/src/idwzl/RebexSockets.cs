/*
 * Adapts an asynchronous channel to a blocking socket interface, and defines the timeout and
 * completion types it relies on. TimeoutSettings holds three timeouts and reports each one in
 * milliseconds, with -1 meaning no limit. ChannelSocketAdapter blocks on the channel's send and
 * receive tasks. Its reads can go into a private prefetch buffer that Poll and Receive share, and
 * later reads are served from that buffer first. AsyncOperationResult is an awaitable that
 * completes once, through a continuation slot updated with compare-exchange.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using Rebex.Net;
using idwzl;
using uasit = System.Threading.Tasks.Task;

namespace idwzl
{
    /// <summary>
    /// Holds three timeouts as TimeSpan values; the millisecond views turn each one into an int for
    /// APIs that take -1 as "no limit".
    /// </summary>
    internal class TimeoutSettings
    {
        public virtual TimeSpan FirstTimeout { get; private set; }
        public virtual TimeSpan SecondTimeout { get; private set; }
        public virtual TimeSpan ThirdTimeout { get; private set; }

        public virtual int FirstTimeoutMilliseconds => ToMilliseconds(FirstTimeout);
        public virtual int SecondTimeoutMilliseconds => ToMilliseconds(SecondTimeout);
        public virtual int ThirdTimeoutMilliseconds => ToMilliseconds(ThirdTimeout);

        public const long MicrosecondsPerMillisecond = 1000L;
        public const double MillisecondsPerMicrosecond = 0.001;

        /// <summary>
        /// Zero, negative and over-large values all map to -1, and the cast truncates:
        /// TimeSpan.Zero gives -1, 1.5 ms gives 1, and 3,000,000,000 ms gives -1.
        /// </summary>
        private int ToMilliseconds(TimeSpan value) =>
            value.TotalMilliseconds > 0 && value.TotalMilliseconds <= int.MaxValue
                ? (int)value.TotalMilliseconds
                : -1;

        /// <summary>
        /// Any argument left null is taken from the millisecond views, so a stored zero comes back
        /// as -1. For example, With(second: 500) on (0, 100, 200) yields (-1, 500, 200).
        /// </summary>
        public TimeoutSettings With(int? first = null, int? second = null, int? third = null) =>
            new TimeoutSettings(first ?? FirstTimeoutMilliseconds, second ?? SecondTimeoutMilliseconds, third ?? ThirdTimeoutMilliseconds);

        private static TimeSpan InfiniteTimeSpan() => TimeSpan.FromMilliseconds(-1);

        public TimeoutSettings(TimeSpan first, TimeSpan second, TimeSpan third)
        {
            FirstTimeout = first;
            SecondTimeout = second;
            ThirdTimeout = third;
        }

        public TimeoutSettings(TimeSpan first, TimeSpan second) : this(first, second, InfiniteTimeSpan())
        {
            FirstTimeout = first;
            SecondTimeout = second;
        }

        /// <summary>
        /// TimeSpan.FromMilliseconds(-1) is the same -1 ms value that InfiniteTimeSpan returns, so
        /// -1 stays "no limit" in the TimeSpan form too.
        /// </summary>
        public TimeoutSettings(int first, int second, int third) : this(TimeSpan.FromMilliseconds(first), TimeSpan.FromMilliseconds(second), TimeSpan.FromMilliseconds(third))
        {
        }

        public TimeoutSettings(int first, int second) : this(first, second, -1)
        {
        }

        public TimeoutSettings(TimeSpan all) : this(all, all, all)
        {
        }

        public TimeoutSettings(int all) : this(all, all, all)
        {
        }

        /// <summary>
        /// All three timeouts are -1 ms, so every millisecond view returns -1.
        /// </summary>
        public static TimeoutSettings Infinite = new TimeoutSettings(-1);
    }
}

namespace idwzl
{
    /// <summary>
    /// Each call blocks the calling thread until the underlying channel task finishes or the
    /// timeout elapses.
    /// </summary>
    internal class ChannelSocketAdapter : ISocket, afoea, IDisposable
    {
        public const int InfiniteTimeout = -1;

        private readonly mpfzv channel;

        /// <summary>
        /// Size of the prefetch buffer in bytes (8192). A new buffer is allocated only when
        /// receiveBuffer reports ffiau.
        /// </summary>
        private const int ReceiveBufferSize = 0x2000;

        private readonly EndPoint localEndPoint;

        private readonly EndPoint remoteEndPoint;

        private bool disposed;

        /// <summary>
        /// Holds at most one outstanding read into receiveBuffer. Poll or a timed Receive starts
        /// it, and Receive clears it only after it has completed.
        /// </summary>
        private System.Threading.Tasks.Task<int> pendingReceive;

        private supgy<byte> receiveBuffer;

        /// <summary>
        /// Set once a buffered read returns zero bytes. After that, Receive returns 0 and Poll
        /// reports the socket as readable.
        /// </summary>
        private readonly qnulh endOfStream;

        private int timeout;

        private const string CannotReconnectMessage = "ChannelToRebexSocketAdapter - could not reconnect socket.";

        public ChannelSocketAdapter(mpfzv channel, EndPoint localEndPoint, EndPoint remoteEndPoint)
        {
            if (channel == null) throw new ArgumentNullException(nameof(channel));
            if (localEndPoint == null) throw new ArgumentNullException(nameof(localEndPoint));
            if (remoteEndPoint == null) throw new ArgumentNullException(nameof(remoteEndPoint));

            this.channel = channel;
            this.localEndPoint = localEndPoint;
            this.remoteEndPoint = remoteEndPoint;

            endOfStream = new qnulh();
            timeout = InfiniteTimeout;
        }

        public void Dispose()
        {
            if (disposed) return;

            Dispose(true);
            disposed = true;
        }

        public bool PollRead(int microSeconds) => Poll(microSeconds, SocketSelectMode.SelectRead);

        public int Receive(byte[] buffer, int offset, int count)
        {
            ThrowIfDisposed();

            return Receive(buffer, offset, count, 0);
        }

        public int Send(byte[] buffer, int offset, int count)
        {
            ThrowIfDisposed();

            return Send(buffer, offset, count, 0);
        }

        public int Timeout
        {
            get
            {
                ThrowIfDisposed();
                return timeout;
            }

            set
            {
                ThrowIfDisposed();
                // Zero and negative values both become -1, so setting 0 removes the limit rather
                // than failing at once.
                timeout = value <= 0 ? -1 : value;
            }
        }

        public bool Connected
        {
            get
            {
                ThrowIfDisposed();
                // Reports true for as long as the adapter is not disposed; the channel state is
                // not queried.
                return true;
            }
        }

        public EndPoint LocalEndPoint
        {
            get
            {
                ThrowIfDisposed();
                return localEndPoint;
            }
        }

        public EndPoint RemoteEndPoint
        {
            get
            {
                ThrowIfDisposed();
                return remoteEndPoint;
            }
        }

        /// <summary>
        /// The mode argument is not consulted, so every call checks for readable data. Buffered
        /// bytes answer at once, then a pending read, then end of stream; otherwise a new prefetch
        /// is started and waited on.
        /// </summary>
        public bool Poll(int microSeconds, SocketSelectMode mode)
        {
            ThrowIfDisposed();

            if (!receiveBuffer.ffiau && receiveBuffer.mlwpx != 0) return true;

            if (pendingReceive != null)
            {
                var pending = WaitForPendingReceive(0);
                if (!pending)
                {
                    // Yields the rest of the time slice so a read that is nearly done can finish
                    // before the timed wait.
                    Thread.Sleep(0);
                }
                return WaitForPendingReceive(microSeconds);
            }

            if (endOfStream.rafix) return true;

            StartPrefetch();

            return WaitForPendingReceive(microSeconds);
        }

        /// <summary>
        /// Reuses the current buffer segment unless it reports ffiau, then reads from the channel
        /// into that segment.
        /// </summary>
        private void StartPrefetch()
        {
            if (receiveBuffer.ffiau)
            {
                receiveBuffer = lpujd.ijtpe(new byte[ReceiveBufferSize]);
            }

            pendingReceive = ((yvszf)channel).sphyy((ArraySegment<byte>)receiveBuffer);
        }

        /// <summary>
        /// Neither Connect overload ever connects; both throw unless the adapter is already
        /// disposed.
        /// </summary>
        public void Connect(EndPoint remoteEP)
        {
            ThrowIfDisposed();
            ThrowCannotReconnect();
        }

        public void Connect(string serverName, int serverPort)
        {
            ThrowIfDisposed();
            ThrowCannotReconnect();
        }

        public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags)
        {
            ThrowIfDisposed();

            var sendSegment = new ArraySegment<byte>(buffer, offset, count);

            // Without a timeout the channel task is awaited as is; otherwise it is wrapped by
            // ApplyTimeout.
            var sendOperation = ApplyTimeout(((rcyyr)channel).cfgwv(sendSegment));

            ((uasit)sendOperation).GetAwaiter().GetResult();

            return sendOperation.Result;
        }

        /// <summary>
        /// The checks run in this order: an empty output range returns 0, end of stream returns 0,
        /// buffered bytes are copied, then a direct or prefetched read is done.
        /// </summary>
        public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags)
        {
            ThrowIfDisposed();

            var output = lpujd.tgfmc<byte>(buffer, offset, count);

            if (output.ffiau) return 0;

            if (endOfStream.rafix) return 0;

            // Bytes left from an earlier prefetch must be handed out before any new read, or they
            // would be overtaken by later data.
            if (receiveBuffer.mlwpx != 0) return CopyBuffered(output);

            // With no prefetch running and no timeout, the read goes straight into the caller's
            // buffer and skips the extra copy.
            if (pendingReceive == null && timeout == InfiniteTimeout)
            {
                var operation = ApplyTimeout(((yvszf)channel).sphyy((ArraySegment<byte>)output));

                ((uasit)operation).GetAwaiter().GetResult();

                return operation.Result;
            }
            // With a timeout the read goes through receiveBuffer. If the wait throws,
            // pendingReceive stays set, so the next Poll or Receive picks up the same read and no
            // bytes are lost.
            if (pendingReceive == null)
            {
                StartPrefetch();
            }

            var receiveOperation = ApplyTimeout(pendingReceive);

            ((uasit)receiveOperation).GetAwaiter().GetResult();

            pendingReceive = null;

            var bytesRead = receiveOperation.Result;
            // A zero-byte read is recorded as end of stream before the buffer is trimmed.
            if (bytesRead == 0) endOfStream.gdbqo();

            // Trims the buffer to the bytes actually read, so CopyBuffered never copies stale
            // data.
            receiveBuffer = receiveBuffer.jzetw(0, bytesRead);

            return CopyBuffered(output);
        }

        public void Shutdown(SocketShutdown how)
        {
            ThrowIfDisposed();

            // Shutting down only the receive side does nothing; Send and Both block on the
            // channel's ewzeg call.
            if (how == SocketShutdown.Receive) return;

            ((rcyyr)channel).ewzeg().GetAwaiter().GetResult();
        }

        public void Close() => Dispose();

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                ((IDisposable)channel).Dispose();
            }
        }

        private System.Threading.Tasks.Task<int> ApplyTimeout(System.Threading.Tasks.Task<int> operation)
        {
            if (timeout == InfiniteTimeout) return operation;

            // fovsm.dhgpp wraps the task with the timeout in milliseconds.
            return fovsm.dhgpp(operation, TimeSpan.FromMilliseconds(timeout));
        }

        private void ThrowIfDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(typeof(ChannelSocketAdapter).FullName);
            }
        }

        private void ThrowCannotReconnect()
        {
            throw new InvalidOperationException(CannotReconnectMessage);
        }

        /// <summary>
        /// A zero or negative wait only checks completion. Otherwise microseconds become
        /// milliseconds, and Convert.ToInt32 rounds half to even: 1500 µs gives 2 ms, and 500 µs
        /// gives 0 ms.
        /// </summary>
        private bool WaitForPendingReceive(int microSeconds)
        {
            if (microSeconds <= 0) return ((uasit)pendingReceive).IsCompleted;

            var milliseconds = microSeconds * TimeoutSettings.MillisecondsPerMicrosecond;

            var additionalWait = Convert.ToInt32(milliseconds);

            ((uasit)pendingReceive).Wait(additionalWait);

            return ((uasit)pendingReceive).IsCompleted;
        }

        /// <summary>
        /// Copies as many bytes as both lengths allow. With 100 bytes buffered and room for 40, it
        /// copies 40 and keeps 60. With room for 200, it copies 100 and replaces the buffer.
        /// </summary>
        private int CopyBuffered(supgy<byte> output)
        {
            var minSize = Math.Min(output.gecka, receiveBuffer.gecka);

            receiveBuffer.jzetw(0, minSize).ejmjt(output);

            receiveBuffer = minSize < receiveBuffer.gecka ? receiveBuffer.zegii(minSize) : pncid.nuect(lpujd.ijtpe<byte>(receiveBuffer.ayntb));

            return minSize;
        }
    }
}

namespace idwzl
{
    /// <summary>
    /// Completes once: the first TrySetResult, TrySetException or TrySetCanceled wins, and later
    /// calls return false.
    /// </summary>
    internal class AsyncOperationResult<T0> : fseki
    {
        /// <summary>
        /// Compared only by reference. Once it is in the continuation slot, it marks the operation
        /// as completed.
        /// </summary>
        private static readonly Action CompletedSentinel = () =>
        {
        };

        private Action continuation;

        public bool IsCompleted => ReferenceEquals(continuation, CompletedSentinel);

        private Exception exception;

        private bool hasResult;

        private const string ResultNotAvailableMessage = "AsyncOperationResult is not available.";

        private T0 result;

        public AsyncOperationResult()
        {
            Reset();
        }

        /// <summary>
        /// Throws if nothing has been set yet. A stored exception is handed to sxbem.tsgvx before
        /// result is returned.
        /// </summary>
        public T0 GetResult()
        {
            if (!hasResult)
            {
                throw new InvalidOperationException(ResultNotAvailableMessage);
            }

            if (exception != null)
            {
                sxbem.tsgvx(exception);
            }

            return result;
        }

        /// <summary>
        /// The object is its own awaiter, so awaiting it uses IsCompleted, OnCompleted and
        /// GetResult on this instance.
        /// </summary>
        public AsyncOperationResult<T0> GetAwaiter() => this;

        public void OnCompleted(Action action)
        {
            RegisterContinuation(action);
        }

        public void UnsafeOnCompleted(Action action)
        {
            RegisterContinuation(action);
        }

        public bool TrySetResult(T0 value)
        {
            if (hasResult) return false;

            result = value;
            hasResult = true;

            RunContinuation();
            return true;
        }

        public bool TrySetException(Exception error)
        {
            if (hasResult) return false;

            exception = error;
            hasResult = true;

            RunContinuation();
            return true;
        }

        public bool TrySetCanceled()
        {
            if (hasResult) return false;

            // Cancellation is stored as a new uwcpg exception, so GetResult handles it like any
            // other failure.
            exception = new uwcpg();
            hasResult = true;

            RunContinuation();
            return true;
        }

        /// <summary>
        /// Returns the slot to the ogjhp.gmpzh placeholder, which is what lets RegisterContinuation
        /// install an action again. The constructor calls it for the first use.
        /// </summary>
        public void Reset()
        {
            result = default(T0);
            exception = null;
            continuation = ogjhp.gmpzh;
            hasResult = false;
        }

        /// <summary>
        /// If completion has already happened, the action runs inline. The compare-exchange stores
        /// the action only when the slot still holds the placeholder, so a second waiting action is
        /// not kept.
        /// </summary>
        private void RegisterContinuation(Action action)
        {
            if (ReferenceEquals(continuation, CompletedSentinel))
            {
                action();
                return;
            }

            var current = Interlocked.CompareExchange(ref continuation, action, ogjhp.gmpzh);
            // Completion swapped in the sentinel between the check and the exchange, so this
            // thread must run the action itself.
            if (ReferenceEquals(current, CompletedSentinel))
            {
                action();
            }
        }

        /// <summary>
        /// Retries the compare-exchange until the sentinel replaces whatever value it last saw,
        /// then runs that value unless it was the placeholder. This way an action registered at the
        /// same moment runs exactly once.
        /// </summary>
        private void RunContinuation()
        {
            var current = continuation;
            if (ReferenceEquals(current, CompletedSentinel)) return;

            while (true)
            {
                var state = Interlocked.CompareExchange(ref continuation, CompletedSentinel, current);
                if (ReferenceEquals(state, current))
                {
                    if (!ReferenceEquals(state, CompletedSentinel) && !ReferenceEquals(state, ogjhp.gmpzh))
                    {
                        current();
                    }

                    return;
                }

                current = state;
            }
        }
    }
}

namespace idwzl
{
    /// <summary>
    /// Shared values: Inactive and Active are the 0 and 1 states, and ChannelNameFormat takes one
    /// String.Format argument.
    /// </summary>
    internal abstract class NetworkChannelConstants
    {
        public const string ChannelNameFormat = "Network channel: {0} #";

        public const int Inactive = 0;

        public const string ShutdownMessage = "Cannot run operation after shutdown.";

        public const string UnexpectedCallMessage = "Unexpected method call.";

        public const int Active = 1;

        public const int MaxPendingOperations = 1;

        public const string ReadInProgressMessage = "Another read operation is in progress.";

        public const string WriteInProgressMessage = "Another write operation is in progress.";
    }
}
