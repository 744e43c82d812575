/*
 * Turns a list of location strings into one result per location, in input order. A location naming
 * an existing directory loads every file directly inside it that yields a key. A path ending in a
 * separator that is not a directory fails. Anything else is loaded as a single key through
 * ServerKey.Load.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace beldadex;

public static class ServerKeyDiscovery
{
    private static ServerKeyDiscoveryResult DiscoverInDirectory(string givenPath, string directory)
    {
        var keys = new List<ServerKey>();
        string[] files;
        try
        {
            // Subdirectories are not searched. Only UnauthorizedAccessException becomes a failure
            // result, and other errors propagate.
            files = Directory.GetFiles(directory);
        }
        catch (UnauthorizedAccessException ex)
        {
            return ServerKeyDiscoveryResult.Failure(givenPath, ex.Message, directory);
        }

        foreach (var file in files)
        {
            // Per-file errors are discarded, so files that load no key are skipped without notice.
            var key = ServerKey.TryLoad(file, out _);
            if (key != null)
            {
                keys.Add(key);
            }
        }

        // A directory with no loadable key is a failure, since Success rejects an empty key array.
        if (keys.Count == 0)
        {
            return ServerKeyDiscoveryResult.Failure(givenPath, ai.ay(43947), directory);
        }

        return ServerKeyDiscoveryResult.Success(keys.ToArray(), givenPath, directory);
    }

    public static ServerKeyDiscoveryResult[] Discover(params string[] locations)
    {
        ArgumentNullException.ThrowIfNull(locations, ai.ay(33933));

        var results = new ServerKeyDiscoveryResult[locations.Length];
        for (var index = 0; index < locations.Length; index++)
        {
            if (!PathWithArguments.TryParse(locations[index], out var parsed))
            {
                // Input that cannot be parsed gets no resolved path.
                results[index] = ServerKeyDiscoveryResult.Failure(locations[index], ai.ay(43846), null);
                continue;
            }

            var expanded = parsed.WithExpandedPaths(ai.ay(37754));
            if (Directory.Exists(expanded.Path))
            {
                results[index] = DiscoverInDirectory(locations[index], expanded.Path);
            }
            else if (expanded.Path.EndsWith(Path.DirectorySeparatorChar))
            {
                results[index] = ServerKeyDiscoveryResult.Failure(locations[index], ai.ay(43859), expanded.Path);
            }
            else
            {
                var key = ServerKey.Load(expanded, out var error);
                results[index] = key != null
                    ? ServerKeyDiscoveryResult.Success(new[] { key }, locations[index], expanded.Path)
                    : ServerKeyDiscoveryResult.Failure(locations[index], error!, expanded.Path);
            }
        }

        return results;
    }
}
