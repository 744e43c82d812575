/*
 * Works out how to launch the two service programs from the app directory. When the current
 * process is the dotnet host, both paths point at the host and the arguments name the service
 * DLLs. Otherwise the paths name the executables directly.
 */
namespace Rebex.SftpServer
{
    using AppPaths = mhtpo.AppPaths;
    using System;
    using System.Diagnostics;
    using System.IO;

    public class RebexDorviFenPaths
    {
        public RebexDorviFenPaths()
        {
            var currentProcessPath = Process.GetCurrentProcess().MainModule?.FileName ??
                                     throw new InvalidOperationException("Unable to get current process path.");

            // In the other branch both argument properties are left unset and stay null.
            if (currentProcessPath.ToLowerInvariant().EndsWith("dotnet.exe"))
            {
                this.GeneralServicePath = currentProcessPath;
                this.WebAdminServicePath = currentProcessPath;
                this.GeneralServiceArguments = System.IO.Path.Combine(AppPaths.AppDirectory, "dorvifen.dll");
                this.WebAdminServiceArguments = System.IO.Path.Combine(AppPaths.AppDirectory, "dorvifenwa.dll");
            }
            else
            {
                this.GeneralServicePath = System.IO.Path.Combine(AppPaths.AppDirectory, "dorvifen.exe");
                this.WebAdminServicePath = System.IO.Path.Combine(AppPaths.AppDirectory, "dorvifenwa.exe");
            }
        }

        public string GeneralServiceArguments { get; }

        public string GeneralServicePath { get; }

        public string WebAdminServiceArguments { get; }

        public string WebAdminServicePath { get; }

        /// <summary>
        /// Quotes fileName so a path with spaces stays one token. For example, fileName x.dll with
        /// actionArguments start gives "x.dll" start. A null fileName returns only actionArguments.
        /// </summary>
        public string CreateCmdLine(string? fileName, string actionArguments)
        {
            if (fileName == null)
            {
                return actionArguments;
            }

            return $"\"{fileName}\" {actionArguments}";
        }
    }
}
