/*
 * Holds the SFTP server's shared constants and read-only defaults: password hashing, user-name and
 * version rules, log levels, listen addresses and ports, timeouts, size limits, ban policy and
 * shell paths. Static readonly fields are set once, in textual order, when the class is first
 * used. A field built from another readonly field must therefore stay below it. Consts are inlined
 * at compile time and do not depend on this order.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Terminal;
using Rebex.SftpServer.Users;
using Serilog.Events;

namespace Rebex.SftpServer.Common;
using Path = System.IO.Path;

public static class Defaults
{
	public const bool DefaultStateChangeAlerts = false;

	// pass phrase settings
	public static readonly PasswordHashSettings DefaultShaPasswordHashSettings = new ShaPasswordHashSettings(
		DefaultPasswordHashAlgorithm,
		SaltLength,
		SaltOrder.SaltThenPassword);

	/// <summary>
	/// One shared hasher instance is created with SaltLength as its salt size, so changing
	/// SaltLength affects both this hasher and the SHA settings above.
	/// </summary>
	public static readonly Argon2PasswordHasher DefaultPasswordHasher = new(new Argon2Settings(Argon2Type.Argon2id, 4, 3, 65536), SaltLength, 32);


	public const string PasswordHashAlgorithmErrorMessage = "Password hash algorithm must be SHA256, SHA384 or SHA512";
	public const HashingAlgorithmId DefaultPasswordHashAlgorithm = HashingAlgorithmId.SHA512;

	public const int MinPasswordLength = 8;
	public const int MaxPasswordLength = 256;
	public const int SaltLength = 20;
	public const bool DefaultPasswordOption = true;

	/// <summary>
	/// The pattern is anchored at both ends and allows 1 to 128 letters, digits, underscores, at
	/// signs, hyphens or periods; for example "jane.doe@corp" matches, while "jane doe" fails on
	/// the space.
	/// </summary>
	public const string UserNamePattern = "^[a-zA-Z0-9_\\@\\-\\.]{1,128}$";

	public const LogEventLevel DefaultWarningLogLevel = LogEventLevel.Warning;
	public const LogEventLevel DefaultInformationLogLevel = LogEventLevel.Information;
	public const bool DefaultLogOption = false;
	public const int DefaultSshPort = 22;
	public const int DefaultWebPort = 8880;
	public static readonly IPAddress[] DefaultSshAddresses = [IPAddress.Any];
	public static readonly IPAddress[] DefaultWebAddresses = [IPAddress.Any];
	/// <summary>
	/// DefaultSshEndpoints is built from this array, so the array must stay declared above it;
	/// otherwise it would still be null when the endpoints are created.
	/// </summary>
	public static readonly IPAddress[] DefaultListenAddresses = [IPAddress.Any, IPAddress.IPv6Any];
	public static readonly string[] DefaultAllowedHosts = ["localhost"];
	public const bool DefaultSwitch1 = false;
	public const bool DefaultSwitch2 = true;
	public const bool DefaultSwitch3 = true;
	public const bool DefaultSwitch4 = false;
	public const bool DefaultSwitch5 = false;
	public static readonly int? DefaultMaxConnections = null;
	/// <summary>
	/// Each wildcard address is paired with port 22, which yields one SSH endpoint for IPv4 and one
	/// for IPv6.
	/// </summary>
	public static readonly ListenEndpoint[] DefaultSshEndpoints = DefaultListenAddresses.SelectToArray(address => new ListenEndpoint(new IPEndPoint(address, DefaultSshPort), true, true, false));

	public const PasswordAuthMode DefaultPasswordAuthMode = PasswordAuthMode.WindowsNetwork;

	/// <summary>
	/// The check relies on the enum's numeric order, so any member whose value lies between SHA256
	/// and SHA512 is accepted.
	/// </summary>
	public static bool IsSupportedPasswordHashAlgorithm(HashingAlgorithmId algorithm) => algorithm >= HashingAlgorithmId.SHA256 && algorithm <= HashingAlgorithmId.SHA512;

	public static readonly ConfigEntry[] DefaultEntries = [];

	public static readonly OperatingMode DefaultOperatingMode = OperatingMode.Standard;

	public const LogEventLevel DefaultDebugLogLevel = LogEventLevel.Debug;
	public const ShellType DefaultShellType = ShellType.None;

	public static readonly string[] FileSystemReservedKeys = ["__INTERMEDIATE"];

	public static readonly string[] AzureBlobReservedKeys = ["__INTERMEDIATE"];

	public static readonly string[] InMemoryReservedKeys = ["__INTERMEDIATE"];
	public static readonly string[] SqlServerReservedKeys = ["__INTERMEDIATE"];

	public const string SoftwareVersionPattern = @"^[\w\.]*$";

	/// <summary>
	/// With the ECMAScript option, \w matches only ASCII letters, digits and underscore. "1.2_beta"
	/// therefore passes, "1.2-beta" fails, and the empty string passes because of the star.
	/// </summary>
	public static readonly Regex SoftwareVersionRegex = new(SoftwareVersionPattern, RegexOptions.Compiled | RegexOptions.ECMAScript);

	public const string SoftwareVersionErrorMessage = "Custom software version must contain only alphanumeric characters, underscores (_) or periods (.)";

	public const int DefaultTimeoutSeconds = 240;
	public static readonly TimeSpan DefaultSessionTimeout = TimeSpan.FromHours(1);
	public static readonly TimeSpan DefaultIdleTimeout = TimeSpan.FromMinutes(10);
	public static readonly TimeSpan DefaultAuthenticationTimeout = TimeSpan.FromSeconds(30);
	public static readonly TimeSpan DefaultShutdownTimeout = TimeSpan.FromSeconds(300);

	/// <summary>
	/// 1024 * 1024 * 1024 = 1,073,741,824 is computed in int arithmetic, which fits below
	/// int.MaxValue before widening to long.
	/// </summary>
	public const long DefaultMaxFileSize = 1024 * 1024 * 1024; // 1 GiB
	public const long DefaultBufferSize = 16 * 1024 * 1024; // 16 MiB

	public static readonly IPEndPoint DefaultSshEndPoint = new(IPAddress.Any, DefaultSshPort);
	public static readonly TimeSpan DefaultBanDuration = TimeSpan.FromMinutes(15);
	public static readonly TimeSpan DefaultBanWindow = TimeSpan.FromMinutes(15);

	public static readonly int DefaultMaxFailedAttempts = 10;

	/// <summary>
	/// The path is resolved from the system directory once, at type initialization.
	/// </summary>
	public static readonly string DefaultShellPath = Path.Combine(Environment.SystemDirectory, "cmd.exe");
	public static readonly string DefaultTargetPath = PathUtility.TargetDirectory;
}
