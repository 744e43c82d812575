/*
 * Adapts sockets and byte channels to each other behind blocking, socket-style calls with
 * millisecond timeouts. SocketTimeouts holds read, write and connect limits as TimeSpans and
 * reports them as milliseconds, folding zero, negative and oversized values into -1 for infinite.
 * SocketChannel wraps a Socket and runs receives and sends through one reusable
 * SocketAsyncEventArgs per direction, completing either a fresh TaskCompletionSource or a reused
 * operation object from the Completed callback. ChannelSocketAdapter goes the other way, turning a
 * channel's task-based receive, send and shutdown back into blocking calls, with a read-ahead
 * buffer that lets Poll report readiness without losing data. Both classes release their
 * underlying resource once and then cancel or refuse further work.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Rebex;

namespace przdo;


/// <summary>
/// Immutable set of three timeouts; the setters are private, so WithOverrides builds a new instance
/// instead of changing this one.
/// </summary>
internal class SocketTimeouts
{
    public SocketTimeouts(TimeSpan readTimeout, TimeSpan writeTimeout, TimeSpan connectTimeout)
    {
        this.ReadTimeout = readTimeout;
        this.WriteTimeout = writeTimeout;
        this.ConnectTimeout = connectTimeout;
    }

    /// <summary>
    /// The connect timeout defaults to infinite (-1 ms) when only read and write are given.
    /// </summary>
    public SocketTimeouts(TimeSpan readTimeout, TimeSpan writeTimeout)
    :
    this(readTimeout, writeTimeout, SocketTimeouts.GetInfinite())
    {
        this.ReadTimeout = readTimeout;
        this.WriteTimeout = writeTimeout;
    }

    /// <summary>
    /// Integer arguments are milliseconds; -1, as passed by the two-argument overload and by
    /// Infinite, becomes a negative TimeSpan that the millisecond properties read back as -1.
    /// </summary>
    public SocketTimeouts(int readTimeout, int writeTimeout, int connectTimeout)
    :
    this(TimeSpan.FromMilliseconds((double)readTimeout), TimeSpan.FromMilliseconds((double)writeTimeout), TimeSpan.FromMilliseconds((double)connectTimeout))
    {
    }

    public SocketTimeouts(int readTimeout, int writeTimeout)
    :
    this(readTimeout, writeTimeout, -1)
    {
    }

    public SocketTimeouts(TimeSpan timeout)
    :
    this(timeout, timeout, timeout)
    {
    }

    /// <summary>
    /// One value for all three limits, e.g. 5000 gives 5-second read, write and connect timeouts.
    /// </summary>
    public SocketTimeouts(int timeout)
    :
    this(timeout, timeout, timeout)
    {
    }

    public virtual TimeSpan ReadTimeout
    {
        get
        {
            return this.readTimeout;
        }
        private set
        {
            this.readTimeout = value;
        }
    }

    public virtual TimeSpan WriteTimeout
    {
        get
        {
            return this.writeTimeout;
        }
        private set
        {
            this.writeTimeout = value;
        }
    }

    public virtual TimeSpan ConnectTimeout
    {
        get
        {
            return this.connectTimeout;
        }
        private set
        {
            this.connectTimeout = value;
        }
    }

    private static TimeSpan GetInfinite()
    {
        return TimeSpan.FromMilliseconds(-1.0);
    }

    /// <summary>
    /// Millisecond views suit socket APIs that take int timeouts, where -1 means wait forever.
    /// </summary>
    public virtual int ReadTimeoutMilliseconds
    {
        get
        {
            return this.ToMilliseconds(this.ReadTimeout);
        }
    }

    public virtual int WriteTimeoutMilliseconds
    {
        get
        {
            return this.ToMilliseconds(this.WriteTimeout);
        }
    }

    public virtual int ConnectTimeoutMilliseconds
    {
        get
        {
            return this.ToMilliseconds(this.ConnectTimeout);
        }
    }

    /// <summary>
    /// Any non-positive span, or one beyond int.MaxValue milliseconds, maps to -1; other values
    /// truncate toward zero, so 1500.7 ms gives 1500, and 0 ms gives -1 rather than an immediate
    /// timeout.
    /// </summary>
    private int ToMilliseconds(TimeSpan timeout)
    {
        double milliseconds = timeout.TotalMilliseconds;
        if (milliseconds <= 0.0 || timeout.TotalMilliseconds > 2.147483647E+09)
        {
            return -1;
        }
        return (int)timeout.TotalMilliseconds;
    }

    /// <summary>
    /// Null arguments keep the current millisecond values, so infinite limits stay -1; e.g.
    /// WithOverrides(readTimeout: 2000) on Infinite yields read 2000 with write and connect still
    /// -1. A supplied 0 goes through the int constructor and then reads back as -1.
    /// </summary>
    public SocketTimeouts WithOverrides(int? readTimeout = null, int? writeTimeout = null, int? connectTimeout = null)
    {
        int read = readTimeout.HasValue ? readTimeout.GetValueOrDefault() : this.ReadTimeoutMilliseconds;
        int write = writeTimeout.HasValue ? writeTimeout.GetValueOrDefault() : this.WriteTimeoutMilliseconds;
        int connect = connectTimeout.HasValue ? connectTimeout.GetValueOrDefault() : this.ConnectTimeoutMilliseconds;
        return new SocketTimeouts(read, write, connect);
    }

    /// <summary>
    /// Every limit is -1 ms, which all three millisecond properties report as -1.
    /// </summary>
    public static SocketTimeouts Infinite = new SocketTimeouts(-1);
    public const long MillisecondsPerSecond = 1000L;
    public const double SecondsPerMillisecond = 0.001;
    private TimeSpan readTimeout;
    private TimeSpan writeTimeout;
    private TimeSpan connectTimeout;
}

/// <summary>
/// Blocking socket facade over a channel: reads go through the channel cast to fnztm, and writes
/// and shutdown through ltoor, so the channel passed in must implement both or those calls fail
/// with a cast error.
/// </summary>
internal class ChannelSocketAdapter : lhgvg, sbjtz, IDisposable
{
    /// <summary>
    /// The end points are only stored and returned; no connect is done here.
    /// </summary>
    public ChannelSocketAdapter(eqafg channel, EndPoint localEndPoint, EndPoint remoteEndPoint)
    {
        if (channel == null)
        {
            throw new ArgumentNullException(gp.he(63179));
        }
        if (localEndPoint == null)
        {
            throw new ArgumentNullException(gp.he(86868));
        }
        if (remoteEndPoint == null)
        {
            throw new ArgumentNullException(gp.he(86186));
        }
        this.channel = channel;
        this.localEndPoint = localEndPoint;
        this.remoteEndPoint = remoteEndPoint;
        this.endOfStream = new szxxp();
        // Starts with no limit; -1 makes ApplyTimeout return tasks unwrapped.
        this.timeout = -1;
    }

    /// <summary>
    /// Only the first call disposes the channel and later calls do nothing; once disposed is set,
    /// every member that calls EnsureNotDisposed throws ObjectDisposedException.
    /// </summary>
    public void Dispose()
    {
        if (!this.disposed)
        {
            this.Dispose(true);
            this.disposed = true;
            return;
        }
    }

    /// <summary>
    /// Read-readiness check, answered by Poll.
    /// </summary>
    public bool aekqz(int microSeconds)
    {
        return this.Poll(microSeconds, iasyd.lfphy);
    }

    public int mojie(byte[] buffer, int offset, int count)
    {
        this.EnsureNotDisposed();
        return this.Receive(buffer, offset, count, SocketFlags.None);
    }

    public int azotx(byte[] buffer, int offset, int count)
    {
        this.EnsureNotDisposed();
        return this.Send(buffer, offset, count, SocketFlags.None);
    }

    public int Timeout
    {
        get
        {
            this.EnsureNotDisposed();
            return this.timeout;
        }
        // Zero or negative means no limit and is stored as -1; e.g. 0 becomes -1, while 3000 stays
        // 3000.
        set
        {
            this.EnsureNotDisposed();
            this.timeout = ((value <= 0) ? -1 : value);
        }
    }

    public bool Connected
    {
        get
        {
            this.EnsureNotDisposed();
            // Reports true whenever the adapter is not disposed; the channel's link state is not
            // consulted.
            return true;
        }
    }

    public EndPoint LocalEndPoint
    {
        get
        {
            this.EnsureNotDisposed();
            return this.localEndPoint;
        }
    }

    public EndPoint RemoteEndPoint
    {
        get
        {
            this.EnsureNotDisposed();
            return this.remoteEndPoint;
        }
    }

    /// <summary>
    /// Readiness means a Receive would not block on fresh channel I/O: there are buffered
    /// leftovers, a completed read-ahead, or end of stream.
    /// </summary>
    public bool Poll(int microSeconds, iasyd mode)
    {
        this.EnsureNotDisposed();
        // A nonzero offset marks bytes left over after a partial CopyFromBuffer, which Receive
        // serves first.
        if (!this.receiveBuffer.IsEmpty && this.receiveBuffer.Offset != 0)
        {
            return true;
        }
        // An earlier Poll already started a read-ahead; a zero-wait check followed by
        // Thread.Sleep(0) yields to other ready threads before the real wait.
        if (this.pendingReceive != null)
        {
            if (!this.WaitForPendingReceive(0))
            {
                Thread.Sleep(0);
            }
            return this.WaitForPendingReceive(microSeconds);
        }
        // After end of stream a read returns 0 at once, so the adapter counts as readable, just as
        // a closed socket does.
        if (this.endOfStream.fixqq)
        {
            return true;
        }
        // The 8192-byte read-ahead buffer is allocated only when empty and reused otherwise.
        if (this.receiveBuffer.IsEmpty)
        {
            this.receiveBuffer = bijxv.jlcli<byte>(new byte[BufferSize]);
        }
        // The read goes into the adapter's own buffer because there is no caller buffer yet;
        // Receive copies out of it later.
        this.pendingReceive = ((fnztm)this.channel).eizmr((ArraySegment<byte>)this.receiveBuffer);
        return this.WaitForPendingReceive(microSeconds);
    }

    /// <summary>
    /// This adapter cannot reconnect; both overloads always throw InvalidOperationException once
    /// the disposal check passes.
    /// </summary>
    public void Connect(EndPoint remoteEP)
    {
        this.EnsureNotDisposed();
        this.ThrowCannotReconnect();
    }

    public void Connect(string serverName, int serverPort)
    {
        this.EnsureNotDisposed();
        this.ThrowCannotReconnect();
    }

    /// <summary>
    /// Blocks until the channel's send task finishes or the timeout applies, then returns the byte
    /// count that task reports.
    /// </summary>
    public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags)
    {
        this.EnsureNotDisposed();
        ArraySegment<byte> segment = new ArraySegment<byte>(buffer, offset, count);
        Task<int> sending = this.ApplyTimeout(((ltoor)this.channel).ltgxy(segment));
        bakru.cxkkx((Task)sending);
        return sending.Result;
    }

    /// <summary>
    /// Order matters here: leftovers from a read-ahead must be drained before a direct read, or
    /// bytes would come back out of sequence.
    /// </summary>
    public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags)
    {
        this.EnsureNotDisposed();
        ArrayView<byte> target = ArrayViewArrayExtensions.Slice<byte>(buffer, offset, count);
        if (target.IsEmpty)
        {
            return 0;
        }
        if (this.endOfStream.fixqq)
        {
            return 0;
        }
        // Example: a read-ahead got 100 bytes and the caller asks for 40; 40 are copied, and the
        // other 60 stay at offset 40 for the next call.
        if (this.receiveBuffer.Offset != 0)
        {
            return this.CopyFromBuffer(target);
        }
        // With no read-ahead in flight, the channel reads straight into the caller's buffer and
        // the copy is skipped.
        if (this.pendingReceive == null)
        {
            Task<int> direct = this.ApplyTimeout(((fnztm)this.channel).eizmr((ArraySegment<byte>)target));
            bakru.cxkkx((Task)direct);
            return direct.Result;
        }
        // A read-ahead started by Poll is finished here, and pendingReceive is cleared so the next
        // Poll starts a new one.
        Task<int> pending = this.ApplyTimeout(this.pendingReceive);
        bakru.cxkkx((Task)pending);
        this.pendingReceive = null;
        int received = pending.Result;
        // A zero-byte read-ahead marks end of stream, so later Receive and Poll calls answer
        // without touching the channel.
        if (received == 0)
        {
            this.endOfStream.sifee();
        }
        // Trims the buffer to the bytes actually read, keeping offset 0, before copying out.
        this.receiveBuffer = this.receiveBuffer.Slice(0, received);
        return this.CopyFromBuffer(target);
    }

    /// <summary>
    /// A Receive shutdown is a no-op; Send or Both shuts down the channel's sending side and blocks
    /// until that finishes.
    /// </summary>
    public void Shutdown(SocketShutdown how)
    {
        this.EnsureNotDisposed();
        if (how == SocketShutdown.Receive)
        {
            return;
        }
        ((ltoor)this.channel).xcifa().Wait();
    }

    public void Close()
    {
        this.Dispose();
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            ((IDisposable)this.channel).Dispose();
        }
    }

    /// <summary>
    /// With a limit set, WaitAsync faults the returned task with TimeoutException after that many
    /// milliseconds, while the channel operation itself keeps running.
    /// </summary>
    private Task<int> ApplyTimeout(Task<int> task)
    {
        if (this.timeout == -1)
        {
            return task;
        }
        return task.WaitAsync(TimeSpan.FromMilliseconds((double)this.timeout));
    }

    private void EnsureNotDisposed()
    {
        if (this.disposed)
        {
            throw new ObjectDisposedException(typeof(ChannelSocketAdapter).FullName);
        }
    }

    private void ThrowCannotReconnect()
    {
        throw new InvalidOperationException(gp.he(86201));
    }

    /// <summary>
    /// Converts microseconds to whole milliseconds with Convert.ToInt32, which rounds to nearest:
    /// 1600 µs waits 2 ms and 400 µs waits 0. Zero or negative input never waits, so the call only
    /// reports whether the read has already finished.
    /// </summary>
    private bool WaitForPendingReceive(int microSeconds)
    {
        if (microSeconds > 0)
        {
            int milliseconds = Convert.ToInt32(microSeconds * 0.001);
            this.pendingReceive.Wait(milliseconds);
        }
        return this.pendingReceive.IsCompleted;
    }

    /// <summary>
    /// Copies as much as fits into the target. Leftovers are kept through Skip, which advances the
    /// offset. A fully drained buffer is rebuilt from the same backing array, so the 8192-byte
    /// storage is reused.
    /// </summary>
    private int CopyFromBuffer(ArrayView<byte> target)
    {
        int length = Math.Min(target.Length, this.receiveBuffer.Length);
        ArrayView<byte> source = this.receiveBuffer.Slice(0, length);
        source.CopyTo(target);
        this.receiveBuffer = ((length < this.receiveBuffer.Length) ? this.receiveBuffer.Skip(length) : huafr.nasmz(bijxv.jlcli<byte>(this.receiveBuffer.Array)));
        return length;
    }

    public const int InfiniteTimeout = -1;

    private const int BufferSize = 8192;

    private const string ReconnectErrorMessage = "ChannelToRebexSocketAdapter - could not reconnect socket.";

    private readonly eqafg channel;

    private readonly EndPoint localEndPoint;

    private readonly EndPoint remoteEndPoint;

    private bool disposed;

    /// <summary>
    /// Read-ahead started by Poll and not yet consumed by Receive; null when there is none.
    /// </summary>
    private Task<int> pendingReceive;

    /// <summary>
    /// Holds read-ahead data; its offset shows how much a caller has already taken.
    /// </summary>
    private ArrayView<byte> receiveBuffer;

    /// <summary>
    /// Sticky end-of-stream flag, set when a read-ahead returns 0 bytes.
    /// </summary>
    private readonly szxxp endOfStream;

    /// <summary>
    /// Milliseconds for ApplyTimeout, or -1 for none; the setter never stores 0.
    /// </summary>
    private int timeout;
}

/// <summary>
/// Channel over a Socket offering task-based, reusable-operation and blocking forms of receive and
/// send.
/// </summary>
internal class SocketChannel : yxlir, eqafg, ltoor, oivfz, IDisposable, IAsyncDisposable, fnztm, nbafo, sbjtz
{
    /// <summary>
    /// Both event-args objects are created once and reused, one per direction, so a receive and a
    /// send can run together while each direction has at most one operation in flight.
    /// </summary>
    public SocketChannel(Socket socket)
    {
        if (socket == null)
        {
            throw new ArgumentNullException(gp.he(27698));
        }
        this.socket = socket;
        this.guard = new jpfrc<SocketChannel>();
        this.receiveArgs = this.CreateEventArgs();
        this.sendArgs = this.CreateEventArgs();
        this.closed = false;
        this.pendingReceive = null;
        this.pendingSend = null;
        this.receiveOperation = new wnwft<int>();
        this.sendOperation = new wnwft<int>();
    }

    /// <summary>
    /// Each call makes a new completion source and records it in pendingReceive so disposal can
    /// cancel it; the task finishes from OnOperationCompleted, or directly when startup fails.
    /// </summary>
    public virtual Task<int> eizmr(ArraySegment<byte> buffer)
    {
        this.guard.sfylt();
        TaskCompletionSource<int> completion = new TaskCompletionSource<int>();
        this.pendingReceive = completion;
        this.StartOperation(completion, buffer, SocketChannel.ReceiveFunc, this.receiveArgs);
        return completion.Task;
    }

    public virtual Task<int> ltgxy(ArraySegment<byte> buffer)
    {
        this.guard.sfylt();
        this.guard.eyyia();
        TaskCompletionSource<int> completion = new TaskCompletionSource<int>();
        this.pendingSend = completion;
        this.StartOperation(this.pendingSend, buffer, SocketChannel.SendFunc, this.sendArgs);
        return completion.Task;
    }

    /// <summary>
    /// The send-side shutdown runs through the guard's smixx wrapper.
    /// </summary>
    public virtual Task xcifa()
    {
        this.guard.sfylt();
        return this.ShutdownSendAsync();
    }

    /// <summary>
    /// Blocks on the asynchronous disposal; DisposeCoreAsync catches every exception, so this wait
    /// does not rethrow them.
    /// </summary>
    public void Dispose()
    {
        this.DisposeAsync().AsTask().Wait();
    }

    public ValueTask DisposeAsync()
    {
        return this.DisposeCoreAsync();
    }

    /// <summary>
    /// Releases the socket, then the receive args, then the send args, each through lwknm.lgony,
    /// and only then cancels pending completions so that waiters stop blocking on a closed socket.
    /// </summary>
    protected virtual void DisposeCore(bool disposing)
    {
        if (!disposing)
        {
            return;
        }
        lwknm.lgony(new Action(this.DisposeSocket));
        lwknm.lgony(new Action(this.DisposeReceiveArgs));
        lwknm.lgony(new Action(this.DisposeSendArgs));
        this.CancelPendingOperations();
    }

    /// <summary>
    /// Winsock errors for connection reset (10054), connection aborted (10053) and not a socket
    /// (10038) mean the connection is already gone, so they count as success; other socket errors
    /// propagate.
    /// </summary>
    protected virtual Task ShutdownSendCore()
    {
        try
        {
            this.socket.Shutdown(SocketShutdown.Send);
        }
        catch (SocketException ex)
        {
            int errorCode = rbaxv.dwzzf(ex);
            if (errorCode != 10054 && errorCode != 10053 && errorCode != 10038)
            {
                throw;
            }
        }
        return rlpyr.ehaej;
    }

    /// <summary>
    /// UserToken starts null, and OnOperationCompleted returns early for a null token.
    /// </summary>
    private SocketAsyncEventArgs CreateEventArgs()
    {
        SocketAsyncEventArgs args = new SocketAsyncEventArgs
        {
            UserToken = null
        };
        args.Completed += SocketChannel.OnOperationCompleted;
        return args;
    }

    /// <summary>
    /// A null socket or args means disposal has run, and the operation ends as canceled instead of
    /// faulting.
    /// </summary>
    private void StartOperation(TaskCompletionSource<int> completion, ArraySegment<byte> buffer, Func<Socket, SocketAsyncEventArgs, bool> start, SocketAsyncEventArgs args)
    {
        bool canceled = false;
        Exception error = null;
        try
        {
            Socket current = this.socket;
            if (current == null || args == null)
            {
                canceled = true;
                return;
            }
            // The token must be set before the operation starts, because the Completed callback
            // may run on another thread before start returns.
            args.SetBuffer(buffer.Array, buffer.Offset, buffer.Count);
            args.UserToken = completion;
            // A false return means the socket finished synchronously and will not raise Completed,
            // so the handler runs here on the calling thread.
            if (!start(current, args))
            {
                SocketChannel.OnOperationCompleted(args, args);
            }
        }
        catch (ObjectDisposedException)
        {
            canceled = true;
        }
        catch (Exception ex)
        {
            error = ex;
        }
        finally
        {
            // Only failures are settled here; successful starts are completed by
            // OnOperationCompleted, and the Try methods make a second settle harmless.
            try
            {
                if (canceled)
                {
                    completion.TrySetCanceled();
                }
                else if (error != null)
                {
                    completion.TrySetException(error);
                }
            }
            catch (Exception inner)
            {
                completion.TrySetException(inner);
            }
        }
    }

    /// <summary>
    /// Same flow as StartOperation, but it settles the channel's reused operation object instead of
    /// a new completion source.
    /// </summary>
    private void StartValueOperation(wnwft<int> operation, ArraySegment<byte> buffer, Func<Socket, SocketAsyncEventArgs, bool> start, SocketAsyncEventArgs args)
    {
        bool canceled = false;
        Exception error = null;
        try
        {
            Socket current = this.socket;
            if (current == null || args == null)
            {
                canceled = true;
                return;
            }
            args.SetBuffer(buffer.Array, buffer.Offset, buffer.Count);
            args.UserToken = operation;
            if (!start(current, args))
            {
                SocketChannel.OnOperationCompleted(args, args);
            }
        }
        catch (ObjectDisposedException)
        {
            canceled = true;
        }
        catch (Exception ex)
        {
            error = ex;
        }
        finally
        {
            try
            {
                if (canceled)
                {
                    operation.snqqz();
                }
                else if (error != null)
                {
                    operation.cfdzj(error);
                }
            }
            catch (Exception inner)
            {
                operation.cfdzj(inner);
            }
        }
    }

    /// <summary>
    /// Dispatches on the token type: a TaskCompletionSource from eizmr or ltgxy, otherwise the
    /// reused operation object from llndg or ckmcz. A null token means the operation was already
    /// completed.
    /// </summary>
    private static void OnOperationCompleted(object sender, SocketAsyncEventArgs args)
    {
        object token = args.UserToken;
        if (token == null)
        {
            return;
        }
        TaskCompletionSource<int> completion = token as TaskCompletionSource<int>;
        if (completion != null)
        {
            SocketChannel.CompleteTask(completion, args);
            return;
        }
        SocketChannel.CompleteValueOperation(token as wnwft<int>, args);
    }

    /// <summary>
    /// A non-success SocketError becomes a SocketException carrying its code; otherwise the result
    /// is BytesTransferred, where 0 on a receive means the peer closed.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void CompleteTask(TaskCompletionSource<int> completion, SocketAsyncEventArgs args)
    {
        Exception error = null;
        int? transferred = null;
        bool canceled = false;
        try
        {
            if (args.SocketError != SocketError.Success)
            {
                error = new SocketException((int)args.SocketError);
            }
            else
            {
                transferred = args.BytesTransferred;
            }
        }
        catch (ObjectDisposedException)
        {
            canceled = true;
        }
        catch (Exception ex)
        {
            error = ex;
        }
        finally
        {
            try
            {
                // Clearing the token before settling means a repeated callback on these args finds
                // null and returns early.
                args.UserToken = null;
                if (canceled)
                {
                    completion.TrySetCanceled();
                }
                else if (error != null)
                {
                    completion.TrySetException(error);
                }
                else
                {
                    completion.TrySetResult(transferred.Value);
                }
            }
            catch (ObjectDisposedException inner)
            {
                completion.TrySetException(inner);
            }
            catch (Exception inner2)
            {
                completion.TrySetException(inner2);
            }
        }
    }

    /// <summary>
    /// Mirrors CompleteTask, reporting through the reused operation object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void CompleteValueOperation(wnwft<int> operation, SocketAsyncEventArgs args)
    {
        Exception error = null;
        int? transferred = null;
        bool canceled = false;
        try
        {
            if (args.SocketError != SocketError.Success)
            {
                error = new SocketException((int)args.SocketError);
            }
            else
            {
                transferred = args.BytesTransferred;
            }
        }
        catch (ObjectDisposedException)
        {
            canceled = true;
        }
        catch (Exception ex)
        {
            error = ex;
        }
        finally
        {
            try
            {
                args.UserToken = null;
                if (canceled)
                {
                    operation.snqqz();
                }
                else if (error != null)
                {
                    operation.cfdzj(error);
                }
                else
                {
                    operation.dwwlv(transferred.Value);
                }
            }
            catch (ObjectDisposedException inner)
            {
                operation.cfdzj(inner);
            }
            catch (Exception inner2)
            {
                operation.cfdzj(inner2);
            }
        }
    }

    /// <summary>
    /// The first call disposes resources and sets closed; later calls only cancel pending
    /// operations again.
    /// </summary>
    private void CloseCore()
    {
        if (this.closed)
        {
            this.CancelPendingOperations();
            return;
        }
        this.DisposeCore(true);
        this.closed = true;
    }

    private Task ShutdownSendAsync()
    {
        return this.guard.smixx(new Func<Task>(this.ShutdownSendCore));
    }

    /// <summary>
    /// Send shutdown runs before close so the peer sees an orderly end; a failed shutdown still
    /// closes. All exceptions are swallowed so that disposal never throws.
    /// </summary>
    private async ValueTask DisposeCoreAsync()
    {
        try
        {
            try
            {
                await lwknm.uksce(new Func<Task>(this.ShutdownSendAsync)).ConfigureAwait(false);
            }
            catch (Exception)
            {
            }
            await lwknm.uksce(new Func<Task>(this.CloseAsync)).ConfigureAwait(false);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Cancels the last tracked completion sources and both reused operations; TrySetCanceled
    /// leaves already-finished tasks unchanged.
    /// </summary>
    private void CancelPendingOperations()
    {
        TaskCompletionSource<int> receive = this.pendingReceive;
        if (receive != null)
        {
            receive.TrySetCanceled();
        }
        TaskCompletionSource<int> send = this.pendingSend;
        if (send != null)
        {
            send.TrySetCanceled();
        }
        wnwft<int> receiveValue = this.receiveOperation;
        if (receiveValue != null)
        {
            receiveValue.snqqz();
        }
        wnwft<int> sendValue = this.sendOperation;
        if (sendValue != null)
        {
            sendValue.snqqz();
        }
    }

    public override string ToString()
    {
        this.guard.sfylt();
        return roihn.ihwnc(gp.he(86243), this.guard);
    }

    private static bool StartReceive(Socket socket, SocketAsyncEventArgs args)
    {
        return socket.ReceiveAsync(args);
    }

    private static bool StartSend(Socket socket, SocketAsyncEventArgs args)
    {
        return socket.SendAsync(args);
    }

    krgyz<lhgvg> nbafo.dlcqj
    {
        get
        {
            return krgyz<lhgvg>.snfsr;
        }
    }

    krgyz<Socket> nbafo.teunl
    {
        get
        {
            return (krgyz<Socket>)this.socket;
        }
    }

    /// <summary>
    /// Resets and restarts the same receive operation object and returns it on every call, so its
    /// result must be read before the next receive.
    /// </summary>
    wnwft<int> yxlir.llndg(ArraySegment<byte> buffer)
    {
        this.guard.sfylt();
        this.receiveOperation.thrrd();
        this.StartValueOperation(this.receiveOperation, buffer, SocketChannel.ReceiveFunc, this.receiveArgs);
        return this.receiveOperation;
    }

    /// <summary>
    /// Same reuse rule as llndg, applied to the send operation object.
    /// </summary>
    wnwft<int> yxlir.ckmcz(ArraySegment<byte> buffer)
    {
        this.guard.sfylt();
        this.sendOperation.thrrd();
        this.StartValueOperation(this.sendOperation, buffer, SocketChannel.SendFunc, this.sendArgs);
        return this.sendOperation;
    }

    /// <summary>
    /// Getting returns the receive timeout, while setting applies one millisecond value to both the
    /// receive and send timeouts.
    /// </summary>
    int sbjtz.Timeout
    {
        get
        {
            return this.socket.ReceiveTimeout;
        }
        set
        {
            this.socket.ReceiveTimeout = (this.socket.SendTimeout = value);
        }
    }

    /// <summary>
    /// Delegates to Socket.Poll for read readiness, where a negative microSeconds waits
    /// indefinitely.
    /// </summary>
    bool sbjtz.aekqz(int microSeconds)
    {
        return this.socket.Poll(microSeconds, SelectMode.SelectRead);
    }

    /// <summary>
    /// A disposed socket reads as 0 bytes, the same signal as end of stream, rather than throwing.
    /// </summary>
    int sbjtz.mojie(byte[] buffer, int offset, int count)
    {
        this.guard.sfylt();
        try
        {
            return this.socket.Receive(buffer, offset, count, SocketFlags.None);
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

    int sbjtz.azotx(byte[] buffer, int offset, int count)
    {
        this.guard.sfylt();
        this.guard.eyyia();
        try
        {
            return this.socket.Send(buffer, offset, count, SocketFlags.None);
        }
        catch (Exception)
        {
            throw;
        }
    }

    void sbjtz.Close()
    {
        this.Dispose();
    }

    private readonly jpfrc<SocketChannel> guard;

    private bool closed;

    private Socket socket;

    private SocketAsyncEventArgs receiveArgs;

    private SocketAsyncEventArgs sendArgs;

    private TaskCompletionSource<int> pendingReceive;

    private TaskCompletionSource<int> pendingSend;

    private readonly wnwft<int> receiveOperation;

    private readonly wnwft<int> sendOperation;

    private static readonly Func<Socket, SocketAsyncEventArgs, bool> ReceiveFunc = new Func<Socket, SocketAsyncEventArgs, bool>(SocketChannel.StartReceive);

    private static readonly Func<Socket, SocketAsyncEventArgs, bool> SendFunc = new Func<Socket, SocketAsyncEventArgs, bool>(SocketChannel.StartSend);

    /// <summary>
    /// Nulling the socket after disposing it makes StartOperation and StartValueOperation cancel
    /// later operations instead of touching a disposed socket.
    /// </summary>
    private void DisposeSocket()
    {
        ((IDisposable)this.socket).Dispose();
        this.socket = null;
    }

    /// <summary>
    /// Likewise, a null args field makes later starts in this direction cancel.
    /// </summary>
    private void DisposeReceiveArgs()
    {
        this.receiveArgs.Dispose();
        this.receiveArgs = null;
    }

    private void DisposeSendArgs()
    {
        this.sendArgs.Dispose();
        this.sendArgs = null;
    }

    private Task CloseAsync()
    {
        return this.guard.wygqq(new Func<Task>(this.CloseSync));
    }

    private Task CloseSync()
    {
        this.CloseCore();
        return rlpyr.ehaej;
    }
}
