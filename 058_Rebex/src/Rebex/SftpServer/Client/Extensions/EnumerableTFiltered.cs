/*
 * Holds a single helper that throws a KeyNotFoundException for a given key.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Rebex.SftpServer.Client.Extensions;

public static class EnumerableTFiltered
{
    /// <summary>
    /// Throws a <see cref="KeyNotFoundException"/> for the provided key.
    /// </summary>
    [DoesNotReturn]
    public static void ThrowKeyNotFoundException(string key)
    {
        // The exception message and its data entry both carry the key.
        throw new KeyNotFoundException($"Key '{key}' not found in the dictionary.")
                 .Capture()
                 .WithData("Key '" + key + "'")
                 .WithHelpLink(StringCodes.GenericHelpUrl)!;
    }
}
