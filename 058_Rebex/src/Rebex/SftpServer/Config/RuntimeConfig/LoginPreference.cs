/*
 * Holds settings for resolving principals (password state, hashing and salt defaults, an optional
 * user-directory pattern) and login preferences, which wrap a required brute-force protection
 * setting.
 */
using System;
using JetBrains.Annotations;
using Rebex.Security.Cryptography;

namespace Rebex.SftpServer.Config.RuntimeConfig {
	/// <summary>
	/// Configuration of Principal resolution.
	/// </summary>
	public class PrincipalResolveConfig {
		public bool PasswordSet { get; set; }

		/// <summary>
		/// Argon2 is used unless another algorithm is set.
		/// </summary>
		public HashingAlgorithmId PasswordHashAlgorithm { get; set; } = HashingAlgorithmId.Argon2;

		/// <summary>
		/// Salt size is 20 unless set otherwise.
		/// </summary>
		public int PasswordSaltSize { get; set; } = 20;

		[CanBeNull]
		public System.Text.RegularExpressions.Regex UserDirectory { get; set; }
	}

	/// <summary>
	/// Login preferences.
	/// </summary>
	public class LoginPreference {
		/// <summary>
		/// A null argument throws, so BruteForcePreference is never null.
		/// </summary>
		public LoginPreference(BruteForceProtectionConfig bruteForcePreference) => BruteForcePreference = bruteForcePreference ?? throw new ArgumentNullException(nameof(bruteForcePreference));

		/// <summary>
		/// Configuration of brute force protection.
		/// </summary>
		public BruteForceProtectionConfig BruteForcePreference { get; }
	}
}
