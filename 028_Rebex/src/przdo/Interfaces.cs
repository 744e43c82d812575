/*
 * Contracts through which command execution, sessions, channels, tunnels, authentication and
 * account lookup reach one another; only members are declared. A command runs against an
 * ICommandContext, which exposes its IServerContext and IDataChannel. The server context starts a
 * command from that context plus an ICommandOutput and returns an IProcessHandle, which
 * IProcessFactory can also create. An IAuthenticationProvider creates an IUserAuthentication per
 * session, which yields an ITunnelProvider, and ITunnel.Attach binds a tunnel to an IDataChannel.
 * Top-level interfaces without an access modifier are internal; only IDataChannel and ITunnel are
 * public.
 */
using System.Runtime;
using System.Text;
using System.Collections.Generic;
using System.IO;

namespace przdo
{
	interface ICommandContext
	{
		string UserName { get; }

		System.Collections.Generic.Dictionary<string, string> Environment { get; }

		bool HasTerminal { get; }

		olqpt Terminal { get; }

		int RunProcess(IProcessHandle process);

		bool IsCommandAllowed(string command);

		System.IO.Stream GetInputStream();

		System.IO.Stream GetOutputStream();

		System.IO.Stream GetErrorStream();

		IServerContext Server { get; }

		string CurrentDirectory { get; set; }

		IDataChannel Channel { get; }

		udyuf User { get; }
	}

	interface IServerContext
	{
		bool IsShellEnabled { get; }

		jvmqm LogLevel { get; }

		udyuf GetDefaultUser();

		string GetServerName();

		object SyncRoot { get; }

		string ServerVersion { get; }

		/// <summary>
		/// The result comes back as a bool plus two out values, an exit code and a process handle,
		/// so one call yields both.
		/// </summary>
		bool TryStartCommand(ICommandContext context, ICommandOutput output, string command, zjhir options, out int exitCode, out IProcessHandle process);

		System.Text.Encoding GetEncoding();

		void ReportChannelError(IDataChannel channel, System.Exception error);

		void Log(jvmqm level, string format, params object[] args);

		/// <summary>
		/// The setting is looked up by its ServerSetting key, numbered 1 to 7, with a fallback of
		/// the caller's type T. Each call therefore fixes both the key and the expected value type.
		/// </summary>
		T GetSetting<T>(ServerSetting setting, T defaultValue);

		int MaxPacketSize { get; }

		int WindowSize { get; }

		int ReadTimeout { get; }

		int WriteTimeout { get; }

		int MaxChannels { get; }

		int MaxCommandLength { get; }
	}

	interface ICommandOutput
	{
		void Write(string format, params object[] args);
		void WriteError(string format, params object[] args);
		void WriteObject(object value);
		void WriteErrorObject(object value);
		void Flush();
	}

	interface IServerSession : System.IDisposable
	{
		lppqo Options { get; set; }

		ISessionChannel[] GetChannels();

		void Start();

		void Close();

		event System.EventHandler<hfkqo<System.Exception>> ErrorOccurred;

		/// <summary>
		/// A session reports a single mode, because TimestampHandling is a sequential enum rather
		/// than a Flags enum.
		/// </summary>
		TimestampHandling TimestampHandling { get; }

		System.DateTime ConnectedAt { get; }

		System.DateTime LastActivity { get; }

		int Id { get; }

		object Tag { get; set; }

		object SyncRoot { get; }

		System.Net.EndPoint LocalEndPoint { get; }

		string DisplayName { get; }

		System.Net.EndPoint RemoteEndPoint { get; }
	}

	interface IProcessHandle
	{
		int ExitCode { get; }

		bool HasExited { get; }

		void Abort();

		bool WaitForExit(int millisecondsTimeout);

		void Start();

		void CloseInput();

		event System.EventHandler Exited;
	}

	interface IProcessFactory
	{
		IProcessHandle CreateProcess(ICommandContext context, string command, zjhir options);
	}

	/// <summary>
	/// This interface must stay public because the public ITunnel uses it in Attach, and C# rejects
	/// a public member signature that names a less accessible type.
	/// </summary>
	public interface IDataChannel
	{
		bool IsClosed { get; }

		int Id { get; }

		int Read(byte[] buffer, int offset, int count);

		int Write(int dataType, byte[] buffer, int offset, int count);

		void SendEof();

		/// <summary>
		/// The nullable exit status lets a channel be closed with or without a status value.
		/// </summary>
		void Close(int? exitStatus);

		void Abort();

		string DisplayName { get; }
	}

	/// <summary>
	/// ISessionChannel inherits every IDataChannel member, so a session channel can be passed
	/// wherever a data channel is expected, such as ITunnel.Attach.
	/// </summary>
	interface ISessionChannel : IDataChannel
	{
		string ChannelType { get; }

		System.DateTime OpenedAt { get; }

		long BytesReceived { get; }

		long BytesSent { get; }

		ITunnel Tunnel { get; }
	}

	interface IUserAuthentication
	{
		bool IsAuthenticated();

		bool IsKeyAcceptable(xgavb key);

		ITunnelProvider GetTunnelProvider();

		vtutu AuthenticateWithPassword(string password);

		/// <summary>
		/// The token is a native-sized integer (nint), so its width follows the process: 32 or 64
		/// bits.
		/// </summary>
		vtutu AuthenticateWithToken(nint token);

		IKeyboardInteractiveExchange StartKeyboardInteractive();

		bool ChangePassword(string oldPassword, string newPassword);

		System.Collections.Generic.IList<string> GetAuthenticationMethods();

		mvfmm SelectOption(System.Collections.Generic.IEnumerable<dyuiq> candidates, out dyuiq selected);

		vtutu AuthenticateWithKey(xgavb key, byte[] data, byte[] signature, string algorithm);
	}

	interface ITunnelProvider
	{

		object GetState();

		ITunnel OpenTunnel(string path, string originator, out string error);

		bool IsForwardingAllowed(string host, int port);

		bool TryGetPort(System.Net.Sockets.Socket socket, out int port);

		viupi CreateListener(System.Net.Sockets.Socket socket, int port);

		bool StartForwarding(string address, int port, System.Action<ITunnel> onAccept);
	}

	public interface ITunnel
	{
		string Host { get; }

		int Port { get; }

		void Connect(string host, int port, int timeout);

		void Attach(IDataChannel channel, string originator);

		void Start();

		void Write(byte[] buffer, int offset, int count);

		void Shutdown();

		void Close();
	}

	interface IAuthenticationProvider
	{
		IAccountStore GetAccountStore();

		bool IsEnabled { get; }

		IUserAuthentication CreateAuthentication(IServerSession session, System.Net.EndPoint remoteEndPoint, string userName, string service);
	}

	interface IAccountStore
	{
		string[] GetUserGroups(string userName);

		kudfu GetUser(string userName);

		/// <summary>
		/// This is a try-pattern lookup: the bool result says whether the out user was set.
		/// </summary>
		bool TryGetUserById(int id, out qqbse user);

		int[] GetUserIds();

		string[] GetUserNames();

		IPasswordHasher GetPasswordHasher(string userName);

		string[] GetGroupNames();

		vohik GetHomeDirectory(string userName, bool create);

		string[] GetGroupMembers(string groupName);

		gzrcv GetGroup(string groupName);

		string[] GetShells();

		/// <summary>
		/// The return type is a nullable int, so an unknown user name can be answered with null
		/// instead of a sentinel number.
		/// </summary>
		int? GetUserId(string userName);

		string[] GetRoles();
	}

	interface ICipherState
	{
		bool IsInitialized { get; }
		bool IsEnabled { get; }

		void Initialize(CipherDirection direction);
	}

	interface IKeyboardInteractiveExchange
	{
		void GetPrompts(out string name, out string instruction, out string[] prompts, out bool[] echo);

		vtutu GetResult();

		bool SetResponses(string[] responses);

		void Cancel();
	}

	interface IKeySource
	{
		string GetFingerprint();

		ppnnr GetKey();

		string Name { get; }
	}

	interface IPasswordHasher
	{
		byte[] GetSalt();

		/// <summary>
		/// The password is taken as bytes, so a caller holding a string must pick an encoding
		/// before hashing.
		/// </summary>
		byte[] ComputeHash(byte[] password);
	}
}
