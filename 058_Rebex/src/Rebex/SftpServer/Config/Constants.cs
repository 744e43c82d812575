using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Terminal;
using Rebex.SftpServer.Users;
using Serilog.Events;

namespace Rebex.SftpServer.Config;
using Path = System.IO.Path;

/// <summary>
/// All constants should be stored in this class.
/// </summary>
public static class Constants
{
    /// <summary>
    /// Returns true if <paramref name="name"/> is SHA-256, SHA-384 or SHA-512, false otherwise.
    /// </summary>
    public static bool IsStrongDigest(HashingAlgorithmId name)
        => name is >= HashingAlgorithmId.SHA256 and <= HashingAlgorithmId.SHA512;

    /// <summary>
    /// Error message informing that password hash algorithm must be SHA256, SHA384 or SHA512.
    /// </summary>
    public const string PasswordAlgorithmNameNotStrongErrorMessage = "Password hash algorithm must be SHA256, SHA384 or SHA512";

    /// <summary>
    /// By default we use SHA-512.
    /// </summary>
    public const HashingAlgorithmId PasswordDigestAlgoDefault = HashingAlgorithmId.SHA512;

    /// <summary>
    /// The default folder depth.
    /// </summary>
    public const int DefaultFolderDepth = 8;

    /// <summary>
    /// Maximum length allowed for a name.
    /// </summary>
    public const int MaximumNameLength = 256;

    /// <summary>
    /// Number of failed authentication attempts allowed by default.
    /// </summary>
    public const int DefaultMaximumAuthAttempts = 20;

    /// <summary>
    /// By default, delete user personal directory when deleting user.
    /// </summary>
    public const bool DefaultDeleteUserPersonalDirectory = false;

    /// <summary>
    /// By default, role membership cache will be used.
    /// </summary>
    public const bool DefaultUseRoleMembershipCache = true;

    /// <summary>
    /// By default, user membership cache will be used.
    /// </summary>
    public const bool DefaultUseUserMembershipCache = false;

    /// <summary>
    /// By default, the keys will be generated
    /// </summary>
    public static readonly GeneratedKeys DefaultKeyGeneration = GeneratedKeys.RSA2048;

    /// <summary>
    /// The regex representing a valid user/group name.
    /// </summary>
    public const string AllowedUsernameRegex = "^[a-zA-Z0-9_\\@\\-\\.]{1,128}$";

    /// <summary>
    /// Default log level.
    /// </summary>
    public const LogEventLevel FileLogLevelDefault = LogEventLevel.Information;

    /// <summary>
    /// Default console level.
    /// </summary>
    public const LogEventLevel ConsoleLogLevelDefault = LogEventLevel.Warning;

    /// <summary>
    /// Log level used for both file and console when debug mode is on.
    /// </summary>
    public const LogEventLevel DebugModeLogLevel = LogEventLevel.Debug;

    /// <summary>
    /// The default value for '[jail_user_]disable_password_auth_attempt_logging'.
    /// </summary>
    public const bool DefaultDisablePasswordAuthAttemptLoggingValue = false;

    /// <summary>
    /// The default port.
    /// </summary>
    public const int DefaultPort = 22;

    /// <summary>
    /// Default management port, which is only used when a management listening point is set up,
    /// since none are listened on by default.
    /// </summary>
    public const int DefaultManagementPort = 8880;

    /// <summary>
    /// Default listening address and a port.
    /// </summary>
    public static readonly IPEndPoint DefaultIPEndPoint = new(IPAddress.Any, DefaultPort);

    /// <summary>
    /// Default password authentication mode.
    /// </summary>
    public const PasswordAuthMode DefaultPasswordAuthMode = PasswordAuthMode.WindowsNetwork;

    /// <summary>
    /// The default endpoints to listen on (used only when none were provided in the config)
    /// </summary>
    public static readonly IPAddress[] DefaultListeningAddressesIPv4 = [IPAddress.Any];
    /// <summary>
    /// Same value as DefaultListeningAddressesIPv4, which means IPv4 only.
    /// </summary>
    public static readonly IPAddress[] DefaultListeningAddresses = [IPAddress.Any];

    /// <summary>
    /// The default endpoints to listen on (used only when none were provided in the config)
    /// </summary>
    public static readonly IPAddress[] DefaultListeningAddressesIPv4v6 = [IPAddress.Any, IPAddress.IPv6Any];



    /// <summary>
    /// Default endpoints to listen on from IPv4 and IPv6
    /// </summary>
    public static readonly ListeningPointYaml[] DefaultListeningPointsDefault = DefaultListeningAddressesIPv4v6.Select(t => new ListeningPointYaml(new IPEndPoint(t, DefaultPort), true, true, false)).ToArray();

    /// <summary>
    /// Empty by default, so the management interface listens nowhere unless it is set up in the
    /// configuration.
    /// </summary>
    public static readonly ManagementListeningPointYaml[] DefaultManagementListeningPoints = [];

    /// <summary>
    /// The default advertised hosts (used only when none were provided in the config)
    /// </summary>
    public static readonly string[] DefaultAdvertisedHosts = ["localhost"];

    /// <summary>
    /// Default max simultaneous connections.
    /// </summary>
    public static readonly int? DefaultMaximumConnections = null;

    /// <summary>
    /// The maximum idle time after which a client will be disconnected.
    /// </summary>
    public static readonly TimeSpan DefaultMaximumIdleTime = TimeSpan.FromDays(1);

    /// <summary>
    /// The maximum login time after which a client will be disconnected.
    /// </summary>
    public static readonly TimeSpan DefaultMaximumLoginTime = TimeSpan.FromDays(1);

    /// <summary>
    /// The default password authentication delay to prevent brute-forcing (pre-auth)
    /// </summary>
    public static readonly TimeSpan DefaultPreAuthPasswordAuthDelay = TimeSpan.FromSeconds(30);

    /// <summary>
    /// The default password authentication delay to prevent brute-forcing (post-auth)
    /// </summary>
    public static readonly TimeSpan DefaultPostAuthPasswordAuthDelay = TimeSpan.FromSeconds(300);

    /// <summary>
    /// Default time for cached entries to expire.
    /// </summary>
    public static readonly TimeSpan DefaultCacheExpiration = TimeSpan.FromMinutes(15);

    /// <summary>
    /// Default length of an account lockout.
    /// </summary>
    public static readonly TimeSpan DefaultLockoutDuration = TimeSpan.FromMinutes(15);

    /// <summary>
    /// Number of log files kept before old ones are removed.
    /// </summary>
    public static readonly int DefaultRetainedLogFileCount = 10;

    /// <summary>
    /// The support shell
    /// </summary>
    public const ShellType ShellTypeDefault = ShellType.None;

    /// <summary>
    /// Default value of HidePasswordsInUsersInfo.
    /// </summary>
    public const bool HidePasswordsInUsersInfoDefault = false;

    /// <summary>
    /// Default value in MiB for the max file size to be uploaded.
    /// </summary>
    public const long DefaultPerFileMaxSizesLimitDefault = 1_024 * 1_048_576; // 1 GiB

    /// <summary>
    /// Default value in MiB for the max file size to be uploaded in the assigned shell.
    /// </summary>
    public const long DefaultPerFileMaxSizesLimitInShell = 16 * 1_048_576; // 16 MiB

    /// <summary>
    /// Longer lines of a message are rejected or split at this length.
    /// </summary>
    public const int MaximumMessageLineLength = 240;

    /// <summary>
    /// Default value for 'online_status_in_user_info'.
    /// </summary>
    public const bool OnlineStatusInUserInfoDefault = false;

    /// <summary>
    /// Installed cmd.exe path.
    /// </summary>
    public static readonly string WindowsCmdPath = Path.Combine(Environment.SystemDirectory, "cmd.exe");

    /// <summary>
    /// Taken once when the class is first used, so later changes to PathExtension.RootDirectory are
    /// not picked up here.
    /// </summary>
    public static readonly string DefaultRootDirectory = PathExtension.RootDirectory;

    /// <summary>
    /// The pattern of a valid custom software version.
    /// </summary>
    public const string SoftwareVersionRegexPattern = "^[\\w\\.]*$";

    /// <summary>
    /// The regex representing a valid custom software version.
    /// </summary>
    public static readonly Regex SoftwareVersionRegex = new(SoftwareVersionRegexPattern, RegexOptions.Compiled | RegexOptions.ECMAScript);

    /// <summary>
    /// The softare version regex error message
    /// </summary>
    public const string SoftwareVersionRegexErrorMessage = "Custom software version must contain only alphanumeric characters, underscores (_) or periods (.)";

    /// <summary>
    /// By default the software version is sent.
    /// </summary>
    public const bool SendSoftwareVersionDefault = true;

    /// <summary>
    /// By default the server includes TCP_NODELAY to speed up
    /// </summary>
    public const bool UseTcpNoDelayDefault = true;

    /// <summary>
    /// Default value for WelcomeMessage.
    /// </summary>
    public static readonly string[] WelcomeMessageDefault = [];

    /// <summary>
    /// Default value for Message of the Day.
    /// </summary>
    public static readonly string[] MessageOfTheDayDefault = [];

    /// <summary>
    /// Default value for RequestPurposeForAccess.
    /// </summary>
    public static readonly string[] RequestAccessPurposeDefault = [];

    /// <summary>
    /// Default value for ObligationsAfterAccessGranted.
    /// </summary>
    public static readonly string[] ObligationsAfterAccessGrantedDefault = [];
}
