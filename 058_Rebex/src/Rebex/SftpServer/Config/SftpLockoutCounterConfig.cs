/*
 * Holds an immutable account-lockout policy: an optional failure threshold, how long a lockout
 * lasts, and when the counter resets. The constructor rejects combinations that break its checks.
 */
using System;

namespace Rebex.SftpServer.Config
{
	public class SftpLockoutCounterConfig
	{
		public int? Threshold { get; }

		public TimeSpan LockoutDuration { get; }

		public TimeSpan ResetInterval { get; }

		public SftpLockoutCounterConfig(int? threshold, TimeSpan lockoutDuration, TimeSpan resetInterval)
		{
			// A null threshold passes this check, and so does zero, because only values below zero
			// throw.
			if (threshold is < 0)
				throw new ArgumentException("Threshold must be a positive number.");

			if (lockoutDuration <= TimeSpan.Zero)
				throw new ArgumentException("Lockout duration must be a positive time interval.");

			if (resetInterval <= TimeSpan.Zero)
				throw new ArgumentException("Reset counter period must be a positive time period.");

			// Equal values pass, e.g. 15 minutes for both; only a reset interval shorter than the
			// lockout duration throws.
			if (resetInterval < lockoutDuration)
				throw new ArgumentException("Reset counter period must be greater than lockout duration.");

			Threshold = threshold;
			LockoutDuration = lockoutDuration;
			ResetInterval = resetInterval;
		}

		/// <summary>
		/// Built once from DorviFenConfig defaults, so those defaults must satisfy the checks above
		/// or type initialization fails.
		/// </summary>
		public static SftpLockoutCounterConfig Default { get; } = new(
			threshold: DorviFenConfig.DefaultLockoutThreshold,
			lockoutDuration: DorviFenConfig.DefaultLockoutDuration,
			resetInterval: DorviFenConfig.DefaultLockoutResetInterval);
	}
}
