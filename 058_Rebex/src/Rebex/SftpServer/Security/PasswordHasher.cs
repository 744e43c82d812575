using System;
using System.Linq;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;

namespace Rebex.SftpServer.Security;

/// <summary>
/// Hasking and salting utilities. 
/// </summary>
public class PasswordHasher
{
    /// <summary>
    /// The dynamically computed password hash.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly byte[] hash;
    /// <summary>
    /// The hashing algorithm.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly HashingAlgorithmId hashAlg;
    /// <summary>
    /// The precomputed salt used to mangle the password.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly byte[] salt;
    /// <summary>
    /// The order in which to apply the salt/hash for the blob input.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    readonly SaltOrder saltOrder;

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    /// <param name="hash">Pre-computed hash.</param>
    /// <param name="hashAlg"><see cref="HashingAlgorithmId"/>.</param>
    /// <param name="salt">Salt for the hasher.</param>
    /// <param name="saltOrder"><see cref="SaltOrder"/></param>
    public PasswordHasher(byte[] hash, HashingAlgorithmId hashAlg, byte[] salt, SaltOrder saltOrder)
    {
        this.hash = hash ?? throw new ArgumentNullException(nameof(hash));
        this.hashAlg = hashAlg;
        this.salt = salt ?? throw new ArgumentNullException(nameof(salt));
        this.saltOrder = saltOrder;
    }

    /// <summary>
    /// Gets a value with the precomputed hash.
    /// </summary>
    public byte[] Hash => hash;

    /// <summary>
    /// Gets a value with the hashing algorithm used to protect the password.
    /// </summary>
    public HashingAlgorithmId HashingAlgorithm => hashAlg;

    /// <summary>
    /// Gets a value with internal salt for <see cref="HashingAlgorithm"/>. 
    /// </summary>
    public byte[] Salt => salt;

    /// <summary>
    /// Gets a value with the salt order for <see cref="Salt"/>.
    /// </summary>
    public SaltOrder SaltMode => saltOrder;
}

/// <summary>
/// Extensions for the <see cref="PasswordHasher"/>.  
/// </summary>
public static class PasswordHasherExtensions
{
    /// <summary>
    /// List of hashing algorithms accepted for stored passwords.
    /// </summary>
    public static readonly HashingAlgorithmId[] SecurePasswordHashes;

    /// <summary>
    /// Converts a hashed password to a string, that can be converted back using <see cref="FromString"/>.
    /// </summary>
    /// <param name="hasher"><see cref="PasswordHasher"/> instance.</param>
    public static string ToString(PasswordHasher hasher)
    {
        if (hasher == null) throw new System.ArgumentNullException(nameof(hasher));
        // Fields are joined with '$' in the order algorithm, salt, hash, salt order; Base64 never
        // contains '$', so the split in FromString is unambiguous.
        return string.Format("{0}${1}${2}${3}",
            hasher.HashingAlgorithm,
            Convert.ToBase64String(hasher.Salt),
            Convert.ToBase64String(hasher.Hash),
            (int)hasher.SaltMode
        );
    }

    /// <summary>
    /// Converts a hashed password stored in <see cref="string"/> format to <see cref="PasswordHasher"/>.
    /// </summary>
    public static PasswordHasher FromString(string value)
    {
        if (string.IsNullOrWhiteSpace(value))
            throw new ArgumentNullException(nameof(value));

        var parts = value.Split('$');
        // Three-part values come from the older format without a salt order and are read with salt
        // order 0.
        if (parts.Length != 3 && parts.Length != 4)
            throw new ArgumentException("Incorrect password format.");

        return new PasswordHasher
        (
            hash: Convert.FromBase64String(parts[2]),
            hashAlg: StringToHashAlg(parts[0]),
            salt: Convert.FromBase64String(parts[1]),
            saltOrder: (SaltOrder)(parts.Length == 4 ? int.Parse(parts[3]) : 0)
        );
    }

    static HashingAlgorithmId StringToHashAlg(string name)
    {
        // Algorithm names are matched case-insensitively; unknown names fail here before any
        // Base64 is decoded.
        if (!Enum.TryParse(name, true, out HashingAlgorithmId alg))
            throw new ArgumentException("Unknown hash algorithm " + name + ".");

        // A known algorithm that is not in SecurePasswordHashes is rejected, so such an account
        // cannot load its password until it is rehashed.
        if (!SecurePasswordHashes.Contains(alg))
            throw new NotSupportedException($"The server no longer supports password hashed using {alg}.");

        return alg;
    }
}
