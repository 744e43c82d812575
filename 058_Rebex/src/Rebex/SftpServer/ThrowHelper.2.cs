/*
 * Builds and throws a KeyNotFoundException marked as a user error, with a spelling hint and the
 * invalid-arguments exit code.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Rebex.SftpServer;

public static class ThrowHelper
{
    /// <summary>
    /// DoesNotReturn tells flow analysis that code after a call is unreachable.
    /// </summary>
    [DoesNotReturn]
    public static void ThrowKeyNotFound(string key)
    {
        throw new KeyNotFoundException("The key '" + key + "' was not found.")
            .AsUserError()
            .WithHint("Check that '" + key + "' is spelled correctly.")
            .WithExitCode(ExitCodes.InvalidArguments);
    }
}
