/*
 * Single entry point for hashing, verifying and parsing passwords, which picks the Argon2 or the
 * salted-hash code by parameter type or by hash string prefix. Character passwords are encoded
 * into a temporary pinned byte array that is wiped after use.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;

namespace zalbenor;

public static class PasswordHasher
{
    internal const int StackAllocThreshold = 1024;


    /// <summary>
    /// The array is pinned so the garbage collector cannot leave moved copies of the password bytes
    /// behind. It is zeroed in finally even if the action throws, so the action must not keep the
    /// segment.
    /// </summary>
    private static T WithPasswordBytes<T>(ReadOnlySpan<char> password, Func<ArraySegment<byte>, T> action)
    {
        int length;
        byte[] buffer;
        length = tukmp.djvtt(password);
        buffer = GC.AllocateUninitializedArray<byte>(length, true);
        try
        {
            ArraySegment<byte> bytes;
            bytes = tukmp.leogn(password, buffer);
            return action(bytes);
        }
        finally
        {
            CryptographicOperations.ZeroMemory(buffer);
        }
    }

    public static string HashPassword(ReadOnlySpan<char> password, ncoqb parameters) => WithPasswordBytes<string>(password, bytes => HashPassword(bytes, parameters));

    /// <summary>
    /// The choice is made on the runtime type of parameters. Any type other than kdjmg or rgwhz
    /// throws, and a null parameters throws NullReferenceException from GetType.
    /// </summary>
    public static string HashPassword(ArraySegment<byte> password, ncoqb parameters)
    {
        if (parameters is kdjmg argon2Parameters)
            return Argon2Parser.HashPassword(password, argon2Parameters);
        if (parameters is rgwhz saltedParameters)
            return PasswordHash.jxaij(password, saltedParameters);
        throw new NotSupportedException("Algorithm " + parameters.GetType().FullName + " is not supported");
    }

    /// <summary>
    /// The salted check runs first. An Argon2 string cannot match it because its '$' is at index 0,
    /// so the checks are exclusive.
    /// </summary>
    public static bool VerifyPassword(ArraySegment<byte> password, string hash, out ncoqb parameters) => PasswordHash.IsSaltedHash(hash) ? PasswordHash.Verify(hash, password, out parameters) : Argon2Parser.IsArgon2Hash(hash) ? Argon2Parser.Verify(hash, password, out parameters) : throw new NotSupportedException("Algorithm is not supported");

    public static bool VerifyPassword(ReadOnlySpan<char> password, string hash, [NotNullWhen(true)] out ncoqb parameters)
    {
        (bool verified, ncoqb found) = WithPasswordBytes<(bool, ncoqb)>(password, bytes => (VerifyPassword(bytes, hash, out ncoqb matched), matched));
        parameters = found;
        return verified;
    }

    public static ncoqb ParseHash(string passwordHash)
    {
        pupio<ncoqb> result = TryParseHash(passwordHash);
        return result.lwltj(message => new ArgumentException(message, nameof(passwordHash)));
    }

    /// <summary>
    /// Argon2 is checked first. Either typed result is widened to ncoqb through vvhyz, and anything
    /// else gives a failure result rather than an exception.
    /// </summary>
    public static pupio<ncoqb> TryParseHash(string hash) => Argon2Parser.IsArgon2Hash(hash) ? Argon2Parser.TryParse(hash).vvhyz<ncoqb>(parameters => parameters) : PasswordHash.IsSaltedHash(hash) ? PasswordHash.TryParse(hash).vvhyz<ncoqb>(parameters => parameters) : pupio<ncoqb>.fgfdp("Invalid password hash format");
}
