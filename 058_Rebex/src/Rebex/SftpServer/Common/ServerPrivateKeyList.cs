using System.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Rebex.SftpServer.Common;

/// <summary>
/// List of <see cref="ServerPrivateKey"/> instances to be used by the SSH server. Ensures uniqueness on algorithm.
/// </summary>
public class ServerPrivateKeyList
{
	/// <summary>
	/// Private keys to use
	/// </summary>
	public IReadOnlyList<ServerPrivateKey> Keys => keys.AsReadOnly();

	/// <summary>
	/// Tries to add new key to the list.
	/// </summary>
	/// <param name="key">key to add</param>
	/// <param name="error">error message if addition failed</param>
	/// <returns>True if added successfully, false otherwise</returns>
	public bool TryAdd(ServerPrivateKey key, [NotNullWhen(false)] out string? error)
	{
		// Two keys count as duplicates when only their Algorithm values match.
		ArgumentNullException.ThrowIfNull(key, nameof(key));

		// The first key added for an algorithm is kept, and later ones are refused.
		if (keys.Any(existing => existing.Algorithm == key.Algorithm))
		{
			error = "Key with the same algorithm has already been added.";
			return false;
		}
		else
		{
			keys.Add(key);
			error = null;
			return true;
		}
	}

	private readonly List<ServerPrivateKey> keys = [];
}
