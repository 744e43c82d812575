using System.Diagnostics.CodeAnalysis;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Terminal;
using Rebex.Security.Cryptography;
using Serilog.Events;

namespace htvby;

/// <summary>
/// Represents the full effective configuration for use at runtime.
/// </summary>
public class EffectiveConfig
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static readonly string[] DefaultRoots = new string[] { kjmab.mgkzx, kjmab.inrph };

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly AuthenticationLockoutPolicy lockoutPolicy = null!;

    /// <summary>
    /// Gets or sets the authentication lockout policy.
    /// </summary>
    public required AuthenticationLockoutPolicy LockoutPolicy
    {
        get => this.lockoutPolicy;
        init => this.lockoutPolicy = value;
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private EndpointConfig[] endpoints = System.Array.Empty<EndpointConfig>();

    /// <summary>
    /// Gets a list of client endpoint configurations.
    /// </summary>
    public EndpointConfig[] Endpoints
    {
        get => this.endpoints;
        set => this.endpoints = value;
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Rebex.SftpServer.Config.RuntimeConfig.IPFilter ipFilter = new Rebex.SftpServer.Config.RuntimeConfig.IPFilter();

    /// <summary>
    /// Gets or sets network filtering.
    /// </summary>
    public Rebex.SftpServer.Config.RuntimeConfig.IPFilter IPFilter
    {
        get => this.ipFilter;
        set => this.ipFilter = value;
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string[] roots = System.Linq.Enumerable.ToArray<string>(EffectiveConfig.DefaultRoots);

    /// <summary>
    /// Server's paths to use as the file system root.
    /// </summary>
    public string[] Roots
    {
        get => this.roots;
        set => this.roots = value;
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private LoggingConfig logging = new LoggingConfig(new LoggingConfig.LogSettings(null, Serilog.Events.LogEventLevel.Warning, dmxgl.yklpk), new LoggingConfig.LogSettings(null, Serilog.Events.LogEventLevel.Information, dmxgl.yklpk));

    /// <summary>
    /// Gets or sets the server logging settings.
    /// </summary>
    public LoggingConfig Logging
    {
        get => this.logging;
        set => this.logging = value;
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private AccessLogConfig accessLog = new AccessLogConfig();

    /// <summary>
    /// Gets or sets the Access Log settings.
    /// </summary>
    public AccessLogConfig AccessLog
    {
        get => this.accessLog;
        set => this.accessLog = value;
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private fvray shell = new fvray()
    {
        kabxw = new ShellType?(ShellType.None),
        dqgte = dmxgl.tacea,
        axxsd = dmxgl.tacea
    };

    /// <summary>
    /// Gets or sets the Shell access settings.
    /// </summary>
    public fvray Shell
    {
        get => this.shell;
        set => this.shell = value;
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private AllowlistConfig allowlist = new AllowlistConfig();

    /// <summary>
    /// Gets or sets the allowlist behavior settings.
    /// </summary>
    public AllowlistConfig Allowlist
    {
        get => this.allowlist;
        set => this.allowlist = value;
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private UserDefaults userDefaults = new UserDefaults();

    /// <summary>
    /// Gets or sets the default settings for new users.
    /// </summary>
    public UserDefaults UserDefaults
    {
        get => this.userDefaults;
        set => this.userDefaults = value;
    }
}
