/*
 * Works out where the server's executables live and builds ProcessStartInfo objects to launch
 * them, optionally elevated. If the running process is the server executable itself, core and
 * service both point to it and the tool and setup paths sit under the default root. Otherwise core
 * and service are built under the default root, and tool and setup stay null.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Rebex.SftpServer.Utils
{
    using Path = System.IO.Path;
    public class Paths
    {
        public Paths()
        {
            var filename = Process.GetCurrentProcess().MainModule.FileName;

            // The match is case-insensitive, so a main module ending in SftpServer.EXE also takes
            // this branch.
            if (filename.ToLowerInvariant().EndsWith("sftpserver.exe"))
            {
                Service = Core = filename;
                Tool = Path.Combine(ServerDefaults.DefaultRootPath, "SftpServerMan.exe");
                Setup = Path.Combine(ServerDefaults.DefaultRootPath, "SftpSetup.exe");
            }
            else
            {
                Core = Path.Combine(ServerDefaults.DefaultRootPath, "SftpServer.exe");
                Service = Path.Combine(ServerDefaults.DefaultRootPath, "Service", "SftpServer.exe");
            }
        }

        /// <summary>
        /// Path to the main executable.
        /// </summary>
        public string PathToCore => Core;

        /// <summary>
        /// Path to the installed management tool.
        /// </summary>
        public string PathToInstalledManager => Tool;

        /// <summary>
        /// Path to the service executable.
        /// </summary>
        public string PathToServiceExecutable => Service;

        /// <summary>
        /// Path to the install tool.
        /// </summary>
        public string PathToSetup => Setup;

        public string FormatArgs(string verb, string args)
        {
            // A null verb returns args unchanged; verb "start" with args "-x" gives "/start -x".
            return verb == null ? args : "/" + verb + " " + args;
        }

        public ProcessStartInfo CreateCoreProcess(String args, bool runAsAdmin = false)
        {
            // The manager path is passed as the verb, so the arguments become "/" plus that path
            // plus args, or just args when that path is null.
            return CreateProcess(PathToCore, PathToInstalledManager, args, runAsAdmin);
        }

        public ProcessStartInfo CreateManagementProcess(String args, bool runAsAdmin = false)
        {
            return CreateProcess(PathToServiceExecutable, PathToSetup, args, runAsAdmin);
        }

        private ProcessStartInfo CreateProcess(string fileName, string verb, string args, bool runAsAdmin = false)
        {
            ProcessStartInfo ps = new ProcessStartInfo(fileName, FormatArgs(verb, args));
            if (runAsAdmin)
            {
                // The runas verb only takes effect through the shell, so UseShellExecute must be
                // enabled with it.
                ps.UseShellExecute = true;
                ps.Verb = "runas";
            }

            return ps;
        }

        private readonly string Core;

        private readonly string Service;

        private readonly string Setup;

        private readonly string Tool;
    }
}
