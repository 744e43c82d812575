using System;
using System.Text.RegularExpressions;
using JetBrains.Annotations;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.RemoteAdmin;

namespace DorviFen.Config;

/// <summary>
/// Provides methods for cryptographic operations
/// </summary>
[PublicAPI]
public static class HashingHelper
{
    /// <summary>
    /// string constant naming salt order in a compound hash
    /// </summary>
    public const string SaltFirst = "salt-first";
    /// <summary>
    /// string constant naming salt order in a compound hash
    /// </summary>
    public const string PasswordFirst = "password-first";
    
    /// <summary>
    /// Attempts to decompose a hash string into a <see cref="CompoundHash"/>.
    /// </summary>
    /// <param name="input">The input hash string.</param>
    /// <param name="result">The resulting <see cref="CompoundHash"/>.</param>
    /// <returns>A reason if false, otherwise null</returns>
    /// <exception cref="ArgumentNullException">Thrown when the input string is null.</exception>
    public static string? TryDecompose(string input, out CompoundHash? result)
    {
        if (input is null) throw new ArgumentNullException(nameof(input));
        result = null;

        var match = HashRx.Match(input);
        if (!match.Success) return "Hash failed match";

        // The pattern matches case-insensitively, so the order text is lowered before comparing it
        // with the lowercase constants; the regex admits only these two words, so the default arm
        // is not reached for any matching input.
        SaltOrder saltOrder = match.Groups[1].Value.ToLowerInvariant() switch
        {
            SaltFirst => SaltOrder.Prefix,
            PasswordFirst => SaltOrder.Suffix,
            _ => throw new InvalidOperationException()
        };
        
        // Decoding failures return a reason and leave result null.
        if (!HexParser.TryParseHexString(match.Groups[2].Value, out var salt)) return "failed salt";
        if (!HexParser.TryParseHexString(match.Groups[3].Value, out var hash)) return "failed hash";

        var algorithm = hash.DetermineAlgorithm();
        if (algorithm is null) return "Failed to determine algorithm";
        result = new CompoundHash(salt, algorithm.Value, hash, saltOrder);
        return null;
    }
    
    #region private
    
    private static HashingAlgorithmId? DetermineAlgorithm(this byte[] hash)
    {
        // The algorithm is inferred only from the decoded digest size in bytes, so a 32-byte hash
        // is taken as SHA256. Any other length yields null and decomposition fails.
        return hash.Length switch
        {
            16 => HashingAlgorithmId.MD5,
            20 => HashingAlgorithmId.SHA1,
            28 => HashingAlgorithmId.SHA224,
            32 => HashingAlgorithmId.SHA256,
            48 => HashingAlgorithmId.SHA384,
            64 => HashingAlgorithmId.SHA512,
            _ => null
        };
    }

    /// <summary>
    /// The groups are named but read by index; with no unnamed groups, order, salt and hash are
    /// numbered 1, 2 and 3 in that order.
    /// </summary>
    private static readonly Regex HashRx = new(@"^(?<saltOrder>salt-first|password-first):\[(?<salt>[A-Fa-f0-9]+)\]:\[(?<hash>[A-Fa-f0-9]+)\]$", RegexOptions.Compiled | RegexOptions.IgnoreCase);

    #endregion
}
