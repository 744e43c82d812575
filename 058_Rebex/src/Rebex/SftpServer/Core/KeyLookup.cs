/*
 * Throws a tracked KeyNotFoundException for a missing key; the exception also carries a user
 * message and the KeyNotFound exit code.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Rebex.SftpServer.Core;

public static class KeyLookup
{
    /// <summary>
    /// DoesNotReturn tells nullable flow analysis that nothing after a call runs, so callers need
    /// no dummy return after it.
    /// </summary>
    [DoesNotReturn]
    public static void ThrowNotFound(string key)
    {
        // The wrappers apply from the inside out: Track first, then the user message, then the
        // exit code, each to the result of the call inside it, and the outermost result is thrown.
        throw ExceptionExtensions.WithExitCode(
            ExceptionExtensions.WithUserMessage(
                ExceptionExtensions.Track(new KeyNotFoundException("" + key + "")),
                "" + key + ""),
            ExitCode.KeyNotFound);
    }
}
