/*
 * Holds OIDC authentication settings, set only through object initializers.
 */
using System;
using JetBrains.Annotations;

namespace Rebex.SftpServer.Config.RuntimeConfig {
	/// <summary>
	/// Configuration of the OIDC authentication.
	/// </summary>
	public class OidcConfig {
		[CanBeNull]
		public string Authority { get; init; }

		/// <summary>
		/// Each array starts empty rather than null, unless an initializer assigns null.
		/// </summary>
		public string[] ValidIssuers { get; init; } = Array.Empty<string>();

		public string[] ValidAudiences { get; init; } = Array.Empty<string>();

		public string[] Scopes { get; init; } = Array.Empty<string>();

		public string[] SigningAlgorithms { get; init; } = Array.Empty<string>();

		[CanBeNull]
		public string ClientId { get; init; }

		/// <summary>
		/// These values default to zero when no initializer sets them.
		/// </summary>
		public long MaxTokenSize { get; init; }

		public TimeSpan ClockSkew { get; init; }

		public TimeSpan MetadataRefreshInterval { get; init; }
	}
}
