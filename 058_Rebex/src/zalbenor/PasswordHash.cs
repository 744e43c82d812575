/*
 * Handles salted password hashes stored as "algorithm$base64salt$base64hash[$order]", where the
 * order segment is left out when it is 0. TryParse reads only the metadata, while Verify decodes
 * the salt and stored hash. It then recomputes the digest over the password and salt joined in the
 * stored order and compares the two in fixed time. FormatHash writes the same layout, so its
 * output reads back through TryParse and Verify.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;

namespace zalbenor;

public static partial class PasswordHash
{
    /// <summary>
    /// IsDefined rejects numeric text that Enum.TryParse would otherwise turn into an undefined
    /// algorithm value; matching ignores case.
    /// </summary>
    private static bool TryParseAlgorithm(ReadOnlySpan<char> text, out Rebex.Security.Cryptography.HashingAlgorithmId algorithm)
    {
        return Enum.TryParse<Rebex.Security.Cryptography.HashingAlgorithmId>(text, true, out algorithm) && Enum.IsDefined<Rebex.Security.Cryptography.HashingAlgorithmId>(algorithm);
    }

    private static Rebex.Security.Cryptography.HashingAlgorithmId ParseAlgorithm(ReadOnlySpan<char> text)
    {
        if (!TryParseAlgorithm(text, out Rebex.Security.Cryptography.HashingAlgorithmId algorithm))
            throw new FormatException($"Algorithm {text} not supported");
        return algorithm;
    }

    /// <summary>
    /// Maps a digest length in bytes to an algorithm id. Sizes not in the table, for example 24,
    /// give null.
    /// </summary>
    public static Rebex.Security.Cryptography.HashingAlgorithmId? GetAlgorithmForHashSize(int hashSize)
    {
        switch (hashSize)
        {
            case 16:
                return (Rebex.Security.Cryptography.HashingAlgorithmId)7;
            case 20:
                return (Rebex.Security.Cryptography.HashingAlgorithmId)1;
            case 28:
                return (Rebex.Security.Cryptography.HashingAlgorithmId)2;
            case 32:
                return (Rebex.Security.Cryptography.HashingAlgorithmId)3;
            case 48:
                return (Rebex.Security.Cryptography.HashingAlgorithmId)4;
            case 64:
                return (Rebex.Security.Cryptography.HashingAlgorithmId)5;
            default:
                return null;
        }
    }

    /// <summary>
    /// The first '$' must come after a non-empty algorithm name. An Argon2 string such as
    /// "$argon2id$..." has its separator at index 0, so it is not taken for a salted hash.
    /// </summary>
    public static bool IsSaltedHash(string hash)
    {
        int separator = hash.IndexOf('$');
        return separator > 0 && TryParseAlgorithm(hash.AsSpan(0, separator), out _);
    }

    public static rgwhz Parse(string passwordHash)
    {
        pupio<rgwhz> result = TryParse(passwordHash);
        return result.lwltj(message => new ArgumentException(message, nameof(passwordHash)));
    }

    /// <summary>
    /// The third segment, the stored hash, is skipped without being checked. An empty fourth
    /// segment means order 0, and non-numeric order text makes int.Parse throw rather than produce
    /// a failure result.
    /// </summary>
    public static pupio<rgwhz> TryParse(string hash)
    {
        ReadOnlySpan<char> rest = vooey.grcyh<char>(hash.AsSpan(), '$', out ReadOnlySpan<char> algorithmText);
        if (!TryParseAlgorithm(algorithmText, out Rebex.Security.Cryptography.HashingAlgorithmId algorithm))
            return pupio<rgwhz>.fgfdp($"Unknown hash algorithm: {algorithmText}");
        rest = vooey.grcyh<char>(rest, '$', out ReadOnlySpan<char> saltText);
        rest = vooey.grcyh<char>(rest, '$', out _);
        Rebex.SftpServer.Config.SaltOrder order;
        // For "SHA256$c2FsdA==$abc=$1" the remainder after three splits is "1", so the order is 1;
        // without a fourth segment the order is 0.
        order = (Rebex.SftpServer.Config.SaltOrder)(rest.Length == 0 ? 0 : int.Parse(rest, CultureInfo.InvariantCulture));
        if (!tukmp.ffetb(saltText, out int saltLength))
            return pupio<rgwhz>.fgfdp("Invalid base64 salt");
        return (pupio<rgwhz>)new rgwhz(algorithm, saltLength, order);
    }

    /// <summary>
    /// An unknown algorithm, an empty stored hash or bad Base64 throws FormatException; only a
    /// wrong password returns false. The recomputed digest is HashSize/8 bytes, for example 256
    /// bits giving 32.
    /// </summary>
    public static bool Verify(string hash, ReadOnlySpan<byte> password, out ncoqb parameters)
    {
        ReadOnlySpan<char> rest = vooey.grcyh<char>(hash.AsSpan(), '$', out ReadOnlySpan<char> algorithmText);
        Rebex.Security.Cryptography.HashingAlgorithmId algorithm;
        algorithm = ParseAlgorithm(algorithmText);
        rest = vooey.grcyh<char>(rest, '$', out ReadOnlySpan<char> saltText);
        rest = vooey.grcyh<char>(rest, '$', out ReadOnlySpan<char> hashText);
        Rebex.SftpServer.Config.SaltOrder order;
        order = (Rebex.SftpServer.Config.SaltOrder)(rest.Length == 0 ? 0 : int.Parse(rest, CultureInfo.InvariantCulture));
        if (hashText.Length == 0)
            throw new FormatException("Hash is empty");
        using (jhzze provider = new jhzze(algorithm))
        {
            using (HashAlgorithm hashAlgorithm = provider.lhbig())
            {
                if (!tukmp.ffetb(saltText, out int saltLength) || !tukmp.ffetb(hashText, out int hashLength))
                    throw new FormatException("Invalid base64 in password hash");
                // The salt and expected buffers are sized from the decoded lengths reported by
                // tukmp.ffetb before being filled.
                Span<byte> salt = stackalloc byte[saltLength];
                tukmp.fupmp(saltText, ref salt);
                Span<byte> expected = stackalloc byte[hashLength];
                tukmp.fupmp(hashText, ref expected);
                Span<byte> actual = stackalloc byte[hashAlgorithm.HashSize / 8];
                ComputeHash(hashAlgorithm, password, salt, order, actual);
                parameters = new rgwhz(algorithm, salt.Length, order);
                // FixedTimeEquals returns false when the lengths differ, so a stored hash of the
                // wrong size is a failed match rather than an error.
                return CryptographicOperations.FixedTimeEquals(actual, expected);
            }
        }
    }

    public static string FormatHash(Rebex.Security.Cryptography.HashingAlgorithmId algorithm, ReadOnlySpan<byte> salt, ReadOnlySpan<byte> hash, Rebex.SftpServer.Config.SaltOrder order)
      => FormatHash(rgwhz.ktkmo(algorithm), salt, hash, order);

    public static string FormatHash(string algorithmName, ReadOnlySpan<byte> salt, ReadOnlySpan<byte> hash, Rebex.SftpServer.Config.SaltOrder order)
    {
        string saltText;
        string hashText;
        saltText = Convert.ToBase64String(salt, Base64FormattingOptions.None);
        hashText = Convert.ToBase64String(hash, Base64FormattingOptions.None);
        // An order of 0 is left out so that TryParse and Verify, which default a missing segment
        // to 0, read the string back the same way.
        return (int)order == 0 ? $"{algorithmName}${saltText}${hashText}" : $"{algorithmName}${saltText}${hashText}${(int)order}";
    }

    /// <summary>
    /// Inputs of up to 1024 combined bytes are joined on the stack and longer ones on the heap. For
    /// example, a 20-byte password and a 16-byte salt give 36 bytes, which go on the stack. The
    /// buffer holds the password, so it is zeroed in finally even when hashing fails.
    /// </summary>
    private static void ComputeHash(HashAlgorithm algorithm, ReadOnlySpan<byte> password, ReadOnlySpan<byte> salt, Rebex.SftpServer.Config.SaltOrder order, Span<byte> destination)
    {
        int length;
        Span<byte> buffer;
        length = password.Length + salt.Length;
        buffer = length <= 1024 ? (Span<byte>)stackalloc byte[length] : (Span<byte>)new byte[length];
        CombinePasswordAndSalt(password, salt, order, buffer);
        try
        {
            if (!algorithm.TryComputeHash(buffer, destination, out _))
                throw new CryptographicException("Hash computation failed");
        }
        finally
        {
            CryptographicOperations.ZeroMemory(buffer);
        }
    }

    private static void CombinePasswordAndSalt(ReadOnlySpan<byte> password, ReadOnlySpan<byte> salt, Rebex.SftpServer.Config.SaltOrder order, Span<byte> destination)
    {
        if (destination.Length < password.Length + salt.Length)
            throw new ArgumentException("Salted password buffer is too small");
        // Only the two named orders are handled, and any other stored value throws
        // NotSupportedException.
        switch (order)
        {
            case Rebex.SftpServer.Config.SaltOrder.PasswordThenSalt:
                password.CopyTo(destination);
                salt.CopyTo(destination.Slice(password.Length));
                break;
            case Rebex.SftpServer.Config.SaltOrder.SaltThenPassword:
                salt.CopyTo(destination);
                password.CopyTo(destination.Slice(salt.Length));
                break;
            default:
                throw new NotSupportedException($"Invalid salt order: {order}");
        }
    }
}
