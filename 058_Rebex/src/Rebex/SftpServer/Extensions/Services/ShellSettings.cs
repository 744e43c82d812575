/*
 * Decides which shell a session gets. ShellSettingsProvider merges the session's shell
 * configuration with the provider's defaults and switches on the resulting shell type to build an
 * IShellSettings object. A caller then asks that object for a TerminalShell through GetShell. The
 * terminal variant is produced only when the process policy allows the scoped user to execute;
 * otherwise a terminal request throws.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Rebex.SftpServer.Configuration.Settings;
using Rebex.SftpServer.Extensions.Terminals;
using Rebex.SftpServer.Terminal;
namespace Rebex.SftpServer.Extensions.Services;
public struct LegacyShellSettings : IShellSettings
{
	/// <summary>
	/// Legacy sessions get null here instead of a TerminalShell.
	/// </summary>
	public TerminalShell? GetShell()
		=> null;
}
public class TerminalShellSettings : IShellSettings
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string? homeDirectory;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string? shellPath;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ImpersonationData? impersonationData;
	public string? HomeDirectory
	{
		get => homeDirectory;
		init => homeDirectory = value;
	}
	public string? ShellPath
	{
		get => shellPath;
		init => shellPath = value;
	}
	public ImpersonationData? ImpersonationData
	{
		get => impersonationData;
		init => impersonationData = value;
	}
	/// <summary>
	/// The null-forgiving operators only silence the compiler: TerminalShell's constructor throws
	/// ArgumentNullException when impersonation data, shell path or home directory is null, so a
	/// merged configuration without a path or home directory fails here.
	/// </summary>
	public TerminalShell GetShell() => new TerminalShell(ImpersonationData!, ShellPath, HomeDirectory!);
}
public class ShellSettingsProvider : IShellSettingsProvider
{
	private readonly SessionShellSettings defaultSettings;
	private readonly ProcessPolicy processPolicy;
	public ShellSettingsProvider([NotNull] SessionShellSettings defaultSettings, [NotNull] ProcessPolicy processPolicy)
	{
		this.defaultSettings = defaultSettings ?? throw new ArgumentNullException(nameof(defaultSettings));
		this.processPolicy = processPolicy ?? throw new ArgumentNullException(nameof(processPolicy));
	}
	public IShellSettings GetShellSettings(SftpServerContext context, ImpersonationData scopedSettings)
	{
		// The merge combines the session's own configuration with the defaults passed to the
		// constructor; only the merged result's type, path and home directory are read below.
		var settings = context.SessionConfiguration.Merge(defaultSettings);
		return settings.Type switch
		{
			ShellType.None => new NoneShellSettings(),
			ShellType.Legacy => new LegacyShellSettings(),
			ShellType.Terminal when processPolicy.CanExecute(context, scopedSettings.Username)
				=> new TerminalShellSettings {
					HomeDirectory = settings.HomeDirectory,
					ImpersonationData = scopedSettings,
					ShellPath = settings.Path
				},
			ShellType.Terminal => throw ExceptionLog.Trace(new InvalidOperationException("Service must have SeImpersonatePrivilege to execute a shell from process started by SCM as LocalSystem")),
			_ => throw new NotSupportedException(),
		};
	}
}
