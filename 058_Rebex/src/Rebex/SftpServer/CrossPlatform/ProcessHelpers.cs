/*
 * Checks whether the process runs with administrator rights and, outside Linux, relaunches the
 * same executable elevated through the shell "runas" verb with its original arguments, then exits.
 * Both public methods return at once when the process is already elevated, so callers can invoke
 * them unconditionally.
 */
using System;
using System.Diagnostics;
using System.Linq;

namespace Rebex.SftpServer.CrossPlatform
{
    public static class ProcessHelpers
    {
        /// <summary>
        /// Checks whether the current process has elevated privileges.
        /// </summary>
        public static bool RunningAsAdministrator
        {
            get
            {
                // Uses the owner SID of the current token and throws InvalidOperationException
                // when there is none, instead of reporting false.
                var currentSid = System.Security.Principal.WindowsIdentity.GetCurrent().Owner
                                 ?? throw new InvalidOperationException();

                return currentSid.IsWellKnown(System.Security.Principal.WellKnownSidType.BuiltinAdministratorsSid);
            }
        }

        /// <summary>
        /// Starts no process: it returns only when already elevated and throws otherwise.
        /// </summary>
        public static void RunShortLivedElevatedProcessSync()
        {
            if (RunningAsAdministrator)
            {
                return;
            }

            throw new InvalidOperationException(
                "Running an elevated process while not having administrator rights is not implemented - the msi installer is not available in linux");
        }

        public static void RestartAsAdministrator(string parameters = "--wait-for-keypress")
        {
            if (RunningAsAdministrator)
            {
                return;
            }

            if (!CrossPlatformOperations.IsOSPlatform(CrossPlatformOSPlatform.Linux))
            {
                var executablePath = Process.GetCurrentProcess().MainModule!.FileName!;
                var passedParameters = Environment.GetCommandLineArgs().AsEnumerable();
                var isAppHost = executablePath.EndsWith(SftpServerPaths.ProcessNameService);

                // if started as an AppHost, the args have no longer contain the executable path at 0
                if (!isAppHost)
                    passedParameters = passedParameters.Skip(1);

                // Example: arguments app.dll and -x without an AppHost give "-x" in quotes,
                // followed by --wait-for-keypress.
                var passedArgs = string.Join(" ", passedParameters.Select(p => $"\"{p}\""));

                if (!string.IsNullOrWhiteSpace(parameters))
                    passedArgs += " " + parameters;

                // Verb is honoured only together with UseShellExecute, which is what raises the
                // elevation prompt.
                var startInfo = new ProcessStartInfo(executablePath, passedArgs) {Verb = "runas", UseShellExecute = true};

                Process.Start(startInfo);
                Environment.Exit(0);
            }
        }
    }
}
