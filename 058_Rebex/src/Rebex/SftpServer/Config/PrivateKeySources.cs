/*
 * Collects private keys with at most one key per key algorithm. TryAddKey reports a duplicate
 * algorithm through a message rather than an exception. Keys are exposed read-only, in the order
 * they were added.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Rebex.Net;

namespace Rebex.SftpServer.Config;

/// <summary>
/// Data container for loaded private keys.
/// </summary>
public class PrivateKeySources
{
    public IReadOnlyList<SshPrivateKey> Keys => keys.AsReadOnly();

    public bool TryAddKey(SshPrivateKey key, [NotNullWhen(false)] out string? errorMessage)
    {
        ArgumentNullException.ThrowIfNull(key, nameof(key));

        if (keys.Any(t => t.KeyAlgorithm == key.KeyAlgorithm))
        {
            errorMessage = "Key with the same algorithm has already been added.";
            return false;
        }
        keys.Add(key);
        errorMessage = null;
        return true;
    }
    private readonly List<SshPrivateKey> keys = new List<SshPrivateKey>();
}
