using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Rebex.SftpServer.Terminal;
using static Rebex.SftpServer.Elevation.Imports;

namespace Rebex.SftpServer.Elevation
{
    /// <summary>
    /// Provides checks whether processes can be spawned under other user accounts.
    /// </summary>
    public static class ShellCommonUtils
    {
        /// <summary>
        /// Only the adjust right is requested, which is all AdjustTokenPrivileges needs.
        /// </summary>
        private const uint TOKEN_ADJUST_PRIVILEGES = 0x20;
        private const uint SE_PRIVILEGE_ENABLED = 2;
        private const int ERROR_NOT_ALL_ASSIGNED = 1300;
        private const int ERROR_NO_SUCH_PRIVILEGE = 1313;

        /// <summary>
        /// Privileges are enabled once, on first use of Elevatable, and the result is cached for
        /// the life of the process. All stops at the first privilege that cannot be enabled.
        /// </summary>
        private static readonly Lazy<bool> _privilegesEnabled = new Lazy<bool>(() => RequiredPrivileges.All(EnablePrivilege));

        private static readonly string[] RequiredPrivileges = new string[] { "<privilege name 1>", "<privilege name 2>" };

        /// <summary>
        /// Indicates whether elevation is known to be possible.
        /// </summary>
        public static bool Elevatable => _privilegesEnabled.Value;

        /// <summary>
        /// Indicates whether elevation is known to be possible.
        /// </summary>
        public static bool IsElevatable() => _privilegesEnabled.Value;

        /// <summary>
        /// Asserts that elevation is known to be possible, otherwise an exception is thrown.
        /// </summary>
        public static void Elevatable_Assert()
        {
            if (!Elevatable)
            {
                throw new InvalidOperationException($"Cannot elevate or spawn a process under a target user account.");
            }
        }

        /// <summary>
        /// Checks whether the shell described by <paramref name="runAs"/> can be run under its target account.
        /// If there's a problem, returns message with a suggestion how to fix it. Otherwise, returns <see langword="null"/>.
        /// </summary>
        /// <returns>
        /// Error message if there's a problem with requirements, <see langword="null"/> otherwise.
        /// </returns>
        public static string? CheckElevationRequirements(ShellExec runAs)
        {
            // Only shells that launch an executable can have a target account; every other shell
            // type passes unchecked.
            if (runAs.Shell.Type != ShellType.LaunchExecutable)
                return null;

            Platform.AssertWindows();

            if (runAs.User != null)
            {
                if (!UserAccount.TryFind(runAs.User, out UserAccount user))
                    return $"Referenced account '{runAs.User}' was not found.";
                else if (user.Sid != UserAccount.Current.Sid && !Elevatable)
                    return "Cannot elevate to the target account. Run the host or the server directly as elevated admin or LocalSystem administrator.";
                else
                    return null;
            }

            // With no target user, the shell would run as the host account, and that is refused
            // when the host runs as LocalSystem.
            if (UserAccount.Current.Sid.IsWellKnown(WellKnownSidType.LocalSystemSid))
                return "Running a shell under the LocalSystem account is not supported. Specify a target user account.";

            return null;
        }

        private static bool EnablePrivilege(string privilege)
        {
            IntPtr currentProcess = Imports.kernel32.GetCurrentProcess();

            NativeResult.Check(Imports.advapi32.OpenProcessToken(currentProcess, TOKEN_ADJUST_PRIVILEGES, out IntPtr token));

            try
            {
                TOKEN_PRIVILEGES privileges = CreateTokenPrivileges(privilege);
                // AdjustTokenPrivileges succeeds even when the privilege is not held, so the last
                // error has to be read after it. Zero means the privilege was enabled, and 1300
                // means it is not held.
                NativeResult.Check(Imports.advapi32.AdjustTokenPrivileges(token, false, ref privileges, 0, IntPtr.Zero, IntPtr.Zero));

                switch (Imports.kernel32.GetLastError())
                {
                    case 0:
                        return true;
                    case ERROR_NOT_ALL_ASSIGNED:
                        return false;
                    default:
                        throw new Win32Exception();
                }
            }
            finally
            {
                Imports.kernel32.CloseHandle(token);
            }
        }

        private static TOKEN_PRIVILEGES CreateTokenPrivileges(params string[] privilegeNames)
        {
            TOKEN_PRIVILEGES privileges = default;
            // Each name gets its own LUID entry marked as enabled; EnablePrivilege passes one name
            // at a time.
            privileges.PrivilegeCount = (uint)privilegeNames.Length;
            privileges.Privileges = new LUID_AND_ATTRIBUTES[privilegeNames.Length];

            for (int i = 0; i < privilegeNames.Length; i++)
            {
                if (!Imports.advapi32.LookupPrivilegeValue(null, privilegeNames[i], ref privileges.Privileges[i].Luid))
                {
                    int error = Marshal.GetLastWin32Error();

                    // An unknown privilege name throws instead of returning false, so a bad name
                    // fails loudly rather than reporting "not elevatable".
                    if (error == ERROR_NO_SUCH_PRIVILEGE)
                        throw new Win32Exception(ERROR_NO_SUCH_PRIVILEGE, $"\"{privilegeNames[i]}\" not held by the caller.");

                    throw new Win32Exception();
                }

                privileges.Privileges[i].Attributes = SE_PRIVILEGE_ENABLED;
            }

            return privileges;
        }
    }
}
