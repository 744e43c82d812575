/*
 * Converts stored password hashes between the '$'-separated text form described below and ihxkz
 * objects holding the hash bytes, salt bytes, algorithm and salt order. olcvw always writes the
 * four-part form, and ohsrj also reads the three-part form. Parsing accepts only the algorithms
 * listed in hkrua.
 */
using System;
using System.Linq;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;

namespace ojxzz;

/// <summary>
/// Format: "{hashFunction}${Base64(salt)}${Base64(hash)}${saltOrder}" or "{hashFunction}${Base64(salt)}${Base64(hash)}".
/// </summary>
public static class jhcnm
{
    /// <summary>
    /// This allow-list is checked after name parsing. Enum.TryParse also accepts numeric text, so
    /// this check is what rejects every other enum value.
    /// </summary>
    public static readonly HashingAlgorithmId[] hkrua =
    [
        HashingAlgorithmId.Sha1,
        HashingAlgorithmId.Sha256,
        HashingAlgorithmId.Sha384,
        HashingAlgorithmId.Sha512
    ];

    public static ihxkz ohsrj(string serializedPwd)
    {
        if (string.IsNullOrWhiteSpace(serializedPwd))
            throw new ArgumentNullException(nameof(serializedPwd));

        var parts = serializedPwd.Split('$');

        // For example, "sha256$<salt>$<hash>" splits into three parts and gets salt order 0, while
        // two or five parts throw. Base64 text contains no '$', so the split never cuts inside a
        // field.
        if (parts.Length is not (3 or 4))
            throw new ArgumentException("Hash format is invalid.");

        return new ihxkz(
            hash: Convert.FromBase64String(parts[2]),
            hashingAlgorithm: ParseHashingAlgorithm(parts[0]),
            salt: Convert.FromBase64String(parts[1]),
            saltOrder: (SaltOrder)(parts.Length == 4 ? int.Parse(parts[3]) : 0));
    }

    public static string olcvw(ihxkz pwd)
    {
        if (pwd is null)
            throw new ArgumentNullException(nameof(pwd));

        // The algorithm is written as its enum name, which ParseHashingAlgorithm reads back
        // ignoring case.
        return $"{pwd.bglaf}${Convert.ToBase64String(pwd.vnlkp)}${Convert.ToBase64String(pwd.drngl)}${(int)pwd.eafcl}";
    }

    private static HashingAlgorithmId ParseHashingAlgorithm(string hashingAlgorithmName)
    {
        // An unknown name throws ArgumentException, while the name of an enum member outside hkrua
        // throws NotSupportedException instead.
        if (!Enum.TryParse<HashingAlgorithmId>(hashingAlgorithmName, true, out var hashingFunction))
            throw new ArgumentException("Hashing function " + hashingAlgorithmName + " is not supported.");

        if (!hkrua.Contains(hashingFunction))
            throw new NotSupportedException($"Hashing function {hashingFunction} is not supported.");

        return hashingFunction;
    }
}

public class ihxkz
{
    /// <summary>
    /// Rejects a null hash or salt array; empty arrays are accepted.
    /// </summary>
    public ihxkz(byte[] hash, HashingAlgorithmId hashingAlgorithm, byte[] salt, SaltOrder saltOrder)
    {
        drngl = hash ?? throw new ArgumentNullException(nameof(hash));
        bglaf = hashingAlgorithm;
        vnlkp = salt ?? throw new ArgumentNullException(nameof(salt));
        eafcl = saltOrder;
    }

    public byte[] drngl { get; }
    public HashingAlgorithmId bglaf { get; }
    public byte[] vnlkp { get; }
    public SaltOrder eafcl { get; }
}
