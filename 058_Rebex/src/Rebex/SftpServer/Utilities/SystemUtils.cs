/*
 * Detects whether the current Windows identity is owned by the built-in Administrators group, and
 * otherwise relaunches the current executable elevated. ElevateWindowsProcessIfNeeded returns
 * without action for admins or when running with the service-mode flag. Otherwise it rebuilds the
 * command line, appends an extra argument, starts the copy with the runas verb and exits this
 * process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Principal;
using ServiceConstants = Rebex.SftpServer.RuntimeConstants;

namespace Rebex.SftpServer.Utilities;

/// <summary>
/// Helper methods about the System.
/// </summary>
public static class SystemUtils
{
    public static bool IsAdmin
    {
        get
        {
#pragma warning disable CA1416
            // An identity with no owner raises InvalidOperationException instead of returning
            // false.
            return WindowsIdentity.GetCurrent().Owner?.IsWellKnown(WellKnownSidType.BuiltinAdministratorsSid) ?? throw new InvalidOperationException();
#pragma warning restore CA1416
        }
    }

    public static void CheckAdmin()
    {
        if (!IsAdmin)
            throw new InvalidOperationException("This operation can be run only in admin mode.");
    }

    public static void ElevateWindowsProcessIfNeeded(string arguments = "--wait-for-keypress")
    {
        if (IsAdmin)
            return;

        if (ServiceUtils.IsRunningAsService(ServiceConstants.ServiceModeCommandLineParam))
            return;

        var fileName = Process.GetCurrentProcess().MainModule?.FileName;
        if (fileName == null)
        {
            throw new InvalidOperationException("Cannot get current process path.");
        }

        IEnumerable<string> commandLineArgs = Environment.GetCommandLineArgs();

        // When the host is dotnet.exe, the first argument is kept so that the relaunched host
        // receives it again.
        if (!fileName.EndsWith("dotnet.exe"))
            commandLineArgs = commandLineArgs.Skip(1); // The first parameter is full path to the executed assembly, which we exclude.

        // Each argument is wrapped in double quotes so that values containing spaces stay single
        // arguments.
        var args = string.Join(" ", commandLineArgs.Select(arg => "\"" + arg + "\""));
        

        if (!string.IsNullOrWhiteSpace(arguments))
            args += " " + arguments;

        var elevatedProcessStartInfo = new ProcessStartInfo(fileName, args)
        {
            Verb = "runas",
            UseShellExecute = true
            // RedirectStandardOutput and RedirectStandardError are incomparable with UseShellExecute
            // so there is no procduce to redirect output to elevated process.
        };
        // The runas verb requires UseShellExecute. The current process exits with code 0 right
        // after starting the elevated copy, without waiting for it.
        Process.Start(elevatedProcessStartInfo);
        Environment.Exit(0);
    }
}
