/*
 * Carries SSH protocol settings as init-only properties, so values are fixed once an instance is
 * created.
 */
using System;
using JetBrains.Annotations;

namespace Rebex.SftpServer.Config.RuntimeConfig;

/// <summary>
/// SSH protocol settings.
/// </summary>
[PublicAPI]
public class SshConfig
{
    public string? ServerIdentification { get; init; }

    /// <summary>
    /// Algorithm lists default to empty arrays rather than null.
    /// </summary>
    public string[] KeyExchangeAlgorithms { get; init; } = Array.Empty<string>();

    public string[] HostKeyAlgorithms { get; init; } = Array.Empty<string>();

    public string[] EncryptionAlgorithms { get; init; } = Array.Empty<string>();

    public string[] MacAlgorithms { get; init; } = Array.Empty<string>();

    public string? Banner { get; init; }

    /// <summary>
    /// Unset limits stay at their defaults: 0 for the data limit and TimeSpan.Zero for the
    /// intervals.
    /// </summary>
    public long RekeyDataLimit { get; init; }

    public TimeSpan RekeyInterval { get; init; }

    public TimeSpan IdleTimeout { get; init; }
}
