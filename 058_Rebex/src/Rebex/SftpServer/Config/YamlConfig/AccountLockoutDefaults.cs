using System;

namespace Rebex.SftpServer.Config.YamlConfig;

/// <summary>
/// The account lockout policy's values where the configuration file leaves them out: the server's
/// defaults. Written from its caller, AccountLockoutPolicyValidator; no file declared it.
/// </summary>
public static class AccountLockoutDefaults
{
	public static TimeSpan LockoutDuration => DorviFenConfig.DefaultLockoutDuration;

	public static TimeSpan ResetCounterPeriod => DorviFenConfig.DefaultLockoutResetInterval;
}
