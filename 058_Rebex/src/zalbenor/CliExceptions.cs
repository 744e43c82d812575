/*
 * Holds CLI error helpers. AbortException ends a command with a chosen exit code, using a default
 * text when none is given. ThrowUserNotFound raises a not-found user error with exit code NotFound
 * and a markup message attached.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace zalbenor;

public class AbortException : Exception
{
    public AbortException(ExitCode exitCode, string? message = null) : base(message ?? "CLI aborted.")
    {
        if (message == null)
            this.MarkHandled();
        this.WithExitCode(exitCode);
        this.MarkHandled();
    }
}

public static class HostUsersCommandsExtensions
{
    /// <summary>
    /// DoesNotReturn lets flow analysis treat code after a call as unreachable.
    /// </summary>
    [DoesNotReturn]
    public static void ThrowUserNotFound(string username)
    {
        throw new KeyNotFoundException("User " + username + " was not found.")
            .AsUserError()
            .WithData("User [s]" + username + "[/] was not found")
            .WithExitCode(ExitCode.NotFound);
    }
}
