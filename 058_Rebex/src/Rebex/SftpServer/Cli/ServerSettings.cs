/*
 * Mutable server settings in which only License must be set when the object is created. By
 * default, host key files are the primary and secondary key paths, and logging has two targets at
 * Warning and Information in the default format. The shell type is None with unset home directory
 * and login shell, and there are no listener bindings.
 */
using System;
using System.Linq;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Terminal;
using Serilog.Events;

namespace Rebex.SftpServer.Cli;

public class ServerSettings
{
	public required AppLicense License { get; init; }

	public AuthenticationSettings Authentication { get; set; } = new AuthenticationSettings();

	public IPFilter IpFilter { get; set; } = new IPFilter();

	/// <summary>
	/// ToArray gives each instance its own array, so editing it leaves the shared static default
	/// unchanged.
	/// </summary>
	public string[] HostKeyFiles { get; set; } = DefaultHostKeyFiles.ToArray();

	public LoggingSettings Logging { get; set; } = new LoggingSettings(
		new LoggingSettings.Target(null, LogEventLevel.Warning, Defaults.LogFormat),
		new LoggingSettings.Target(null, LogEventLevel.Information, Defaults.LogFormat));

	public SshSettings Ssh { get; set; } = new SshSettings();

	public ListenerBinding[] Bindings { get; set; } = Array.Empty<ListenerBinding>();

	public ShellSettings Shell { get; set; } = new ShellSettings
	{
		ShellType = Terminal.ShellType.None,
		HomeDirectory = Defaults.Unset,
		LoginShell = Defaults.Unset
	};

	public UserFilterSettings UserFilter { get; set; } = new UserFilterSettings();

	/// <summary>
	/// The same two paths are also available without an instance, for code that needs the defaults
	/// directly.
	/// </summary>
	public static readonly string[] DefaultHostKeyFiles = new[] { PritemexPaths.PrimaryHostKey, PritemexPaths.SecondaryHostKey };
}
