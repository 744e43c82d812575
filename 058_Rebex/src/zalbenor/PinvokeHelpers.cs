/*
 * Starts Windows processes and recovers from an invalid working directory by retrying elsewhere,
 * using a user's profile folder for that retry. CreateProcessInteropWrapper calls the process
 * wrapper. On Win32 error 267 with a working directory set, it logs, asks GetProfileDirectory for
 * the token's profile and recurses with a copy of the arguments. The first choice is that profile
 * folder; otherwise it retries with no working directory.
 */
using System;
using System.IO;
using Serilog;
using HResult = System.UInt32;

namespace zalbenor;

public static class PinvokeHelpers
{
    public static string? GetProfileDirectory(Microsoft.Win32.SafeHandles.SafeAccessTokenHandle? token)
    {
        // A null token means the process's own user, so the current profile folder is returned
        // without the native call.
        if (token is null) return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
        HResult hr = NativeMethods.UserEnv.GetUserProfileDirectory(NativeMethods.ProfileType.Default, NativeMethods.ProfileFlags.Default, token, out string profileDirectory);
        switch (hr)
        {
            // directory is null if there is no profile
            case 0u: return profileDirectory;
            // This is the HRESULT form of file-not-found and is reported as null, meaning the user
            // has no profile.
            case 0x80070002u: return null;
        }

        throw System.Runtime.InteropServices.Marshal.GetExceptionForHR((int)hr) ?? new InvalidOperationException("Unknown error");
    }

    public static WinProcess CreateProcessInteropWrapper(StartingWinProcessInfo arg)
    {
        try
        {
            return WinProcess.CreateProcessInteropWrapper(arg, false, null);
        }
        catch (System.ComponentModel.Win32Exception ex) when (arg.WorkingDirectory is not null && ex.NativeErrorCode == 267)
        {
            bool directoryExists = Directory.Exists(arg.WorkingDirectory);
            Log.Error(!directoryExists ? "Unable to start process: directory '{Dir:l}' does not exist." : "Unable to start process in directory '{Dir:l}'.", arg.WorkingDirectory);

            string? profileDirectory = GetProfileDirectory(arg.UserHandle);
            if (profileDirectory is not null && !Directory.Exists(profileDirectory)) profileDirectory = null;

            // Example: if directory D failed and the profile is also D, a retry would fail the
            // same way, so it falls through to the no-directory attempt. That attempt has a null
            // WorkingDirectory, so the when filter no longer matches and recursion stops there.
            bool sameDirAsCurrent = directoryExists && PathHelpers.HaveSameCaseInsensitivePath(arg.WorkingDirectory, profileDirectory);
            if (sameDirAsCurrent) profileDirectory = null; // no point in retrying same dir

            if (profileDirectory is not null)
            {
                Log.Warning("Attempting to restart process in profile directory '{Dir:l}'", profileDirectory);
                var newArg = arg.GetNewCopy();
                newArg.WorkingDirectory = profileDirectory;
                return CreateProcessInteropWrapper(newArg);
            }

            Log.Error("Unable to start process in directory {WorkingDirectory:l}. Attempting to restart in default directory.", arg.WorkingDirectory);
            var newArgNoDir = arg.GetNewCopy();
            newArgNoDir.WorkingDirectory = null;
            return CreateProcessInteropWrapper(newArgNoDir);
        }
        finally
        {
            // see: https://learn.microsoft.com/en-us/windows/win32/procthread/creating-a-child-process-with-redirected-input-and-output
            arg.ChildStdIn?.Close();
            // This runs after success, retry or failure alike. The parent drops its copies of the
            // child's pipe ends, so reads on the other ends reach end of data once the child
            // closes them.
            arg.ChildStdOut?.Close();
            arg.ChildStdErr?.Close();
        }
    }
}
