/*
 * Holds the server's runtime settings as plain objects: paths, keys, IP filtering, forbidden
 * directory names, logging, session algorithms and limits, listening endpoints, shell, remote
 * logging and security options. Paths is required, and every other RuntimeConfig member has a
 * default value. A few constructors validate their arguments, and MergeWith layers shell settings
 * over a fallback.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Terminal;
using Rebex.SftpServer.Util;
using Serilog.Events;

namespace Rebex.SftpServer.Config.RuntimeConfig;

public class RuntimeConfig
{
    public static readonly string[] DefaultDirectoryForbiddenNames =
        new[] { AppConstants.FirstForbiddenDirectoryName, AppConstants.SecondForbiddenDirectoryName };

    public required PathsConfig Paths { get; init; }
    public ServerKeysConfig ServerKeys { get; set; } = new ServerKeysConfig();
    public IPFilter IPFilter { get; set; } = new IPFilter();

    /// <summary>
    /// This is a copy of the shared default array, so changing an instance's entries never alters
    /// DefaultDirectoryForbiddenNames or any other instance.
    /// </summary>
    public string[] DirectoryForbiddenNames { get; set; } =
        DefaultDirectoryForbiddenNames.ToArray();

    /// <summary>
    /// By default console logging keeps Warning and above and file logging keeps Information and
    /// above. Neither target has a file name, and both use the default retention.
    /// </summary>
    public LogConfig Log { get; set; } = new LogConfig(
        new LogConfig.LogTargetConfig(null, LogEventLevel.Warning, AppDefaults.LogRetention),
        new LogConfig.LogTargetConfig(null, LogEventLevel.Information, AppDefaults.LogRetention)
    );

    public SessionConfig Session { get; set; } = new SessionConfig();

    public ProtocolBinding[] ProtocolBindings { get; set; } = Array.Empty<ProtocolBinding>();

    /// <summary>
    /// Shell access is off by default: Enable is false, Type is None, and Command and Args share
    /// one default value.
    /// </summary>
    public ShellFeatureConfig ShellConfig { get; set; } = new ShellFeatureConfig
    {
        Type = ShellType.None,
        Args = AppDefaults.ShellValue,
        Command = AppDefaults.ShellValue
    };

    public RemoteLogConfig RemoteLog { get; set; } = new RemoteLogConfig();
    public SecurityExtensionConfig SecurityExtension { get; set; } = new SecurityExtensionConfig();
}

public class RuntimePaths
{
    public RuntimePaths(PathsConfig paths)
    {
        Paths = paths ?? throw new ArgumentNullException(nameof(paths));
    }

    public PathsConfig Paths { get; }
}

public class LogConfig
{
    /// <summary>
    /// This constructor sets only the directory and leaves both targets null, while the other one
    /// sets the targets and leaves the directory null.
    /// </summary>
    public LogConfig(string logDirectory)
    {
        LogDirectory = logDirectory ?? throw new ArgumentNullException(nameof(logDirectory));
    }

    public LogConfig(LogTargetConfig? console, LogTargetConfig? file)
    {
        Console = console;
        File = file;
    }

    public LogTargetConfig? Console { get; }
    public LogTargetConfig? File { get; }
    public string? LogDirectory { get; set; }

    public class LogTargetConfig
    {
        public LogTargetConfig(string? fileName, LogEventLevel level, int? retainedFileCount)
        {
            // Null means no count was given. A given count of zero or less throws, so 1 is the
            // smallest count accepted.
            if (retainedFileCount.HasValue && retainedFileCount.Value <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(retainedFileCount), "Value must be greater than zero.");
            }

            FileName = fileName;
            Level = level;
            RetainedFileCount = retainedFileCount;
        }

        public static LogTargetConfig Default { get; } = new LogTargetConfig(null, LogEventLevel.Information, null);

        public string? FileName { get; }

        /// <summary>
        /// A blank or whitespace-only file name gives null instead of a resolved path.
        /// </summary>
        public string? FullFileName => string.IsNullOrWhiteSpace(FileName) ? null : AppConstants.ResolvePath(FileName);

        public LogEventLevel Level { get; set; }

        public int? RetainedFileCount { get; }
    }
}

public class SessionConfig
{
    public string? ServerName { get; init; }
    public string? Banner { get; init; }
    /// <summary>
    /// The algorithm lists default to empty arrays rather than null, and MaxFileSize and both
    /// timeouts default to zero.
    /// </summary>
    public string[] KeyExchangeAlgorithms { get; init; } = Array.Empty<string>();
    public string[] HostKeyAlgorithms { get; init; } = Array.Empty<string>();
    public string[] EncryptionAlgorithms { get; init; } = Array.Empty<string>();
    public string[] MacAlgorithms { get; init; } = Array.Empty<string>();
    public string? WelcomeMessage { get; init; }
    public long MaxFileSize { get; init; }
    public TimeSpan SessionTimeout { get; init; }
    public TimeSpan ConnectionTimeout { get; init; }
}

public class ShellFeatureConfig
{
    public bool Enable { get; set; }
    public ShellType? Type { get; set; }
    public string? Command { get; set; }
    public string? Args { get; set; }

    /// <summary>
    /// Type, Command and Args each take this instance's value, or the fallback's value when this
    /// one is null. For example, a null Type over a fallback of None gives None, while a Command
    /// that is already set is kept.
    /// </summary>
    public ShellFeatureConfig MergeWith(ShellFeatureConfig fallback)
    {
        return new ShellFeatureConfig
        {
            Type = Type ?? fallback.Type,
            Command = Command ?? fallback.Command,
            Args = Args ?? fallback.Args
        };
    }
}

public class RemoteLogConfig
{
    public bool Enabled { get; set; }
    public IPEndPoint[] EndPoints { get; set; } = Array.Empty<IPEndPoint>();
}

public class SecurityExtensionConfig
{
    public bool LogSshCredentials { get; set; } = false;
    public HashingAlgorithmId UploadedFileHashAlgorithm { get; set; } = HashingAlgorithmId.SHA256;
    /// <summary>
    /// By default uploads are hashed with SHA-256 and a length setting of 20, and the path pattern
    /// stays null until it is set.
    /// </summary>
    public int UploadedFileHashLength { get; set; } = 20;

    public Regex? RequestedFilePathRegex { get; set; } = null;
}

public class ProtocolBinding
{
    public ProtocolBinding(EndPoint endPoint, bool isConfigured, bool isEnabled)
    {
        EndPoint = endPoint ?? throw new ArgumentNullException(nameof(endPoint));
        IsConfigured = isConfigured;
        IsEnabled = isEnabled;
    }

    public EndPoint EndPoint { get; }

    public bool IsConfigured { get; }

    public bool IsEnabled { get; }
}
