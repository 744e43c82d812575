/*
 * Declares the shared vocabulary of the server host: flag and state enums, numeric exit code
 * constants, and contracts for process hosting, configuration storage, user lookup and mutation,
 * access checks, service control, file system creation, keychains, login history and address
 * blocking. No implementations are here, so no type holds state or drives control flow itself.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Serilog;
using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.KeyManagement;
using Rebex.SftpServer.Service;
using Rebex.SftpServer.Users;

namespace zclgv
{
/// <summary>
/// Each member is a distinct bit so targets combine, e.g. CommandLine | File = 5; None (0) selects
/// no target.
/// </summary>
[Flags]
public enum LogTargets
{
None = 0,
CommandLine = 1,
Syslog = 2,
File = 4
}
}
namespace zclgv
{
public enum StartupMode
{
Manual,
Automatic,
Disabled
}
public enum OperationResult
{
Success,
Failed,
Cancelled,
Skipped
}
public interface IPseudoConsole : IProcessHost, IDisposable
{
void Resize(short columns, short rows);
}
public interface ICommandExecutor
{
Task ExecuteAsync(string? command);
}
public interface IProcessHost : IDisposable
{
/// <summary>
/// onExit is nullable, so a caller may pass null when it needs no callback.
/// </summary>
void Start(string fileName, string arguments, Action<int>? onExit, evyrd context);
Task WaitForExitAsync();
}
public static class ExitCodes
{
/// <summary>
/// Unknown is the only negative value; AccessDenied shares its value 5 with
/// Win32Error.AccessDenied.
/// </summary>
public const int Success = 0, Unknown = -1, Unhandled = 10000, AccessDenied = 5, InvalidArguments = 1000, InvalidConfiguration = 1001, ServiceError = 3000;
public const int LicenseError = 2000;
public const int StillActive = 259;
}
}
namespace zclgv
{
public interface IConfigurationStore
{
umdup Configuration { get; }
Task Reset(bool overwrite);
Task Save(ServerConfigurationYaml? value);
}
public enum ServiceState
{
Unknown,
NotInstalled,
Stopped,
Starting,
Running,
Stopping
}
/// <summary>
/// Flags combine like LogTargets, e.g. IgnoreCase | IncludeDisabled = 3.
/// </summary>
[Flags]
public enum UserLookupOptions
{
None = 0,
IgnoreCase = 1,
IncludeDisabled = 2
}
public interface IUserResolverFactory
{
hhhwk Create(string name, Func<sowjk, tdpbu> selector, UserLookupOptions options);
}
public interface IAccessChecker
{
bool IsEnabled { get; }
bool IsAllowed(sowjk user, rrdsz request);
}
/// <summary>
/// Each call yields a disposable IServiceControl, so the caller should dispose what it receives.
/// </summary>
public delegate IServiceControl ServiceControlFactory(string serviceName);
public interface IServiceControl : IDisposable
{
ServiceStatus GetStatus();
Task<ServiceActionResult> StartAsync();
Task<ServiceActionResult> StopAsync();
Task<ServiceActionResult> RestartAsync();
}
public interface IFileSystemFactory
{
lvomu Create();
}
public interface IFileSystemFactoryProvider
{
IFileSystemFactory GetFactory(sowjk user, evyrd context);
}
public interface IUserRepository
{
/// <summary>
/// The indexer's signature has no failure value, while TryGetUser reports absence through its bool
/// result.
/// </summary>
sowjk this[string username] { get; }
IReadOnlyCollection<sowjk> GetAll();
int GetCount();
bool TryGetUser(string username, out sowjk user);
bool Contains(string username);
}
}
namespace zclgv
{
public interface IKeychainLoader
{
/// <summary>
/// params allows any number of paths, including none.
/// </summary>
IKeychain Load(ILogger logger, params string[] paths);
}
public interface IKeychain
{
ICollection<SshPrivateKeyWithLocation> Keys { get; }
void Save(string path);
}
public interface IWritableUserRepository : IUserRepository
{
void Add(sowjk user);
bool Remove(string username);
void Update(sowjk user);
}
public interface ILoginHistoryRepository
{
UserLoginHistory? Find(string username);
IReadOnlyCollection<UserLoginHistory> GetAll();
/// <summary>
/// Update takes a function from the current history to its replacement and returns a non-nullable
/// result, unlike Find.
/// </summary>
UserLoginHistory Update(string username, Func<UserLoginHistory, UserLoginHistory> update);
}
public interface IBlockList
{
bool IsBlocked(string address);
void Block(string address);
void Unblock(string address);
}
}
