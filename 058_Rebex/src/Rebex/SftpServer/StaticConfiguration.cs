/*
 * Collects default values and validation rules for the server settings. Simple values are
 * constants, while arrays, TimeSpans, endpoints, the compiled regex and the platform shell paths
 * are static readonly fields. Those are set at type initialization in declaration order, which
 * matters where one field is built from another.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Terminal;
using Rebex.SftpServer.Users;
using Serilog.Events;

namespace Rebex.SftpServer;
using Path = System.IO.Path;

public static class StaticConfiguration
{
    public const bool SftpPasswordAuthDefault = false;

    public const string PasswordHashingAlgorithmExceptionMessage = "Password hash algorithm must be SHA256, SHA384 or SHA512";
    public const HashingAlgorithmId SftpPasswordHashingAlgorithmDefault = HashingAlgorithmId.SHA512;
    public const int SftpPasswordHashingMemoryCostMinimumDefault = 8;
    public const int SftpPasswordHashingOutputSizebytesDefault = 32 * 8; // 256
    public const int SftpPasswordHashingIterationsDefault = 20;
    public const bool SftpSshShowSoftwareVersionDefault = true;
    /// <summary>
    /// Allows 1 to 128 characters drawn from ASCII letters, digits, underscore, @, hyphen and
    /// period.
    /// </summary>
    public const string UserNamePattern = "^[a-zA-Z0-9_\\@\\-\\.]{1,128}$";
    public const LogEventLevel AuthenticationAttemptLoggingLogLevelDefault = LogEventLevel.Warning;
    public const LogEventLevel ClientSessionLoggingLogEventLevelDefault = LogEventLevel.Information;
    public const bool ShellLoggingDefault = false;
    public const int SftpPortDefault = 22;
    public const int ConnAddressLocalPortDefault = 8880;
    public const bool NoColorDefault = false;
    public const bool FtpLoggingEnabledDefault = true;
    public const bool SshLoggingEnabledDefault = true;
    public const bool IndentJsonDefault = false;
    public const bool FullDescriptionDefault = false;
    /// <summary>
    /// The * permits an empty name. Combined with RegexOptions.ECMAScript below, \w matches only
    /// ASCII letters, digits and underscore.
    /// </summary>
    public const string CustomSoftwareNameMatcher = "^[\\w\\.]*$";
    public const string CustomSoftwareNameExceptionMessage = "Custom software version must contain only alphanumeric characters, underscores (_) or periods (.)";
    public const int ConsoleWidthDefault = 240;
    /// <summary>
    /// 1024 * 1024 * 1024 is computed as int, giving 1,073,741,824, which stays below int.MaxValue
    /// of 2,147,483,647 before widening to long.
    /// </summary>
    public const long SizeLimitBytesDefault = 1024 * 1024 * 1024; // 1GiB
    public const long ChunkSizeDefault = 16 * 1024 * 1024; // 16MiB
    public const PasswordAuthMode SftpPasswordAuthModeDefault = PasswordAuthMode.WindowsNetwork;
    public const LogEventLevel DiagnosticLogLevelDefault = LogEventLevel.Debug;
    public const ShellType InteractiveLoginShellTypeDefault = ShellType.None;

    /// <summary>
    /// This is a range check on the enum's underlying values, so it accepts SHA256, SHA512 and any
    /// member declared numerically between them.
    /// </summary>
    public static bool IsAcceptedPasswordHashingAlgorithm(HashingAlgorithmId id) => id is >= HashingAlgorithmId.SHA256 and <= HashingAlgorithmId.SHA512;

    public static readonly IPAddress[] ListenIPv4AddressesDefault = new[] { IPAddress.Any };
    public static readonly IPAddress[] FtpListenAddressesDefault = new[] { IPAddress.Any };
    public static readonly IPAddress[] ListenAddressesDefault = new[] { IPAddress.Any, IPAddress.IPv6Any };
    public static readonly string[] LocalHostNamesDefault = new[] { "localhost" };
    public static readonly int? ListenPortDefault = null;
    public static readonly SftpNetworkEndpoint[] SftpNetworkEndpointsDefault =
        ListenAddressesDefault.MapArray(static ip => new SftpNetworkEndpoint(new IPEndPoint(ip, SftpPortDefault), true, true, false));
    /// <summary>
    /// An empty array means FTP has no listening endpoint unless one is configured.
    /// </summary>
    public static readonly FtpNetworkEndpoint[] FtpNetworkEndpointsDefault = Array.Empty<FtpNetworkEndpoint>();
    public static readonly HostKeyProvisioningState HostkeyAutogenerationModeActivationConditionDefault = HostKeyProvisioningState.MissingHostKeys;
    public static readonly string[] SftpCertificateChainStoresDefault = new[] { "__INTERMEDIATE" };
    public static readonly string[] FtpCertificateChainStoresDefault = new[] { "__INTERMEDIATE" };
    public static readonly string[] SftpClientCertificateStoresDefault = new[] { "__INTERMEDIATE" };
    public static readonly string[] FtpClientCertificateStoresDefault = new[] { "__INTERMEDIATE" };

    public static readonly Regex CustomSoftwareNameMatcherRegex = new(CustomSoftwareNameMatcher, RegexOptions.Compiled | RegexOptions.ECMAScript);

    public static readonly TimeSpan PasswordExpirationDefault = TimeSpan.FromDays(1);
    public static readonly TimeSpan PasswordExpirationWarningOffsetDefault = TimeSpan.FromDays(1);

    public static readonly TimeSpan SshMissingAuthenticatorLimitDefault = TimeSpan.FromSeconds(30);
    public static readonly TimeSpan FtpMissingAuthenticatorLimitDefault = TimeSpan.FromSeconds(300);

    public static readonly IPEndPoint ConnAddressDefault = new(IPAddress.Any, 22);
    public static readonly TimeSpan CleanupTimeDefault = TimeSpan.FromMinutes(15);
    public static readonly TimeSpan IdleTimeDefault = TimeSpan.FromMinutes(15);
    public static readonly int ConcurrentSessionsDefault = 10;

    /// <summary>
    /// Both shell paths are computed when the type initializes, whatever the platform the server
    /// runs on.
    /// </summary>
    public static readonly string CustomShellProgramPathDefaultForWindows = Path.Combine(Environment.SystemDirectory, "cmd.exe");
    public static readonly string CustomShellProgramPathDefaultForNonWindows = PathUtils.DefaultShellPath;
}
