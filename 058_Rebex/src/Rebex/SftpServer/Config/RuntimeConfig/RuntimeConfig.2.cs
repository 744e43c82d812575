using System;
using JetBrains.Annotations;
using System.Linq;
using System.Net;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Terminal;
using Serilog.Events;

namespace Rebex.SftpServer.Config.RuntimeConfig;

[PublicAPI]
public class LockoutConfig
{
    public LockoutConfig(int? threshold, TimeSpan lockoutDuration, TimeSpan resetCounterPeriod)
    {
        // A null threshold is allowed and only negative values throw, so zero is accepted.
        if (threshold is < 0)
        {
            throw new ArgumentException("Maximal attempts parameter has been set to a negative number.");
        }

        // Zero counts as invalid as well as negative spans.
        if (lockoutDuration <= TimeSpan.Zero)
        {
            throw new ArgumentException("Lockout duration must be positive.");
        }

        if (resetCounterPeriod <= TimeSpan.Zero)
        {
            throw new ArgumentException("Reset counter period must be positive.");
        }

        // The counter must not reset before the lockout ends, so a shorter period is rejected;
        // with a 30-minute lockout, 30 minutes passes and 29 fails.
        if (resetCounterPeriod < lockoutDuration)
        {
            throw new ArgumentException("Reset counter period must be greater than or equal to the lockout duration.");
        }

        Threshold = threshold;
        LockoutDuration = lockoutDuration;
        ResetCounterPeriod = resetCounterPeriod;
    }

    /// <summary>
    /// Built through the checking constructor, so the defaults must satisfy the same rules or type
    /// initialisation throws.
    /// </summary>
    public static LockoutConfig Default { get; } = new(
        Config.Defaults.Lockout.AttemptsThreshold,
        Config.Defaults.Lockout.LockoutDuration,
        Config.Defaults.Lockout.ResetCounterPeriod);

    /// <summary>
    /// How long the user remains locked after maximum number of attempts is reached.
    /// </summary>
    public TimeSpan LockoutDuration { get; }

    /// <summary>
    /// How often counters of invalid attempts are zeroed.
    /// </summary>
    public TimeSpan ResetCounterPeriod { get; }

    /// <summary>
    /// Maximum number of invalid attempts before the user is locked.
    /// </summary>
    public int? Threshold { get; }
}

[PublicAPI]
public class ListenerConfig(IPEndPoint endpoint, bool scp, bool sftp)
{
    public IPEndPoint Endpoint { get; } = endpoint;
    public bool SupportsSftp { get; } = sftp;
    public bool SupportsScp { get; } = scp;
}

[PublicAPI]
public class LoggingConfig
{
    /// <summary>
    /// Only ConfigurationFile is set here, so Access and Server stay null on this path.
    /// </summary>
    public LoggingConfig(string customConfigurationFile)
    {
        ConfigurationFile = customConfigurationFile ?? throw new ArgumentNullException(nameof(customConfigurationFile));
    }

    /// <summary>
    /// ConfigurationFile stays null on this path; callers can tell the two modes apart by which
    /// members are set.
    /// </summary>
    public LoggingConfig(Sink access, Sink server)
    {
        Access = access;
        Server = server;
    }

    public Sink Access { get; }

    public Sink Server { get; }

    public string ConfigurationFile { get; set; }

    [PublicAPI]
    public class Sink
    {
        /// <summary>
        /// A null location marks the sink as off; FullLocation then gives null.
        /// </summary>
        public static Sink Disabled { get; } = new(null, LogEventLevel.Information, null);

        public Sink(string location, LogEventLevel minLevel, int? maxFileCount)
        {
            // Null means no file count limit; zero and negatives throw.
            if (maxFileCount is <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(maxFileCount), "Number of files must be non-zero.");
            }

            this.Location = location;
            this.MinLevel = minLevel;
            this.MaxFileCount = maxFileCount;
        }

        /// <summary>
        /// Location (file path, event source name or syslog server name), where the sink writes logs.
        /// </summary>
        public string Location { get; }

        /// <summary>
        /// Fully qualified location (file path) where the log is written to.
        /// </summary>
        public string FullLocation => string.IsNullOrWhiteSpace(this.Location) ? null : PathUtils.GetFullPath(this.Location);

        public LogEventLevel MinLevel { get; set; }

        public int? MaxFileCount { get; }
    }
}

/// <summary>
/// A null lockout is rejected, so Lockout is never null after construction.
/// </summary>
public class GroupsConfig(LockoutConfig alp)
{
    public LockoutConfig Lockout { get; } = alp ?? throw new ArgumentNullException(nameof(alp));
}

[PublicAPI]
public class RuntimeConfig
{
    /// <summary>
    /// Lockout has no default and must be given by every initializer.
    /// </summary>
    public required LockoutConfig Lockout { get; init; }
    public TcpEndpoint[] Listeners { get; set; } = Array.Empty<TcpEndpoint>();
    public IPFilter IPFilter { get; set; } = new IPFilter();
    /// <summary>
    /// Copied so edits to this instance never change the shared static array.
    /// </summary>
    public string[] HostKeyFiles { get; set; } = DefaultHostKeyFiles.ToArray();
    public LoggingConfig Logging { get; set; } = new(
        new LoggingConfig.Sink(null, LogEventLevel.Warning, Defaults.Logging.MaxFileCount),
        new LoggingConfig.Sink(null, LogEventLevel.Information, Defaults.Logging.MaxFileCount));
    public SshConfig Ssh { get; set; } = new();
    public Shell Shell { get; set; } = new()
    {
        Type = ShellType.None,
        WorkingFolder = Defaults.Shell.HomeFolderPath,
        HomeFolderPath = Defaults.Shell.HomeFolderPath,
    };
    public FirewallConfig Firewall { get; set; } = new();
    public UsersConfig Users { get; set; } = new();

    /// <summary>
    /// Readonly guards only the reference; the elements can still be replaced.
    /// </summary>
    public static readonly string[] DefaultHostKeyFiles = { PathUtils.PrimaryHostKeyFile, PathUtils.SecondaryHostKeyFile };
}
