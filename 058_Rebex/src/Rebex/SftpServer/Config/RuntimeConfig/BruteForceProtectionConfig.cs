using System;
using JetBrains.Annotations;

namespace Rebex.SftpServer.Config.RuntimeConfig {
	/// <summary>
	/// Configuration of brute force protection.
	/// </summary>
	public class BruteForceProtectionConfig {
		/// <summary>
		/// Holds the default threshold, lockout and reset period; whether protection is really off
		/// depends on the default threshold being null.
		/// </summary>
		public static BruteForceProtectionConfig Disabled { get; } = new BruteForceProtectionConfig(Defaults.BruteForceProtectionThreshold, Defaults.BruteForceLockoutDuration, Defaults.BruteForceResetCounterPeriod);

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="threshold">Number of failed attempts. <c>null</c> if disabled.</param>
		/// <exception cref="ArgumentException">Thrown if some one of the values is invalid.</exception>
		public BruteForceProtectionConfig(int? threshold, TimeSpan lockoutDuration, TimeSpan resetCounterPeriod) {
			// A null threshold skips the range check, and zero is still accepted.
			if (threshold != null) {
				if (threshold < 0)
					throw new ArgumentException(ErrorMessages.BruteForcePreferenceThresholdBelowZero);
			}
			// Zero and negative durations are rejected, as is a negative threshold, so a built
			// instance always has positive timings.
			if (lockoutDuration <= TimeSpan.Zero)
				throw new ArgumentException(ErrorMessages.BruteForcePreferenceLockoutBelowZero);
			if (resetCounterPeriod <= TimeSpan.Zero)
				throw new ArgumentException(ErrorMessages.BruteForcePreferenceResetCounterBelowZero);
			// The counter period may not be shorter than the lockout; for example a 5 minute
			// lockout with a 1 minute period throws, while equal values pass.
			if (resetCounterPeriod < lockoutDuration) {
				throw new ArgumentException(ErrorMessages.BruteForcePreferenceResetPeriodLtLockoutDuration);
			}

			ThresholdCount = threshold;
			LockoutDuration = lockoutDuration;
			ResetCounterPeriod = resetCounterPeriod;
		}

		/// <summary>
		/// Gets number of failed attempts. <c>null</c> if disabled.
		/// </summary>
		public int? ThresholdCount { get; }

		/// <summary>
		/// Gets duration of lockout.
		/// </summary>
		public TimeSpan LockoutDuration { get; }

		/// <summary>
		/// Gets time after which is failed attempt counter reset.
		/// </summary>
		public TimeSpan ResetCounterPeriod { get; }
	}
}
