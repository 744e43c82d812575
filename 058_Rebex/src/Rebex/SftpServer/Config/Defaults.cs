// Written from its callers (RuntimeConfig's and ServerConfiguration's section defaults, LockoutConfig.Default).
using System;

namespace Rebex.SftpServer.Config;

/// <summary>
/// The defaults of the configuration's sections, where the configuration file leaves them out.
/// </summary>
public static class Defaults
{
	public static class Lockout
	{
		public static int? AttemptsThreshold => DorviFenConfig.DefaultLockoutThreshold;

		public static TimeSpan LockoutDuration => DorviFenConfig.DefaultLockoutDuration;

		public static TimeSpan ResetCounterPeriod => DorviFenConfig.DefaultLockoutResetInterval;
	}

	public static class Logging
	{
		/// <summary>
		/// Log files kept before old ones are removed (Constants.DefaultRetainedLogFileCount).
		/// </summary>
		public static int? MaxFileCount => 10;
	}

	public static class Shell
	{
		/// <summary>
		/// The shell starts in the user's home folder.
		/// </summary>
		public const string HomeFolderPath = "~";

		/// <summary>
		/// The shell's input and output encoding.
		/// </summary>
		public const string Encoding = "utf-8";
	}
}
