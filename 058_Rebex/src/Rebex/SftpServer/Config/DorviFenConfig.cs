using System;
using Rebex.Security.Cryptography;

namespace Rebex.SftpServer.Config;

/// <summary>
/// The server's fixed configuration rules and defaults. Written from its callers, UsersSectionValidator
/// and SftpLockoutCounterConfig; the same values stand in qdhhk.ServerDefaults and mhtpo, which don't
/// build (10 failed logins, 15 minutes of lockout, a 15-minute window).
/// </summary>
public static class DorviFenConfig
{
	public static readonly int? DefaultLockoutThreshold = 10;

	public static readonly TimeSpan DefaultLockoutDuration = TimeSpan.FromMinutes(15);

	public static readonly TimeSpan DefaultLockoutResetInterval = TimeSpan.FromMinutes(15);

	/// <summary>
	/// SHA256, SHA384 or SHA512, the range of the enum between them.
	/// </summary>
	public static bool IsPasswordHashAlgorithmSupported(HashingAlgorithmId algorithm) =>
		algorithm >= HashingAlgorithmId.SHA256 && algorithm <= HashingAlgorithmId.SHA512;
}
