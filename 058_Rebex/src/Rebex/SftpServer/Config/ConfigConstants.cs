/*
 * Holds the server's fixed settings as constants and static read-only values: password hashing
 * defaults and length bounds, the username pattern, security log levels, the default listening
 * endpoint and host option, version-name validation, cleanup and authentication timings, and
 * minimum backup sizes. Static read-only fields are initialized in the order they are written, so
 * a field built from other fields must stay below them. The one method checks a hash algorithm id
 * against a numeric range.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config.RuntimeConfig.HostOptions;
using Rebex.SftpServer.Users;
using Serilog.Events;

namespace Rebex.SftpServer.Config
{
	public static class ConfigConstants
	{
		/// <summary>
		/// The message names the same three algorithms that IsSupportedPasswordHashAlgorithm
		/// accepts and that CryptoConfigurationValue lists as supported.
		/// </summary>
		public const string ArgumentException_PasswordHashingSaltAndHashAlgorithm_Format =
			"Password hash algorithm must be SHA256, SHA384 or SHA512";

		#region Password Encryption Parameters

		public const HashingAlgorithmId DefaultHashingAlgorithm = HashingAlgorithmId.SHA512;

		public const int PasswordQualityValidation_MinimumPasswordLength = 8;

		public const int PasswordQualityValidation_MaximumPasswordLength = 256;

		public const int PbKdf2Iterations = 20;

		public const bool HashingAlgorithmForceUseFixedSalt = false;

		#endregion

		#region User Parameters

		/// <summary>
		/// Anchored at both ends, so the whole name must be 1 to 128 ASCII letters, digits,
		/// underscores, at signs, hyphens or periods; "ops.admin@site" matches, while "a b" fails
		/// on the space.
		/// </summary>
		public const string User_UsernameRegexPatternFormat = @"^[a-zA-Z0-9_\@\-\.]{1,128}$";

		public const LogEventLevel SecurityLog_InvalidUserEntryAttemp_Level =
			LogEventLevel.Warning;

		public const LogEventLevel SecurityLog_InvalidPasswordAttemp_Level =
			LogEventLevel.Information;

		#endregion

		#region Server Custom Options

		public const bool IpAddressHostOption_UseNatForwardingAndMaxRequestSizeOption = false;

		public const int DefaultPort = 22;

		/// <summary>
		/// IPAddress.Any makes the default endpoint listen on every IPv4 interface.
		/// </summary>
		public static readonly IPAddress DefaultIpAddress = IPAddress.Any;

		public const bool DefaultHostOption_FirstFlag = true;

		public const bool DefaultHostOption_SecondFlag = true;

		public const bool DefaultHostOption_ThirdFlag = false;

		public static readonly int? FileMaskPathSegmentSeparator = null;

		/// <summary>
		/// Built from DefaultIpAddress, which must stay declared above this field; otherwise it
		/// would still be null when this initializer runs.
		/// </summary>
		public static readonly IpAddressHostOption DefaultHostOption =
			new IpAddressHostOption(new IPEndPoint(DefaultIpAddress, DefaultPort), true, true);

		public static readonly string[] DefaultList1 = { "" };

		public static readonly string[] DefaultList2 = { "" };

		public static readonly string[] DefaultList3 = { "" };

		public static readonly string[] DefaultList4 = { "" };

		#endregion

		#region Data Constants

		/// <summary>
		/// The star also lets an empty name match. VersionNameMatchRegex compiles this with
		/// RegexOptions.ECMAScript, under which \w covers only ASCII letters, digits and
		/// underscore, so accented letters are rejected.
		/// </summary>
		public const string VersionNamePattern = @"^[\w\.]*$";

		/// <summary>
		/// Regex match evaluator for a version name.
		/// </summary>
		public static readonly Regex VersionNameMatchRegex = new Regex(VersionNamePattern,
			RegexOptions.Compiled | RegexOptions.ECMAScript);

		public const string Validation_ErrorMessageVersionNameFormat =
			"Custom software version must contain only alphanumeric characters, underscores (_) or periods (.)";

		#endregion

		#region Time Duration Constants

		public const int UrlDeploymentDirDownloadIntervalMins = 240; // 4 Hours

		public static readonly TimeSpan FileCleanupMaxTempFileAge = TimeSpan.FromDays(1);
		public static readonly TimeSpan FileCleanupStartedSftpTransferAbortTimeOut = TimeSpan.FromDays(1);
		public static readonly TimeSpan FileCleanupHardLinkImmunityTime = TimeSpan.FromSeconds(30);
		public static readonly TimeSpan Auth_FailedAuthDelayMax = TimeSpan.FromSeconds(300);

		#endregion

		#region Core Option Limits

		public const long CoreOptionMinimumValue_MaxLatestFileBackupTotalFileSizeLimit_Bytes = 1073741824L; // 1 GB
		public const long CoreOptionMinimumValue_MaxShortTermFileBackupTotalFileSizeLimit_Bytes = 16777216L; // 16 MB

		#endregion

		// Default host

		public static readonly IPEndPoint DefaultIpEndpoint = new IPEndPoint(IPAddress.Any, DefaultPort);

		public static readonly TimeSpan ProcessCurrentUser_Refresh_ThresholdMinutes = TimeSpan.FromMinutes(15);

		public static readonly TimeSpan ProcessCurrentUser_Cleanup_ThresholdMinutes = TimeSpan.FromMinutes(15);

		public static readonly int? IpAddressHostOption_FtpsSslMaxVersion = 10;

		public const PasswordAuthMode IpAddressHostOption_UserAuthPasswordModeOption =
			PasswordAuthMode.WindowsNetwork;

		/// <summary>
		/// Returns true for any id whose numeric value lies between those of SHA256 and SHA512
		/// inclusive. This depends on the enum's numbering, whereas
		/// CryptoConfigurationValue.SupportedHashingAlgorithms names the three algorithms
		/// explicitly.
		/// </summary>
		public static bool IsSupportedPasswordHashAlgorithm(HashingAlgorithmId algorithm)
		{
			return algorithm >= HashingAlgorithmId.SHA256 && algorithm <= HashingAlgorithmId.SHA512;
		}
	}
}
