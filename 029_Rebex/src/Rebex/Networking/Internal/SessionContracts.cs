/*
 * Declares the shared vocabulary for server sessions, channels, background services and pending
 * I/O: numeric state and option enums, callback delegates, and the interfaces that session,
 * channel and socket code implement. No behaviour lives here. The interfaces fix which calls an
 * implementer must support, such as the several write overloads of a channel or the two wait
 * overloads of a waitable object. Optional values such as sockets and errors are typed as Maybe.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net;

namespace Rebex.Networking.Internal;

/// <summary>
/// Every member has an explicit value, so the numbers stay fixed if members are reordered;
/// default(SessionState) and an uninitialised field both read as Created.
/// </summary>
internal enum SessionState : int
{
    Created = 0,
    Connecting = 1,
    Active = 2,
    Closing = 3,
    Closed = 4,
    Failed = 5,
}

internal enum Direction : int
{
    Inbound = 0,
    Outbound = 1,
}

internal enum WaitTarget : int
{
    Any = 0,
    Read = 1,
    Write = 2,
}

internal enum ServiceState : int
{
    Created = 0,
    Starting = 1,
    Running = 2,
    Stopping = 3,
    Stopped = 4,
    Faulted = 5,
    Disposed = 6,
}

/// <summary>
/// No member is zero, so default(ProtocolStep) or an uninitialised field holds 0, which matches
/// none of Step1 to Step15.
/// </summary>
internal enum ProtocolStep : int
{
    Step1 = 1,
    Step2 = 2,
    Step3 = 3,
    Step4 = 4,
    Step5 = 5,
    Step6 = 6,
    Step7 = 7,
    Step8 = 8,
    Step9 = 9,
    Step10 = 10,
    Step11 = 11,
    Step12 = 12,
    Step13 = 13,
    Step14 = 14,
    Step15 = 15,
}

internal enum CloseReason : int
{
    None = 0,
    Normal = 1,
    Timeout = 2,
    Error = 4,
    Aborted = 5,
    Disposed = 6,
}

internal enum ChannelState : int
{
    None = 0,
    Opening = 1,
    Open = 2,
    EofSent = 3,
    EofReceived = 4,
    Closing = 5,
    Closed = 6,
}

internal enum BufferMode : int
{
    Default = 0,
    Buffered = 1,
    Unbuffered = 2,
}

internal enum OperationState : int
{
    Pending = 0,
    Running = 1,
    Completed = 2,
    Failed = 3,
}

internal enum ShutdownMode : int
{
    None = 0,
    Graceful = 1,
    Immediate = 2,
}

/// <summary>
/// The members are distinct powers of two, so they can be combined with bitwise OR; for example,
/// ReuseAddress | DualMode is 3.
/// </summary>
internal enum ListenerOptions : int
{
    None = 0,
    ReuseAddress = 1,
    DualMode = 2,
    ExclusiveAddress = 4,
}

internal enum TimeoutKind : int
{
    None = 0,
    Idle = 2,
    Total = 4,
}

internal interface ISocketSource
{
    Maybe<ISocket> Socket { get; }
    Maybe<System.Net.Sockets.Socket> RawSocket { get; }
}

internal interface IServerSession : IAsyncCloseable
{
    int Id { get; }
    object Tag { get; set; }
    object Owner { get; }
    EndPoint LocalEndPoint { get; }
    string Name { get; }
    EndPoint RemoteEndPoint { get; }
    ILogWriter LogWriter { get; set; }
    IServerChannel[] GetChannels();
    Task StartAsync();
    Task CloseAsync();
    event EventHandler<ValueEventArgs<Exception>> ErrorOccurred;
    SessionState State { get; }
    DateTime CreatedAt { get; }
    DateTime LastActivityAt { get; }
    Task Completion { get; }
    Exception Fault { get; }
}

internal interface IChannel
{
    bool IsOpen { get; }
    int Id { get; }
    /// <summary>
    /// Reading takes only an array, an offset and a count. Writing also accepts
    /// MemorySlice&lt;byte&gt;, with or without a CancellationToken. An implementer must supply
    /// every overload, since none has a default body here.
    /// </summary>
    Task<int> ReadAsync(byte[] buffer, int offset, int count);
    Task<int> WriteExtendedAsync(int dataType, byte[] buffer, int offset, int count);
    Task<int> WriteExtendedAsync(int dataType, MemorySlice<byte> data);
    Task<int> WriteExtendedAsync(int dataType, MemorySlice<byte> data, CancellationToken cancellationToken);
    Task<int> WriteAsync(MemorySlice<byte> data);
    Task<int> WriteAsync(MemorySlice<byte> data, CancellationToken cancellationToken);
    Task SendEofAsync();
    /// <summary>
    /// exitCode is nullable, so a close without an exit code passes null.
    /// </summary>
    Task CloseAsync(int? exitCode);
    Task AbortAsync();
    string Name { get; }
}

internal interface IServerChannel : IChannel
{
    string ChannelType { get; }
    DateTime OpenedAt { get; }
    long BytesReceived { get; }
    long BytesSent { get; }
    ChannelHandle Channel { get; }
}

/// <summary>
/// The factory returns the connection synchronously even though it receives a CancellationToken,
/// unlike ConnectHandler, which returns a Task.
/// </summary>
internal delegate OutboundConnection OutboundConnectionFactory(EndPoint remoteEndPoint, CancellationToken ct);

/// <summary>
/// Shaped like Func&lt;TIn, TOut&gt; but a distinct delegate type, so a Func instance has to be
/// wrapped, for example via its Invoke method, before it can be used where a Mapper is expected.
/// </summary>
internal delegate TOut Mapper<TIn, TOut>(TIn value);

internal interface ISocketOwner
{
    bool CheckConnected();
    ISocket Socket { get; }
}

internal delegate Task<ConnectResult> ConnectHandler(EndPoint targetEndPoint);

internal interface IReceiveBuffer
{
    SequenceSlice<byte> ReadAvailable();
    bool IsCompleted { get; }
    long TotalLength { get; }
    bool HasData { get; }
}

internal interface IBackgroundService
{
    ServiceState State { get; }
    string Name { get; }
    Task StartAsync(CancellationToken cancellationToken);
    Task StopAsync();
    ILogWriter LogWriter { get; set; }
}

internal delegate bool SessionErrorHandler(SessionLogger log, int sessionObjectId, Exception error);

internal interface ISocketHandler
{
    void OnAccepted(System.Net.Sockets.Socket socket);
    Task ProcessAsync(System.Net.Sockets.Socket socket);
    void Log(LogLevel level, string message, Exception error);
}

/// <summary>
/// Inherits four interfaces, so an implementer must also satisfy IStatefulObject, ISessionObject,
/// IDisposable and IAsyncCloseable. The second WaitAsync overload adds a TimeSpan limit to the same
/// wait.
/// </summary>
internal interface IWaitable : IStatefulObject, ISessionObject, IDisposable, IAsyncCloseable
{
    Task<int> WaitAsync(WaitTarget target);
    Task<int> WaitAsync(WaitTarget target, TimeSpan timeout);
}

internal interface IPendingOperation
{
    Task<int> Task { get; }
    MemorySlice<byte> Buffer { get; }
    long Position { get; }
    CancellationToken CancellationToken { get; }
    bool IsCompleted { get; }
    int Offset { get; }
    int Count { get; }
    OperationState State { get; }
    TimeSpan Timeout { get; }
    IEnumerable<Exception> Errors { get; }
    Maybe<Exception> Error { get; }
    /// <summary>
    /// Complete has two overloads: one takes only an int result, and the other takes a Pair that
    /// carries an Exception together with an int.
    /// </summary>
    void Complete(Pair<Exception, int> outcome);
    void AddError(Exception error);
    void Complete(int result);
    void Cancel();
    void Fail(Exception error);
    bool TryStart();
    int Advance(int count);
    int GetRemaining();
    void Reset();
}

internal interface IRequestHandler
{
    void Handle(ChannelRequest request);
}

internal interface IMessageSink
{
    /// <summary>
    /// PostAsync accepts any object, so any checking of the message type is left to the
    /// implementer.
    /// </summary>
    Task PostAsync(object message);
    Task CompleteAsync();
}
