/*
 * Holds fixed defaults for the server: ports, bind addresses, protocol switches, password and
 * user-name rules, log levels, timeouts and size limits. Plain values are consts, while arrays,
 * TimeSpans, the Regex and values built from other members are static readonly, since they cannot
 * be compile-time constants. Static initializers run in textual order, so SftpBindings sees
 * SftpAddresses and SftpPort already set.
 */
#pragma warning disable SA1028

using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Terminal;
using Rebex.SftpServer.Users;
using Serilog.Events;

namespace qdhhk
{
    public static class ServerDefaults
    {
        /// <summary>
        /// This is a range test on the underlying enum values, so it accepts every
        /// HashingAlgorithmId numerically between SHA256 and SHA512 inclusive.
        /// </summary>
        public static bool IsSupportedPasswordHashAlgorithm(HashingAlgorithmId algorithm) =>
            algorithm >= HashingAlgorithmId.SHA256 && algorithm <= HashingAlgorithmId.SHA512;

        public const bool AllowPortForwarding = false;

        public const string PasswordHashAlgorithmError = "Password hash algorithm must be SHA256, SHA384 or SHA512";
        /// <summary>
        /// The default is SHA512, the upper end of the range that IsSupportedPasswordHashAlgorithm
        /// accepts.
        /// </summary>
        public const HashingAlgorithmId PasswordHashAlgorithm = HashingAlgorithmId.SHA512;

        public const int MinPasswordLength = 8;
        public const int MaxPasswordLength = 256;

        public const int MaxSessions = 20;

        public const bool AllowSftp = true;

        /// <summary>
        /// A name must be 1 to 128 ASCII letters, digits, underscores, at signs, hyphens or
        /// periods. The ^ and $ anchors force the whole name to match, not just a substring.
        /// </summary>
        public const string UserNamePattern = "^[a-zA-Z0-9_\\@\\-\\.]{1,128}$";
        public const LogEventLevel EventLogLevel = LogEventLevel.Warning;
        public const LogEventLevel ConsoleLogLevel = LogEventLevel.Information;

        public const bool AllowShell = false;

        public const int SftpPort = 22;

        public const int WebAdminPort = 8880;

        public static readonly IPAddress[] WebAdminAddresses = new[] { IPAddress.Any };

        public static readonly IPAddress[] ListenAddresses = new[] { IPAddress.Any };

        /// <summary>
        /// SFTP defaults to both the IPv4 and IPv6 wildcard addresses, while WebAdminAddresses and
        /// ListenAddresses use only IPv4.
        /// </summary>
        public static readonly IPAddress[] SftpAddresses =
            {
                IPAddress.Any,
                IPAddress.IPv6Any
            };

        public static readonly string[] DefaultPatterns = new[] { ag.aw(11149) };

        public const bool AllowScp = false;

        public const bool AllowUpload = true;

        public const bool AllowDownload = true;

        public const bool AllowTunneling = false;

        public static readonly int? MaxConnections = default;

        public static readonly fpkvh[] SftpBindings =
            veimp.xurgi<IPAddress, fpkvh>(SftpAddresses, h => new fpkvh(new IPEndPoint(h, SftpPort), true, true));

        /// <summary>
        /// This is an empty array rather than null, so it can be enumerated without a null check.
        /// </summary>
        public static readonly ejyvm[] AdminBindings = Array.Empty<ejyvm>();

        public static readonly rzpmm HostKeyMode = rzpmm.rxdvq;

        public static readonly string[] Ciphers = new[] { ag.aw(11255) };
        public static readonly string[] KeyExchangeAlgorithms = new[] { ag.aw(11255) };
        public static readonly string[] MacAlgorithms = new[] { ag.aw(11255) };
        public static readonly string[] HostKeyAlgorithms = new[] { ag.aw(11255) };

        /// <summary>
        /// Regular expression pattern for custom software versions
        /// </summary>
        public const string SoftwareVersionPattern = "^[\\w\\.]*$";

        /// <summary>
        /// ECMAScript mode limits \w to [a-zA-Z0-9_], which matches SoftwareVersionError. Because
        /// the pattern uses *, an empty version also matches.
        /// </summary>
        public static readonly Regex SoftwareVersionRegex = new Regex(SoftwareVersionPattern, RegexOptions.ECMAScript | RegexOptions.Compiled);

        public const string SoftwareVersionError = "Custom software version must contain only alphanumeric characters, underscores (_) or periods (.)";

        public const int HistoryLength = 10 * 24;

        public static readonly TimeSpan LogRetention = TimeSpan.FromDays(1);

        public static readonly TimeSpan BanDuration = TimeSpan.FromDays(1);
        public static readonly TimeSpan LoginTimeout = TimeSpan.FromSeconds(30);
        /// <summary>
        /// 5 * 60 seconds is five minutes.
        /// </summary>
        public static readonly TimeSpan IdleTimeout = TimeSpan.FromSeconds(5 * 60);

        /// <summary>
        /// 1024 * 1024 * 1024 is 1,073,741,824 bytes (1 GiB), which still fits in int. One more
        /// factor of two would overflow the constant int expression and fail to compile.
        /// </summary>
        public const long MaxLogFileSize = 1024 * 1024 * 1024;

        /// <summary>
        /// 16 * 1024 * 1024 is 16,777,216 bytes.
        /// </summary>
        public const long MaxMessageSize = 1024 * 1024 * 16;

        public static readonly IPEndPoint SftpEndPoint = new IPEndPoint(IPAddress.Any, SftpPort);
        public static readonly TimeSpan FailedLoginWindow = TimeSpan.FromMinutes(15);

        public static readonly TimeSpan LockoutDuration = TimeSpan.FromMinutes(15);

        /// <summary>
        /// This is static readonly rather than const, so other assemblies read it at run time
        /// instead of copying the value in.
        /// </summary>
        public static readonly int MaxFailedLogins = 10;
        public const PasswordAuthMode DefaultPasswordAuthMode = PasswordAuthMode.WindowsNetwork;
        public const LogEventLevel FileLogLevel = LogEventLevel.Debug;
        public const ShellType DefaultShellType = ShellType.None;

        /// <summary>
        /// Environment.SystemDirectory is read once, when the class is first initialized.
        /// </summary>
        public static readonly string CommandShellPath = Path.Combine(Environment.SystemDirectory, ag.aw(11216));

        public static readonly string DataDirectory = kugac.uqqaz;
    }
}
