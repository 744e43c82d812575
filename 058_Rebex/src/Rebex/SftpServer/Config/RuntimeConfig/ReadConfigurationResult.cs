/*
 * Gathers the server settings read from configuration into one object, with a default for every
 * property except the brute-force setting.
 */
using System;
using System.Linq;
using Microsoft.Extensions.Configuration;
using Serilog.Events;
using Exception = System.Exception;


namespace Rebex.SftpServer.Config.RuntimeConfig {
	/// <summary>
	/// Configuration of server
	/// </summary>
	public class ReadConfigurationResult {
		/// <summary>
		/// Default paths of the server key files if not specified otherwise using the configuration options
		/// </summary>
		public static readonly string[] DefaultKeyFilesPaths = { Defaults.KeyFilesPath, Defaults.SecondaryKeyFilesPath };

		/// <summary>
		/// Marked required, so every object initializer must set it.
		/// </summary>
		public required BruteForceProtectionConfig BruteForcePreference { get; init; }
		public ListenerEntry[] Listeners { get; set; } = Array.Empty<ListenerEntry>();
		public IPFilter IpFilter { get; set; } = new IPFilter();
		/// <summary>
		/// ToArray makes a copy, so changing this array never changes the shared static defaults.
		/// </summary>
		public string[] KeyFilesPaths { get; set; } = DefaultKeyFilesPaths.ToArray();
		/// <summary>
		/// Both logs start with no location and the default file count; the access log starts at
		/// Warning level, the server log at Information.
		/// </summary>
		public LogConfig Log { get; set; } = new LogConfig(new LogConfig.AccessLog(null, LogEventLevel.Warning, Defaults.MaxLogfilesCount), new LogConfig.AccessLog(null, LogEventLevel.Information, Defaults.MaxLogfilesCount));
		public OidcConfig OidcConfig { get; set; } = new OidcConfig();
		/// <summary>
		/// No shell type by default; both adapters start with the same default adapter.
		/// </summary>
		public RuntimeSettings RuntimeSettings { get; set; } = new RuntimeSettings() { ShellType = Terminal.ShellType.None, DefaultShellAdapter = Defaults.DefaultShellAdapter , ShellBuiltinAdapter = Defaults.DefaultShellAdapter };
		public ProxyProtocolConfig ProxyProtocolConfig { get; set; } = new ProxyProtocolConfig();
		public PrincipalResolveConfig PrincipalResolveConfig { get; set; } = new PrincipalResolveConfig();
	}
}
