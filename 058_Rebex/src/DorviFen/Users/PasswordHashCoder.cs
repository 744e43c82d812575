using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;
using System;
using System.Linq;
using System.Text;

namespace DorviFen.Users;

/// <summary>
/// Holds a password hash with the algorithm, salt and salt order used to make it; hash and salt
/// must not be null.
/// </summary>
public class PasswordHash
{
    public PasswordHash(byte[] hash, HashingAlgorithmId algorithm, byte[] salt, SaltOrder saltOrder)
    {
        Hash = hash ?? throw new ArgumentNullException(nameof(hash));
        Algorithm = algorithm;
        Salt = salt ?? throw new ArgumentNullException(nameof(salt));
        SaltOrder = saltOrder;
    }

    public byte[] Hash { get; }
    public HashingAlgorithmId Algorithm { get; }
    public byte[] Salt { get; }
    public SaltOrder SaltOrder { get; }
}

/// <summary>
/// Utility class for encoding <see cref="PasswordHash"/>.
/// </summary>
public static class PasswordHashCoder
{
    /// <summary>
    /// Hashing algorithms that are currently supported by the codec.
    /// </summary>
    public static readonly HashingAlgorithmId[] SupportedAlgorithms =
    {
        HashingAlgorithmId.SHA512,
        HashingAlgorithmId.HMACSHA512
    };

    /// <summary>
    /// Decodes a <see cref="PasswordHash"/> in the textual format that is used to store it.
    /// </summary>
    /// <exception cref="ArgumentException" />
    public static PasswordHash Decode(string str)
    {
        // Empty or whitespace input throws ArgumentNullException, not the ArgumentException used
        // for other bad formats.
        if (string.IsNullOrWhiteSpace(str)) throw new ArgumentNullException(nameof(str));

        // Expected text is "algorithm$salt$hash" with an optional fourth "$saltOrder" part; the
        // salt and hash are Base64, and Base64 never contains '$', so splitting on '$' is
        // unambiguous.
        var split = str.Split('$');
        if (split.Length != 3 && split.Length != 4) throw new ArgumentException("The password hash has an invalid format.");

        return new PasswordHash(
            hash: Convert.FromBase64String(split[2]),
            algorithm: DecodeHashingAlgorithmId(split[0]),
            salt: Convert.FromBase64String(split[1]),
            saltOrder: split.Length == 4
                ? (SaltOrder)int.Parse(split[3])
                : SaltOrder.PasswordFirst
            );
    }

    /// <summary>
    /// Encodes the specified password hash into the format used by the DorviFen app.
    /// </summary>
    /// <exception cref="ArgumentException" />
    public static string Encode(PasswordHash passwordHash)
    {
        // Encode always writes all four parts, including the salt order.
        if (passwordHash is null) throw new ArgumentNullException(nameof(passwordHash));

        StringBuilder output = new(512);
        // The algorithm is written by its enum name, and Decode parses that name ignoring case.
        output.Append(passwordHash.Algorithm);
        output.Append('$');
        output.Append(Convert.ToBase64String(passwordHash.Salt));
        output.Append('$');
        output.Append(Convert.ToBase64String(passwordHash.Hash));
        output.Append('$');
        output.Append((int)passwordHash.SaltOrder);

        return output.ToString();
    }

    /// <exception cref="ArgumentException" />
    /// <exception cref="NotSupportedException" />
    private static HashingAlgorithmId DecodeHashingAlgorithmId(string str)
    {
        // Parsing ignores case; a name outside the enum gives ArgumentException, while a known but
        // unlisted algorithm gives NotSupportedException.
        if (!Enum.TryParse<HashingAlgorithmId>(str, true, out var hashingAlgorithmId))
            throw new ArgumentException("\"" + str + "\" is not a supported hashing algorithm.");

        if (!SupportedAlgorithms.Contains(hashingAlgorithmId))
            throw new NotSupportedException($"\"{hashingAlgorithmId}\" is not a supported hashing algorithm.");

        return hashingAlgorithmId;
    }
}
