using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using JetBrains.Annotations;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config.RuntimeConfig;
using Serilog.Events;

namespace Rebex.SftpServer.Core;

/// <summary>
/// <para>Root configuration</para>
/// </summary>
[PublicAPI]
public class RootConfiguration {
    #region Public available properties

    /// <summary>
    /// Gets or sets SFTP server
    /// </summary>
    public ServerSection Server { get; set; }
    #endregion

    #region Backing fields

    /// <summary>
    /// Gets or sets socket binding
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private SocketBinding[] bindings = Array.Empty<SocketBinding>();

    /// <summary>
    /// Gets or sets socket IP filters
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Rebex.SftpServer.Config.RuntimeConfig.IPFilter ipFilter = new();

    /// <summary>
    /// Gets or sets access filters (defaults to <see cref="DefaultAccessFilters"/>)
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string[] accessFilters = DefaultAccessFilters.ToArray();

    /// <summary>
    /// Gets or sets logging configuration
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private LoggingConfiguration logging = new(new LoggingConfiguration.LogSettings(null, LogEventLevel.Warning, LogDefaults.MaxFileCount),
        new LoggingConfiguration.LogSettings(null, LogEventLevel.Information, LogDefaults.MaxFileCount));

    /// <summary>
    /// Gets or sets authentication settings
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private AuthenticationSettings authentication = new();

    /// <summary>
    /// Gets or sets optional SSH shell settings (defaults to <c>enabled = false</c>)
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private SshShellSection shell = new();

    /// <summary>
    /// Gets or sets SSH processing settings for both SCP and SFTP.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private SshSettings ssh = new();

    /// <summary>
    /// Gets or sets password hashing settings
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private PasswordHashingSettings passwordHashing = new();
    #endregion

    #region Public available properties

    /// <summary>
    /// Gets mutable <see cref="SocketBinding"/>
    /// </summary>
    [NotNull, ItemNotNull]
    public SocketBinding[] Bindings {
        // The setter performs no null check, even though the property is annotated NotNull.
        get => bindings;

        set => bindings = value;
    }

    /// <summary>
    /// Gets <see cref="Rebex.SftpServer.Config.RuntimeConfig.IPFilter"/>
    /// </summary>
    public Rebex.SftpServer.Config.RuntimeConfig.IPFilter IPFilter {
        get => ipFilter;

        set => ipFilter = value;
    }

    /// <summary>
    /// Gets mutable access filters
    /// </summary>
    [NotNull]
    public string[] AccessFilters {
        get => accessFilters;

        // Assigning null here is not rejected, even though the property is annotated NotNull.
        set => accessFilters = value;
    }

    /// <summary>
    /// Gets <see cref="LoggingConfiguration"/>
    /// </summary>
    [NotNull]
    public LoggingConfiguration Logging {
        get => logging;

        // Replacing the configuration replaces both log settings together.
        set => logging = value;
    }

    /// <summary>
    /// Gets authentication settings
    /// </summary>
    public AuthenticationSettings Authentication {
        get => authentication;

        set => authentication = value;
    }

    /// <summary>
    /// Gets <see cref="SshShellSection"/>
    /// </summary>
    [NotNull]
    public SshShellSection Shell {
        get => shell;

        set => shell = value;
    }

    /// <summary>
    /// Gets mutable <see cref="SshSettings"/>
    /// </summary>
    [NotNull]
    public SshSettings Ssh {
        get => ssh;

        set => ssh = value;
    }

    /// <summary>
    /// Gets <see cref="PasswordHashingSettings"/>
    /// </summary>
    [NotNull]
    public PasswordHashingSettings PasswordHashing {
        get => passwordHashing;

        set => passwordHashing = value;
    }
    #endregion

    /// <summary>
    /// Default access filters
    /// </summary>
    public static readonly string[] DefaultAccessFilters = {PathUtil.DefaultFilter, PathUtil.AlternateFilter};
}

/// <summary>
/// Represents an IP address and port to bind accept sockets for
/// </summary>
[PublicAPI]
public class SocketBinding {

    /// <summary>
    /// Gets <see cref="System.Net.EndPoint"/> to bind the socket for
    /// </summary>
    [NotNull]
    public EndPoint EndPoint {
        get => endPoint;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly EndPoint endPoint;

    /// <summary>
    /// Gets SCP server enabled state
    /// </summary>
    public bool ScpEnabled {
        get => scp;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly bool scp;

    /// <summary>
    /// Gets SFTP server enabled state
    /// </summary>
    public bool SftpEnabled {
        get => sftp;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly bool sftp;

    /// <summary>
    /// Initializes a new instance of the <see cref="SocketBinding"/> class.
    /// </summary>
    public SocketBinding([NotNull] EndPoint endpoint, bool scp, bool sftp) {
        // The endpoint is required, while the SCP and SFTP flags are stored as given and both may
        // be false.
        endPoint = endpoint ?? throw new ArgumentNullException(nameof(endpoint));
        this.scp = scp;
        this.sftp = sftp;
    }
}

/// <summary>
/// Represents authentication configuration.
/// </summary>
[PublicAPI]
public class AuthenticationSettings {
    /// <summary>
    /// Gets or sets path to authorized keys configuration directory
    /// </summary>
    [CanBeNull]
    public string AuthorizedKeysPath { get; set; }

    /// <summary>
    /// Gets or sets list of allowed SSH SFTP users
    /// </summary>
    [NotNull, ItemNotNull]
    public string[] AllowedSftpUsers { get; set; }

    /// <summary>
    /// Gets or sets list of banned SSH SFTP users
    /// </summary>
    [NotNull, ItemNotNull]
    public string[] DeniedSftpUsers { get; set; }

    /// <summary>
    /// Gets or sets list of allowed SCP users
    /// </summary>
    [NotNull, ItemNotNull]
    public string[] AllowedScpUsers { get; set; }

    /// <summary>
    /// Gets or sets list of banned SCP users
    /// </summary>
    [NotNull, ItemNotNull]
    public string[] DeniedScpUsers { get; set; }

    /// <summary>
    /// Gets or sets optional password cache path.
    /// </summary>
    [CanBeNull]
    public string PasswordCachePath { get; set; }

    /// <summary>
    /// Gets or sets penalty that is applied after failed authentication.
    /// </summary>
    public long FailurePenalty { get; set; }

    /// <summary>
    /// Gets or sets delay penalty that is applied after a failed authentication attempt.
    /// </summary>
    public TimeSpan FailedAttemptDelay { get; set; }

    /// <summary>
    /// Gets or sets delay penalty that is applied after failed authentication attempts (combined).
    /// </summary>
    public TimeSpan FailedAttemptsDelay { get; set; }
}
