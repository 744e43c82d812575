/*
 * Records the outcome for one location: the text given, the path it resolved to, the keys loaded
 * and any error. Instances come only from Success and Failure. Success always carries at least one
 * key, and Failure carries none plus an error.
 */
using System;

namespace beldadex;

public class ServerKeyDiscoveryResult
{
    public required string GivenPath { get; init; }

    public required string? ResolvedPath { get; init; }

    public required ServerKey[] Keys { get; init; }

    public string? Error { get; init; }

    /// <summary>
    /// Derived from Keys, so the empty array that Failure sets reads as unsuccessful.
    /// </summary>
    public bool IsSuccess => Keys.Length != 0;

    private ServerKeyDiscoveryResult(string givenPath) => GivenPath = givenPath;

    public static ServerKeyDiscoveryResult Success(ServerKey[] keys, string givenPath, string? resolvedPath)
    {
        ArgumentNullException.ThrowIfNull(keys, ai.ay(39334));
        ArgumentNullException.ThrowIfNull(givenPath, ai.ay(43880));

        if (keys.Length == 0)
        {
            throw new ArgumentException(ai.ay(43894), ai.ay(39334));
        }

        // GivenPath is set again because required members must appear in the initializer, as the
        // constructor lacks SetsRequiredMembers.
        return new ServerKeyDiscoveryResult(givenPath)
        {
            ResolvedPath = resolvedPath,
            GivenPath = givenPath,
            Keys = keys,
            Error = null,
        };
    }

    public static ServerKeyDiscoveryResult Failure(string givenPath, string error, string? resolvedPath)
    {
        ArgumentNullException.ThrowIfNull(givenPath, ai.ay(43880));
        ArgumentNullException.ThrowIfNull(error, ai.ay(39418));

        return new ServerKeyDiscoveryResult(givenPath)
        {
            ResolvedPath = resolvedPath,
            GivenPath = givenPath,
            Keys = Array.Empty<ServerKey>(),
            Error = error,
        };
    }
}
