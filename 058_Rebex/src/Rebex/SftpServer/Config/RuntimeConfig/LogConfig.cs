/*
 * Holds logging settings: either a path to a custom logging configuration file, or separate
 * settings for the access log and the server log. Each constructor fills only its own set of
 * properties and leaves the other set null.
 */
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using System;
using JetBrains.Annotations;
using Serilog.Events;

namespace Rebex.SftpServer.Config.RuntimeConfig {
	/// <summary>
	/// Configuration of logging.
	/// </summary>
	public class LogConfig {
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <example>
		/// Network logging: <c>udp://127.0.0.1:999</c>.
		/// </example>
		public LogConfig(string customConfigurationFile) => CustomConfigurationFile = customConfigurationFile ?? throw new ArgumentNullException(nameof(customConfigurationFile));

		/// <summary>
		/// CustomConfigurationFile stays null with this constructor.
		/// </summary>
		public LogConfig(AccessLog access, AccessLog server) {
			Access = access;
			Server = server;
		}

		public AccessLog Access { get; }
		public AccessLog Server { get; }

		/// <summary>
		/// If specified, rest of the custom configuration will be ignored (besides external overrides)
		/// </summary>
		public string CustomConfigurationFile { get; set; }

		public class AccessLog {
			/// <summary>
			/// No location, Information level and no file-count limit.
			/// </summary>
			[NotNull]
			public static AccessLog Disabled { get; } = new AccessLog(null, LogEventLevel.Information, null);

			public AccessLog(string location, LogEventLevel minLevel, int? maxFileCount) {
				// A null count passes this check, because comparing null with 0 is false; 0 or
				// below throws.
				if (maxFileCount <= 0)
					throw new ArgumentOutOfRangeException(nameof(maxFileCount), ErrorMessages.MaxFileCountNegative);

				Location = location;
				MinLevel = minLevel;
				MaxFileCount = maxFileCount;
			}

			public string Location { get; }

			/// <summary>
			/// A null or blank location gives null; any other value goes through path expansion.
			/// </summary>
			[CanBeNull]
			public string ResolvedLocation => string.IsNullOrWhiteSpace(Location) ? null : Expansion.ExpandPathChars(Location);
			/// <summary>
			/// Unlike the other properties, MinLevel can be changed after construction.
			/// </summary>
			public LogEventLevel MinLevel { get; set; }
			public int? MaxFileCount { get; }
		}
	}
}
