/*
 * Finds a user's profile folder, either for the current process or for the user behind an access
 * token.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace Rebex.SftpServer.Components;

public static partial class WindowsIdentity
{
    public static string? GetUserProfileDirectory(SafeAccessTokenHandle? p)
    {
        // With no token, the current process user's profile comes from the environment.
        if (p == null) return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
        var exitCode = NativeMethods.UserEnv.GetUserProfileDirectory(
            NativeMethods.KnownFolder.Profile,
            NativeMethods.KnownFolderFlags.Default,
            p, out string path);
        // Zero returns the path, the one listed code returns null, and any other code becomes the
        // exception built from it as an HRESULT, or an InvalidOperationException when none is
        // built.
        return exitCode switch
        {
            0 => path,
            2147942402 => null,
            _ => throw Marshal.GetExceptionForHR((int)exitCode) ?? new InvalidOperationException()
        };
    }
}
