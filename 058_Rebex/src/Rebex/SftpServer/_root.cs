/*
 * Declares shared contracts for the SFTP server. These are delegates and interfaces for service
 * control, pipe connections, the user, ban, state, history and configuration stores, prompting,
 * notification and authentication. Enums cover child process, ban, install and restart states,
 * access rights, log targets, output modes and an exit code. Everything here is a declaration with
 * no behaviour of its own.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO.Pipes;
using System.Threading.Tasks;
using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.Service;
using Rebex.SftpServer.Users;
using Serilog;

// ReSharper disable once CheckNamespace
namespace Rebex.SftpServer;
using ILogger = Serilog.ILogger;

public delegate IServiceController ServiceControllerFactory( string serviceName );

public delegate bool PasswordValidator( ServerUser user, string password );

public interface IServiceController : IDisposable
{
	ServiceStatus GetStatus();
	Task<ServiceActionResult> StartAsync();
	Task<ServiceActionResult> StopAsync();
	Task<ServiceActionResult> RestartAsync();
}

public interface IPipeConnection : IDisposable
{
	/// <summary>
	/// Peer may be null, while WaitForPeerAsync yields a non-null PeerInfo.
	/// </summary>
	PeerInfo? Peer { get; }
	Task<PeerInfo> WaitForPeerAsync();
	PipeStream InputStream { get; }
	PipeStream OutputStream { get; }
}

public interface IConsolePipeConnection : IPipeConnection, IDisposable
{
	void Resize( short width, short height );
}

public enum ChildProcessState : int
{
	None = 0,
	Starting = 1,
	Running = 2,
	Stopping = 3,
	Stopped = 4,
	Crashed = 5,
	Disposed = 6,
}

public interface IUserAuthorizer
{
	bool Authorize( ServerUser user, ClientConnection? connection );
}

[Flags]
public enum AccessFlags : int
{
	Read = 1,
	/// <summary>
	/// ReadRecursive is 5, the Read bit (1) plus bit 4, so HasFlag(AccessFlags.Read) is also true
	/// for ReadRecursive.
	/// </summary>
	ReadRecursive = 5,
	Write = 2,
	/// <summary>
	/// WriteRecursive is 10, the Write bit (2) plus bit 8, so it likewise includes Write.
	/// </summary>
	WriteRecursive = 10,
}

public interface IValuePrompter
{
	/// <summary>
	/// The caller supplies both how to obtain a T and how to render it as text.
	/// </summary>
	T PromptValue<T>( string name, Func<T> valueGetter, Func<T, string> valueFormatter );
}

public enum RestartPolicy : int
{
	Never = 0,
	OnFailure = 1,
	Always = 2,
}

public enum ExitCodes : int
{
	ConfigurationError = 5,
}

public interface IUserStore
{
	/// <summary>
	/// The indexer returns a user directly. TryGet instead reports absence with false, and per
	/// NotNullWhen its user is non-null only when it returns true.
	/// </summary>
	ServerUser this[ string username ] { get; }
	IReadOnlyCollection<ServerUser> GetAll();
	int Count();
	bool TryGet( string username, [NotNullWhen( true )] out ServerUser? user );
	bool Contains( string username );
}

public interface ILoginBanStore
{
	int GetFailureCount( string address );
	bool IsBanned( string address );
	/// <summary>
	/// until is nullable, so a ban can be requested without an end time.
	/// </summary>
	void Ban( string address, DateTime? until );
	void Unban( string address );
	void RecordFailure( string address );
	void RecordSuccess( string address );
	void Reset( string address );
	BanRecord? GetRecord( string address );
}

public enum OutputMode : int
{
	Plain = 0,
	Rich = 1,
}

public interface IUserStateStore
{
	UserState? Get( string username );
	/// <summary>
	/// The update function receives the current state, which may be null, and returns the
	/// replacement state, so callers must handle a user without stored state.
	/// </summary>
	UserState Update( string username, Func<UserState?, UserState> update );
	void Delete( string username );
}

public enum BanState : int
{
	None = 0,
	Temporary = 1,
	Permanent = 2,
}

public interface ILoginHistoryStore
{
	UserLoginHistory Get( string username );
	/// <summary>
	/// Unlike IUserStateStore, both Get and the update function deal in a non-null
	/// UserLoginHistory.
	/// </summary>
	UserLoginHistory Update( string username, Func<UserLoginHistory, UserLoginHistory> update );
}

public interface IConsolePrompter : IValuePrompter
{
	bool Confirm( string question, bool? defaultAnswer = default );

	string? Ask( string question );

	string? AskPassword( bool retype, string prompt = "Enter password:", string retypePrompt = "Retype password:",
		string mismatchMessage = "Passwords do not match!" );

	/// <summary>
	/// NotNullIfNotNull tells the compiler the result is non-null whenever a non-null defaultValue
	/// is passed.
	/// </summary>
	[return: NotNullIfNotNull( "defaultValue" )]
	string? AskText( string question, string? defaultValue = null );
}

public interface IConfigurationStore
{
	ConfigurationState State { get; }
	Task<string?> ReadAsync( bool reload );
	Task SaveAsync( ServerConfigurationYaml configuration );
}

public interface IMutableUserStore : IUserStore
{
	void Add( ServerUser user );
	bool Remove( string username );
	void Update( ServerUser user );
}

public enum ServiceInstallState : int
{
	NotInstalled = 0,
	Stopped = 1,
	Running = 2,
	Unknown = 3,
}

[Flags]
public enum LogTargets : int
{
	/// <summary>
	/// Each target is its own bit, so Console | File is 3 and targets can be combined.
	/// </summary>
	Console = 1,
	File = 2,
	EventLog = 4,
	Remote = 8,
}

public interface INotificationSender
{
	Task SendAsync( string message );
}

public interface IAuthenticator
{
	AuthenticationResult Authenticate( ILogger logger, LoginContext context, Credential credential );
}
