/*
 * Helps start child processes for terminal sessions, falling back to other working directories
 * when the requested one makes the start fail.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using Rebex.CmdParse;

namespace Rebex.SftpServer.Terminals;

public static class TerminalUtil
{
	/// <summary>
	/// Get a path to the user profile of user of specified token
	/// </summary>
    public static string? GetUserProfileDirectory(SafeAccessTokenHandle? token)
	{
		// A null token means the current process's own profile folder.
		if (token == null)
		{
			return System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile);
		}
		uint hr = NativeMethods.Shell32.SHGetKnownFolderPath(NativeMethods.KnownFolder.Profile, NativeMethods.KnownFolderFlags.Default, token, out var path);
		if (hr != 0)
		{
			// One specific failure code yields null, which callers treat as no profile; every
			// other nonzero result is thrown as an exception.
			if (hr != 2147942402u)
			{
				throw Marshal.GetExceptionForHR((int)hr) ?? new InvalidOperationException("Unknown error");
			}
			return null;
		}
		return path;
	}

	public static ChildProcess StartProcess(ProcessStartParameters psi)
	{
		try
		{
			return ChildProcess.Start(psi, releaseWhenCancelled: false);
		}
		catch (Win32Exception ex) when (psi.WorkingDirectory != null && ex.NativeErrorCode == 267)
		{
			bool directoryExists = Directory.Exists(psi.WorkingDirectory);
            Serilog.Log.Error(directoryExists ? "Unable to start process in directory '{Dir:l}'." : "Unable to start process: directory '{Dir:l}' does not exist.", psi.WorkingDirectory);
            // Retry order: first the token user's profile directory if it exists and differs from
            // the failed one (compared only when the failed directory exists), then no working
            // directory at all. The null-directory retry cannot match the catch filter again,
            // which bounds the recursion.
            string? profileDirectory = GetUserProfileDirectory(psi.UserToken);
			if (profileDirectory != null && !Directory.Exists(profileDirectory))
			{
				profileDirectory = null;
			}
			bool sameDirectory = directoryExists && PathUtil.IsSameDirectory(psi.WorkingDirectory, profileDirectory);
			if (sameDirectory) profileDirectory = null;
			if (profileDirectory != null)
			{
                Serilog.Log.Warning("Attempting to restart process in profile directory '{Dir:l}'",
                    profileDirectory);
                ProcessStartParameters psi2 = psi.Clone();
				psi2.WorkingDirectory = profileDirectory;
				return StartProcess(psi2);
			}
            Serilog.Log.Error("Unable to start process in directory {WorkingDirectory:l}. " +
                "Attempting to restart in default directory.", psi.WorkingDirectory);
            ProcessStartParameters psi3 = psi.Clone();
			psi3.WorkingDirectory = null;
			return StartProcess(psi3);
		}
		finally
		{
            // Runs after every attempt, including after a nested retry returns or throws, closing
            // the caller's standard streams.
            psi.StandardInput?.Close();
			psi.StandardOutput?.Close();
			psi.StandardError?.Close();
        }
	}
}
