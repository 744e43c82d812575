/*
 * Init-only SSH options: banner and greeting texts, algorithm lists that default to empty arrays,
 * and optional compression. The maximum packet size and the idle and login timeouts are zero
 * unless set.
 */
using System;

namespace Rebex.SftpServer.Cli;

public class SshSettings
{
	public string? Banner { get; init; }

	public string? Greeting { get; init; }

	public string[] KeyExchangeAlgorithms { get; init; } = Array.Empty<string>();

	public string[] HostKeyAlgorithms { get; init; } = Array.Empty<string>();

	public string[] Ciphers { get; init; } = Array.Empty<string>();

	public string[] MacAlgorithms { get; init; } = Array.Empty<string>();

	public string? Compression { get; init; }

	public long MaxPacketSize { get; init; }

	public TimeSpan IdleTimeout { get; init; }

	public TimeSpan LoginTimeout { get; init; }
}
