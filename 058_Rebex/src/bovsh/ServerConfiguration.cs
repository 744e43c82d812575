/*
 * Top-level server settings object that groups the lockout, FTP, IP filter, host key, logging,
 * SSH, SFTP binding, shell and user sections. Every section except Alp starts with a default
 * instance, so an unconfigured object has no null sections. Alp is required and init-only, so it
 * must be supplied at creation, while every other section can be replaced afterwards through its
 * setter.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.ConsoleApp.Cli;
using Rebex.SftpServer.Terminal;
using Serilog.Events;
using RuntimeConfig = Rebex.SftpServer.Config.RuntimeConfig;

namespace bovsh;

public class ServerConfiguration
{
	/// <summary>
	/// A public static array whose elements can still be reassigned, so callers should copy it
	/// rather than modify it.
	/// </summary>
	public static readonly string[] DefaultServerKeys = new string[2]
	{
		Rebex.SftpServer.PathUtils.PrimaryHostKeyFile,
		Rebex.SftpServer.PathUtils.SecondaryHostKeyFile
	};

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly RuntimeConfig.LockoutConfig alp;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private FtpSection ftp = new FtpSection();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private RuntimeConfig.IPFilter ipFilter = new RuntimeConfig.IPFilter();

	/// <summary>
	/// Each configuration gets its own copy of the default host key list, so editing ServerKeys on
	/// one instance leaves DefaultServerKeys and other instances unchanged.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string[] serverKeys = DefaultServerKeys.ToArray();

	/// <summary>
	/// Console logging defaults to Warning and file logging to Information; both have no path and
	/// share the default retained-file limit.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private LoggingSection logging = new LoggingSection(new LoggingSection.LogTarget(null, LogEventLevel.Warning, Defaults.Logging.MaxFileCount), new LoggingSection.LogTarget(null, LogEventLevel.Information, Defaults.Logging.MaxFileCount));

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private RuntimeConfig.SshConfig security = new RuntimeConfig.SshConfig();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private SftpBindingSection[] sftpBindings = Array.Empty<SftpBindingSection>();

	/// <summary>
	/// The shell starts with Type None and with Enabled left false, and uses the default encoding
	/// for both directions.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ShellSection shell = new ShellSection
	{
		Type = ShellType.None,
		InputEncoding = Defaults.Shell.Encoding,
		OutputEncoding = Defaults.Shell.Encoding
	};

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private RuntimeConfig.UsersConfig advanced = new RuntimeConfig.UsersConfig();

	/// <summary>
	/// Marked required, so an object initializer must set it; the required modifier does not check
	/// whether the supplied value is null.
	/// </summary>
	public required RuntimeConfig.LockoutConfig Alp
	{
		get
		{
			return alp;
		}
		init
		{
			alp = value;
		}
	}

	public FtpSection Ftp
	{
		get
		{
			return ftp;
		}
		set
		{
			ftp = value;
		}
	}

	public RuntimeConfig.IPFilter IPFilter
	{
		get
		{
			return ipFilter;
		}
		set
		{
			ipFilter = value;
		}
	}

	public string[] ServerKeys
	{
		get
		{
			return serverKeys;
		}
		set
		{
			serverKeys = value;
		}
	}

	public LoggingSection Logging
	{
		get
		{
			return logging;
		}
		set
		{
			logging = value;
		}
	}

	public RuntimeConfig.SshConfig Security
	{
		get
		{
			return security;
		}
		set
		{
			security = value;
		}
	}

	public SftpBindingSection[] SftpBindings
	{
		get
		{
			return sftpBindings;
		}
		set
		{
			sftpBindings = value;
		}
	}

	public ShellSection Shell
	{
		get
		{
			return shell;
		}
		set
		{
			shell = value;
		}
	}

	/// <summary>
	/// The run verb's defaults, which the start merges with the run options given on its command line.
	/// </summary>
	public RunCliOptions DefaultRunOptions { get; set; } = new RunCliOptions();

	public RuntimeConfig.UsersConfig Advanced
	{
		get
		{
			return advanced;
		}
		set
		{
			advanced = value;
		}
	}
}
