using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

using Rebex.Security.Cryptography;
using Rebex.SftpServer.Terminal;
using Serilog.Events;

namespace Rebex.SftpServer.Client.Config;

/// <summary>
/// Holds a server configuration.
/// </summary>
public class ServerConfigContainer
{
    /// <summary>
    /// Rejects null so Config can be read without a null check.
    /// </summary>
    public ServerConfigContainer(ServerConfig config)
    {
        Config = config ?? throw new ArgumentNullException(nameof(config));
    }

    public ServerConfig Config { get; }
}

/// <summary>
/// Represents the configuration settings for the program.
/// </summary>
public class ProgramConfig
{
    public required ServerConfig Server { get; init; }

    public PeriodicJobConfig PeriodicJob { get; set; } = new();

    public Rebex.SftpServer.Config.RuntimeConfig.IPFilter IpFilter { get; set; } = new();

    /// <summary>
    /// Gets or sets the names of the authentication services.
    /// </summary>
    public string[] AuthenticationServices { get; set; } = DefaultAuthenticationServices.ToArray();

    /// <summary>
    /// Represents the configuration settings for logging.
    /// </summary>
    public LoggingConfig Logging { get; set; } = new(
        new LoggingConfig.SinkConfig(null, LogEventLevel.Warning, Defaults.LogFileSizeLimitKB),
        new LoggingConfig.SinkConfig(null, LogEventLevel.Information, Defaults.LogFileSizeLimitKB));

    /// <summary>
    /// Gets or sets the SSH configuration.
    /// </summary>
    public SshConfig Ssh { get; set; } = new();

    /// <summary>
    /// Gets or sets the array of endpoint configurations.
    /// </summary>
    public EndpointConfig[] Endpoints { get; set; } = [];

    /// <summary>
    /// Gets or sets the configuration for the shell interface used by the SFTP server.
    /// </summary>
    public ShellConfig Shell { get; set; } = new()
    {
        DefaultShellType = ShellType.None,
        DefaultRemoteDirectory = Defaults.ShellDirectory,
        DefaultLocalDirectory = Defaults.ShellDirectory
    };

    public RuntimeConfig Runtime { get; set; } = new();

    public static readonly string[] DefaultAuthenticationServices =
        [Bootstrap.PrimaryAuthenticationService, Bootstrap.SecondaryAuthenticationService];

    /// <summary>
    /// Contains tunable runtime settings.
    /// </summary>
    public class RuntimeConfig
    {
        /// <summary>
        /// Specifies whether to enable protocol tracing.
        /// </summary>
        public bool ProtocolTracing { get; set; }

        /// <summary>
        /// Specifies the hashing algorithm to use for checksum calculation.
        /// </summary>
        public HashingAlgorithmId HashingAlgorithmId { get; set; } = HashingAlgorithmId.SHA512;

        /// <summary>
        /// Specifies the size of the buffer to use for checksum calculation.
        /// </summary>
        public int ChecksumBufferSize { get; set; } = 20;

        /// <summary>
        /// Specifies the file extensions allowed for checksum calculation.
        /// </summary>
        public Regex? ChecksumAllowedExtensions { get; set; }
    }

    /// <summary>
    /// Represents the configuration settings for a shell interface used by the SFTP server.
    /// </summary>
    public class ShellConfig
    {
        public ShellConfig()
        {
        }

        /// <summary>
        /// Specifies whether to automatically confirm downloads.
        /// </summary>
        public bool AutoConfirmDownload { get; set; } = false;
        public ShellType? DefaultShellType { get; set; }
        public string? DefaultLocalDirectory { get; set; }
        public string? DefaultRemoteDirectory { get; set; }

        /// <summary>
        /// Creates a copy whose unset shell type and directories are taken from <paramref name="fallback"/>.
        /// </summary>
        public ShellConfig MergeWith(ShellConfig fallback)
        {
            // Each field falls back only when it is null, so an empty string still overrides the
            // fallback; the fallback is never changed.
            return new ShellConfig
            {
                AutoConfirmDownload = AutoConfirmDownload,
                DefaultShellType = DefaultShellType ?? fallback.DefaultShellType,
                DefaultLocalDirectory = DefaultLocalDirectory ?? fallback.DefaultLocalDirectory,
                DefaultRemoteDirectory = DefaultRemoteDirectory ?? fallback.DefaultRemoteDirectory
            };
        }
    }

    /// <summary>
    /// Represents the SSH configuration settings.
    /// </summary>
    public class SshConfig
    {
        public string? HostKeyPath { get; init; }
        public string? HostKeyPassword { get; init; }
        public string[] Ciphers { get; init; } = [];
        public string[] KeyExchangeAlgorithms { get; init; } = [];
        public string[] MacAlgorithms { get; init; } = [];
        public string[] HostKeyAlgorithms { get; init; } = [];
        public string? WelcomeMessage { get; init; }
        /// <summary>
        /// Zero is the default when unset; these settings apply no validation of their own.
        /// </summary>
        public long RekeyDataLimit { get; init; }
        public TimeSpan IdleTimeout { get; init; }
        public TimeSpan AuthenticationTimeout { get; init; }
    }
}

/// <summary>
/// Represents a listening endpoint of the server.
/// </summary>
public class EndpointConfig
{
    /// <summary>
    /// Null endpoint is rejected; all protocol flags may be false together.
    /// </summary>
    public EndpointConfig(EndPoint endPoint, bool enableSftp, bool enableScp, bool enableShell)
    {
        EndPoint = endPoint ?? throw new ArgumentNullException(nameof(endPoint));
        EnableSftp = enableSftp;
        EnableScp = enableScp;
        EnableShell = enableShell;
    }

    public EndPoint EndPoint { get; }
    public bool EnableSftp { get; }
    public bool EnableScp { get; }
    public bool EnableShell { get; }
}

public class WhitelistConfig
{
    public bool WhitelistOnly { get; set; }

    public IPEndPoint[] Whitelist { get; set; } = [];
}
