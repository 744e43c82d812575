/*
 * Throws a KeyNotFoundException carrying a user-facing message and the KeyNotFound exit code.
 * DoesNotReturn lets flow analysis treat each call as the end of execution.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Rebex.SftpServer.Util;

public static class ThrowHelper
{
    [DoesNotReturn]
    public static void ThrowKeyNotFound(string key)
    {
        throw ExceptionDecorator.WithExitCode(
            ExceptionDecorator.WithUserMessage(
                ExceptionDecorator.Capture(new KeyNotFoundException("The key '" + key + "' was not found.")),
                "Required key '" + key + "' is missing."
            ),
            ExitCode.KeyNotFound
        );
    }
}
