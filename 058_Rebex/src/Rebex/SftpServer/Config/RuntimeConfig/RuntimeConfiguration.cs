/*
 * Holds the server's runtime settings as in-memory objects, with defaults that apply when nothing
 * overrides them. RuntimeConfiguration gathers the sections. LoggingVariables,
 * AuthenticationThrottlingConfiguration, MiscellaneousConfig and SingleEndpoint check their
 * constructor arguments and throw, so bad values fail when the object is built. ServerConfig,
 * AdminConfig and UsersConfig are settable property bags that do no checking of their own.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Terminal;
using Rebex.SftpServer.Utils;
using Serilog.Events;
#pragma warning disable 618

namespace Rebex.SftpServer.Config.RuntimeConfig
{
	/// <summary>
	/// Provides server configuration options.
	/// </summary>
	public class RuntimeConfiguration
	{
		public AuthenticationThrottlingConfiguration? AuthenticationThrottling { get; set; }
		/// <summary>
		/// Starts empty, so no listener exists unless endpoints are assigned.
		/// </summary>
		public SingleEndpoint[] Endpoints { get; set; } = Array.Empty<SingleEndpoint>();
		public IPFilter IPFilter { get; set; } = new();
		/// <summary>
		/// ToArray copies the shared static default, so changing one instance's list does not alter
		/// the default or other instances.
		/// </summary>
		public string[]? AccessibleDirectories { get; set; } =
			Enumerable.ToArray(DefaultAccessibleDirectoryName);
		/// <summary>
		/// The first argument is the access log, at Warning. The second is the internal server log,
		/// at Information. Both have no location and the default file count.
		/// </summary>
		public LoggingConfig Logging { get; set; } = new(
			new LoggingConfig.LoggingVariables(null, LogEventLevel.Warning, Constants.DefaultLogFilesAmount),
			new LoggingConfig.LoggingVariables(null, LogEventLevel.Information, Constants.DefaultLogFilesAmount));
		public ServerConfig ServerConfig { get; set; } = new();
		/// <summary>
		/// The shell is off by default. Idle and command timeouts share one default value.
		/// </summary>
		public ShellConfig ShellConfig { get; set; } = new()
		{
			ShellType = ShellType.None,
			IdleTimeout = Constants.DefaultShellTimeout,
			CommandTimeout = Constants.DefaultShellTimeout
		};
        public AdminConfig AdminConfig { get; set; } = new();
		public UsersConfig UsersConfig { get; set; } = new();

        /// <summary>
        /// This static array is only read through copies, as in the AccessibleDirectories
        /// initializer.
        /// </summary>
        public static readonly string[] DefaultAccessibleDirectoryName =
			new[] {PathResolver.DefaultWritableDirectoryName, PathResolver.DefaultReadOnlyTree};
	}

	public class LoggingConfig
	{
		/// <summary>
		/// This constructor leaves InternalLogConfig and AccessLogConfig null. Code that reads them
		/// must handle that case.
		/// </summary>
		public LoggingConfig(string customConfigurationFile) =>
			CustomConfigurationFile = customConfigurationFile ?? throw new ArgumentNullException(nameof(customConfigurationFile));

		public LoggingConfig(LoggingVariables access, LoggingVariables server)
		{
			AccessLogConfig = access;
			InternalLogConfig = server;
		}

		public LoggingVariables InternalLogConfig { get; }
		public LoggingVariables AccessLogConfig { get; }
		public string? CustomConfigurationFile { get; set; }

		public class LoggingVariables
		{
			public LoggingVariables(string? location, LogEventLevel minLevel, int? maxFileCount)
			{
				// Null means no limit is given and is accepted. 0 or -3 throws, and 1 or more is
				// kept.
				if (maxFileCount.HasValue && maxFileCount <= 0)
					throw new ArgumentOutOfRangeException(nameof(maxFileCount),
						nameof(maxFileCount) + " is out of bounds of the maximum file count.");
				Location = location;
				MinLevel = minLevel;
				MaxFileCount = maxFileCount;
			}

			public string? Location { get; }
			/// <summary>
			/// A null, empty or whitespace-only location gives null. Any other value is passed
			/// through PathResolver.ResolveEnvVars.
			/// </summary>
			public string? FullLocation => string.IsNullOrWhiteSpace(Location) ? null : PathResolver.ResolveEnvVars(Location!);
			public LogEventLevel MinLevel { get; set; }
			public int? MaxFileCount { get; }
		}
	}

	/// <summary>
	/// A password fail throttle record.
	/// </summary>
	public class AuthenticationThrottlingConfiguration
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="threshold"></param>
		/// <param name="lockoutDuration"></param>
		/// <param name="resetCounterPeriod"></param>
		/// <exception cref="ArgumentException"></exception>
		public AuthenticationThrottlingConfiguration(int? threshold,
			TimeSpan lockoutDuration, TimeSpan resetCounterPeriod)
		{
			// A null threshold is accepted and so is 0. Only negative values throw.
			if (threshold is < 0) throw new ArgumentException(nameof(threshold));
			if (lockoutDuration <= TimeSpan.Zero) throw new ArgumentException(nameof(lockoutDuration));
			if (resetCounterPeriod <= TimeSpan.Zero) throw new ArgumentException(nameof(resetCounterPeriod));
			// The reset period may not be shorter than the lockout. For example, a 5-minute
			// lockout with a 1-minute reset throws, and two equal periods pass.
			if (resetCounterPeriod < lockoutDuration) throw new ArgumentException("Lockout duration has to be longer than the counter reset period. Otherwise the conter would be reset imediatelly.");

			WaitTimeSpan = lockoutDuration;
			ResetCounterPeriod = resetCounterPeriod;
			Threshold = threshold;
		}

		/// <summary>
		/// Built once from Constants when the class is first used. The same checks apply to it, so
		/// bad constants would fail type initialization.
		/// </summary>
		private static readonly AuthenticationThrottlingConfiguration Default = new(
			Constants.DefaultFailedAuthenticationThreshold,
			Constants.DefaultFailedAuthenticationLockoutDuration,
			Constants.DefaultFailedAuthenticationCounterResetPeriod);

		/// <summary>
		/// Always returns the one shared Default instance.
		/// </summary>
		public static AuthenticationThrottlingConfiguration Current => Default;
		public TimeSpan WaitTimeSpan { get; }
		public TimeSpan ResetCounterPeriod { get; }
		public int? Threshold { get; }
	}

	public class MiscellaneousConfig
	{
		public MiscellaneousConfig(AuthenticationThrottlingConfiguration alp)
		{
			// Null throws at once, so the property is never null afterwards.
			AuthenticationThrottlingConfig = alp ?? throw new ArgumentNullException(nameof(alp));
		}

		public AuthenticationThrottlingConfiguration AuthenticationThrottlingConfig { get; }
	}

	public class ServerConfig
	{
		public string? KeyFile { get; set; }
		public string[]? AuthenticationMethods { get; set; }
		public string[]? FileNotFoundMessages { get; set; }
		public string[]? DirectoryNotFoundMessages { get; set; }
		public string[]? DirectoryNotEmptyMessages { get; set; }
		public string? Banner { get; set; }
		public long TransferBarrier { get; set; }
		public TimeSpan IdleTimeout { get; set; }
		public TimeSpan AuthenticationTimeout { get; set; }
	}

	public class AdminConfig
	{
		public bool LocalFileSystemEnabled { get; set; } = false;
		public IPEndPoint[]? Endpoints { get; set; }
	}

	public class UsersConfig
	{
		public bool Enabled { get; set; }
		/// <summary>
		/// These defaults, SHA-512 and a 20-byte salt, apply when no value is set. 20 lies inside
		/// the 8–256 range that the YAML validator enforces.
		/// </summary>
		public HashingAlgorithmId PasswordHashAlgorithm { get; set; } = HashingAlgorithmId.SHA512;
		public int PasswordSaltSize { get; set; } = 20;
		public Regex? UsernamePattern { get; set; }
	}

	/// <summary>
	/// SSH/SFTP endpoint accepting client connections - an IP address and a port.
	/// </summary>
	public class EndPoint
	{
		public EndPoint(IPEndPoint endpoint, bool scp, bool sftp)
		{
			IPEndPoint = endpoint;
			SCPEnabled = scp;
			SFTPEnabled = sftp;
		}

		/// <summary>
		/// An IP address and a port this SSH/SFTP endpoint listens on for client connections.
		/// </summary>
		public IPEndPoint IPEndPoint { get; }
		public bool SCPEnabled { get; }
		public bool SFTPEnabled { get; }
	}

	/// <summary>
	/// Endpoint that uses <see cref="System.Net.EndPoint"/> instead of <see cref="IPEndPoint"/>.
	/// </summary>
	public class SingleEndpoint
	{
		public SingleEndpoint(System.Net.EndPoint endpoint, bool scp, bool sftp)
		{
			// Null throws. Any other System.Net.EndPoint subtype is stored as given.
			EndPoint = endpoint ?? throw new ArgumentNullException(nameof(endpoint));
			SCPEnabled = scp;
			SFTPEnabled = sftp;
		}

		/// <summary>
		/// A port or other endpoint the server should listen for incoming connecitons.
		/// </summary>
		public System.Net.EndPoint EndPoint { get; }
		public bool SCPEnabled { get; }
		public bool SFTPEnabled { get; }
	}
}
