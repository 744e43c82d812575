/*
 * Declares the contracts behind the SSH side: agent connections, channel streams and their
 * bookkeeping, tunnels and the factory that creates and authorizes them, pending-operation
 * tracking, and the server session, user session and host key abstractions. A session factory
 * builds handlers, settings and user sessions from an IServerSession. A user session authenticates
 * by several methods and hands out the tunnel factory, and channels expose their tunnel through
 * IChannelInfo. An operation tracker binds a pending operation to an id, name, log context and
 * completion callback.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Security.Authentication;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using OperationOutcome = global::pndmn.OperationOutcome;

namespace Rebex.Net.Internal
{
	internal interface IAgentConnection : IDisposable
	{
		/// <summary>
		/// Connect takes an explicit agent type and timeout. Send and Receive work on a Slice of
		/// bytes rather than on array, offset and count arguments.
		/// </summary>
		void Connect(Rebex.Net.SshAuthenticationAgentType agentType, int timeout);
		void Close();
		int Send(Slice<byte> buffer);
		int Receive(Slice<byte> buffer);
	}

	internal interface IChannelStream
	{
		bool IsEof { get; }
		int ChannelId { get; }
		Task<int> ReadAsync(byte[] buffer, int offset, int count);
		/// <summary>
		/// Overloads with a dataType argument address a particular data type on the channel. Reads
		/// return Task&lt;int&gt;, while writes return ValueTask&lt;int&gt; and may take a
		/// cancellation token.
		/// </summary>
		Task<int> ReadAsync(int dataType, byte[] buffer, int offset, int count);
		ValueTask<int> WriteAsync(int dataType, Slice<byte> buffer);
		ValueTask<int> WriteAsync(int dataType, Slice<byte> buffer, CancellationToken cancellationToken);
		ValueTask<int> WriteAsync(Slice<byte> buffer);
		ValueTask<int> WriteAsync(Slice<byte> buffer, CancellationToken cancellationToken);
		Task FlushAsync();
		/// <summary>
		/// The exit status is nullable, so a channel can be closed with or without reporting one.
		/// Sending EOF is a separate call from closing.
		/// </summary>
		Task CloseAsync(int? exitStatus);
		Task SendEofAsync();
		string Name { get; }
	}

	internal interface IChannelInfo : IChannelStream
	{
		string ChannelType { get; }
		DateTime OpenedAt { get; }
		long BytesReceived { get; }
		long BytesSent { get; }
		ITunnel Tunnel { get; }
	}

	/// <summary>
	/// A tunnel has a host, port and buffer size, is joined to a channel by ConnectAsync with an
	/// originator string, and is driven by RunAsync. InboundCompletion and OutboundCompletion let
	/// callers await each direction separately.
	/// </summary>
	internal interface ITunnel : IAsyncDisposable
	{
		string Host { get; }
		int Port { get; }
		void Initialize(string host, int port, int timeout);
		int BufferSize { get; }
		Type HandlerType { get; }
		Task InboundCompletion { get; }
		Task OutboundCompletion { get; }
		Task ConnectAsync(IChannelStream channel, string originator);
		Task RunAsync();
		ValueTask SendAsync(Slice<byte> data);
		Task ShutdownAsync();
		Task CloseAsync();
	}

	internal interface ITunnelFactory
	{
		/// <summary>
		/// GetSyncRoot hands out an object for callers to lock on around binding, listening and
		/// unbinding.
		/// </summary>
		object GetSyncRoot();
		/// <summary>
		/// CreateTunnel reports refusal through the out error string. OpenAsync instead returns an
		/// Either that holds either an SSH open result or a tunnel, never both.
		/// </summary>
		ITunnel CreateTunnel(string channelType, string requestData, out string error);
		bool IsAllowed(string host, int port);
		bool TryGetBoundPort(System.Net.Sockets.Socket socket, out int port);
		void Unbind(EndPoint endPoint, int port);
		PortListener Listen(System.Net.Sockets.Socket socket, int backlog);
		Task<Either<Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT, ITunnel>> OpenAsync(string host, int port);
	}

	/// <summary>
	/// Errors is a collection next to the single Optional Error, so AddError can record more than
	/// one failure. Complete takes an Either of exception or int result, carrying the error path
	/// and the result path in one call.
	/// </summary>
	internal interface IPendingOperation
	{
		Task<int> Completion { get; }
		Slice<byte> Buffer { get; }
		long Position { get; }
		CancellationToken CancellationToken { get; }
		bool IsCompleted { get; }
		int Offset { get; }
		int Count { get; }
		OperationKind Kind { get; }
		TimeSpan Timeout { get; }
		IEnumerable<Exception> Errors { get; }
		Optional<Exception> Error { get; }
		void Complete(Either<Exception, int> result);
		void SetError(Exception error);
		void SetResult(int result);
		void Cancel();
		void AddError(Exception error);
		bool TryStart();
		int Advance(int count);
		int GetRemaining();
		void Reset();
	}

	internal interface IOperationTracker
	{
		int Id { get; }
		string Name { get; }
		LogContext Log { get; }
		IPendingOperation Operation { get; }
		bool IsActive { get; }
		void End();
		/// <summary>
		/// Begin receives all tracking state at once: id, name, operation, active flag, log
		/// context, log level, and a continuation that is given the OperationOutcome. End is its
		/// counterpart.
		/// </summary>
		void Begin(int id, string name, IPendingOperation operation, bool isActive, LogContext log, int level, Continuation<OperationOutcome> callback);
		int Enter();
		int Leave();
	}

	internal interface ISessionFactory
	{
		Task<SessionHandler> CreateHandlerAsync(IServerSession session, bool secure);
		ServerSettings GetSettings();
		IUserSession CreateUserSession(IServerSession session, EndPoint remoteEndPoint, string userName, string service);
	}

	/// <summary>
	/// State, StartTime and LastActivity let monitoring code read session status. Errors surface
	/// both through the ErrorOccurred event and through LastError.
	/// </summary>
	internal interface IServerSession : IAsyncDisposable
	{
		int Id { get; }
		object Tag { get; set; }
		object SyncRoot { get; }
		EndPoint RemoteEndPoint { get; }
		string Name { get; }
		EndPoint LocalEndPoint { get; }
		Rebex.ILogWriter LogWriter { get; set; }
		IChannelInfo[] GetChannels();
		Task CloseAsync();
		Task DisconnectAsync();
		event EventHandler<ValueEventArgs<Exception>> ErrorOccurred;
		SessionState State { get; }
		DateTime StartTime { get; }
		DateTime LastActivity { get; }
		Task Completion { get; }
		Exception LastError { get; }
	}

	internal interface IUserSession
	{
		Task InitializeAsync();
		bool IsAuthenticated();
		Task<bool> IsPublicKeyAcceptedAsync(Rebex.Net.SshPublicKey key, string algorithm);
		ITunnelFactory GetTunnelFactory();
		Task<AuthenticationOutcome> AuthenticateWithPublicKeyAsync(Rebex.Net.SshPublicKey key, byte[] data, byte[] signature, string algorithm);
		Task<AuthenticationOutcome> AuthenticateAsync(string userName);
		/// <summary>
		/// The token is a native-sized integer (nint), so its width follows the process: 32 bits in
		/// a 32-bit process and 64 bits in a 64-bit one.
		/// </summary>
		Task<AuthenticationOutcome> AuthenticateWithTokenAsync(nint token);
		KeyboardInteractiveSession StartKeyboardInteractive();
		/// <summary>
		/// Takes the mechanisms offered by the peer. It returns the authentication object and gives
		/// back the chosen mechanism through the out parameter.
		/// </summary>
		SspiAuthentication CreateGssapiAuthentication(IEnumerable<ObjectIdentifier> mechanisms, out ObjectIdentifier selectedMechanism);
		Task<bool> ValidatePasswordAsync(string userName, string password);
		IEnumerable<string> GetAuthenticationMethods();
	}

	internal interface IHostKey
	{
		byte[] Sign(byte[] data, string algorithm, bool prefixAlgorithm);
		byte[] GetPublicKey();
		Rebex.Net.SshHostKeyAlgorithm Algorithm { get; }
		string KeyAlgorithmId { get; }
		int KeySize { get; }
		Certificate Certificate { get; }
		Rebex.Net.SshFingerprint Fingerprint { get; }
		byte[] GetPublicKey(string algorithm);
		bool IsCertificate { get; }
	}

	internal interface IConfirmationProvider
	{
		/// <summary>
		/// The returned prompt answers with a nullable bool, so it has three outcomes: true, false
		/// and null. The properties dictionary is handed back through the out parameter when the
		/// prompt is created.
		/// </summary>
		Func<string, Task<bool?>> CreatePrompt(out IDictionary<string, object> properties);
	}
}
