/*
 * Works out which elevated capabilities the current Windows process has and checks settings
 * against them. Two lazily evaluated flags enable token privileges the first time they are read.
 * One covers the backup and restore pair. The other covers SeTcbPrivilege, which is only attempted
 * after the backup pair succeeded. The public properties combine these flags with
 * Environment.UserInteractive, the two guard methods throw when a capability is missing, and vuppn
 * returns an error message or null for shell user settings. Each privilege is enabled by
 * TryEnablePrivilege, which opens the process token, builds the privilege structure with
 * CreateTokenPrivileges and adjusts the token.
 */
#pragma warning disable 1591
namespace przdo
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Linq;
    using global::System.Runtime.InteropServices;
    using global::System.Security.Principal;

    using Serilog;

    using pmgae;
    using Rebex.SftpServer.Terminal;

    public static class aisya
    {
        private const uint TokenAdjustPrivileges = 0x0020;

        /// <summary>
        /// A Lazy&lt;bool&gt; built from a factory runs the enabling code at most once across
        /// threads, and an exception thrown by that factory is cached and rethrown on every later
        /// read.
        /// </summary>
        private static readonly Lazy<bool> backupPrivilegesEnabled =
            new Lazy<bool>(EnableBackupPrivileges);

        private static readonly Lazy<bool> tcbPrivilegeEnabled =
            new Lazy<bool>(EnableTcbPrivilege);

        private static readonly string[] backupPrivileges =
            new[] {"SeBackupPrivilege", "SeRestorePrivilege"};

        /// <summary>
        /// True only when both backup privileges were enabled and the process runs interactively;
        /// the first read triggers the privilege attempt.
        /// </summary>
        public static bool brgan =>
            backupPrivilegesEnabled.Value && Environment.UserInteractive;

        public static bool zhxxt =>
            Environment.UserInteractive;

        public static bool yihwg =>
            tcbPrivilegeEnabled.Value;

        /// <summary>
        /// Evaluation stops at the first true operand, and yihwg is read first, so this always
        /// attempts the backup pair and then the TCB privilege before looking at the other two.
        /// </summary>
        public static bool swgik =>
            yihwg ||
                brgan ||
                    zhxxt;

        public static void ogabc()
        {
            if (!yihwg)
            {
                throw new InvalidOperationException(
                    Faults.nzxwd);
            }
        }

        public static void xzuet()
        {
            if (!brgan)
            {
                throw new InvalidOperationException(
                    Faults.vcmfc);
            }
        }

        /// <summary>
        /// Returns null when the settings are acceptable, otherwise a message; only the terminal
        /// shell type, which is also assumed when none is set, is checked. Example: with no shell
        /// user name while pyxrq.rjghq.hkirr is the local system SID, the first message comes back;
        /// a name that pyxrq.prgop cannot parse gives the second; a parsed user whose hkirr differs
        /// from pyxrq.rjghq.hkirr passes only when brgan is true.
        /// </summary>
        public static string vuppn(lfjbk settings)
        {
            switch (settings.ytffz.xaizg ?? ShellType.Terminal)
            {
                case ShellType.Terminal:

                    if (settings.iibtl == null)
                    {
                        if (pyxrq.rjghq.hkirr.IsWellKnown(
                               WellKnownSidType.LocalSystemSid))
                        {
                            return "no shell user name specified";
                        }
                    }
                    else
                    {
                        if (!pyxrq.prgop(
                                settings.iibtl,
                                out pyxrq user))
                        {
                            return "can't interpret shell user name '" + settings.iibtl + "'";
                        }

                        if (user.hkirr == pyxrq.rjghq.hkirr ||
                               brgan)
                        {
                            return null;
                        }

                        return "cannot use user visual credentials as this account does not have administrator level";
                    }

                    break;
            }
            return null;
        }

        private static bool TryEnablePrivilege(
            string privilegeName)
        {
            var process =
                fqkwl.GetCurrentProcess();

            dejtv.fpfdv(
                hlclc.OpenProcessToken(
                    process,
                    TokenAdjustPrivileges,
                    out IntPtr token));

            // The token handle is closed in the finally block whether the adjustment succeeds, is
            // refused or throws.
            try
            {
                var privileges =
                    CreateTokenPrivileges(privilegeName);

                // AdjustTokenPrivileges can report success without assigning the privilege, so the
                // last error read after the call decides between enabled, not held and failure.
                dejtv.fpfdv(
                    hlclc.AdjustTokenPrivileges(
                        token,
                        false,
                        ref privileges,
                        0,
                        IntPtr.Zero,
                        IntPtr.Zero));

                switch (fqkwl.GetLastError())
                {
                    case tahnt.fevze:
                        Log.Debug(
                            "Enabled \"{Privilege}\"",
                            privilegeName);

                        return true;

                    case tahnt.zcuvz:
                        Log.Debug(
                            "\"{Privilege}\" not owned by the process",
                            privilegeName);

                        return false;

                    default:
                        throw new Win32Exception();
                }
            }
            finally
            {
                fqkwl.CloseHandle(token);
            }
        }

        private static peimg CreateTokenPrivileges(params string[] privilegeNames)
        {
            var privileges =
                new peimg
                {
                    wmwbe =
                        (uint)privilegeNames.Length,
                    gtxrw =
                        new tgpbd[privilegeNames.Length]
                };

            for (
                int i = 0;
                i < privilegeNames.Length;
                ++i)
            {
                // A null system name looks the privilege up on the local machine, and its LUID is
                // written straight into the array entry for that name.
                if (!hlclc.LookupPrivilegeValue(
                        null,
                        privilegeNames[i],
                        ref privileges.gtxrw[i].tbith))
                {
                    var error =
                        (tahnt)Marshal.GetLastWin32Error();

                    switch (error)
                    {
                        case tahnt.lhdkk:
                            throw new Win32Exception(
                                1313,
                                Faults.vmlez +
                                privilegeNames[i] +
                                Faults.kpsyy);

                        default:
                            throw new Win32Exception();
                    }
                }

                privileges.gtxrw[i].mlwhq = 2;
            }

            return privileges;
        }

        /// <summary>
        /// All stops at the first failure, so SeRestorePrivilege is not tried when
        /// SeBackupPrivilege could not be enabled; each name adjusts the token in its own call.
        /// </summary>
        private static bool EnableBackupPrivileges() =>
            backupPrivileges
                .All(TryEnablePrivilege);

        private static bool EnableTcbPrivilege() =>
            backupPrivilegesEnabled.Value &&
                TryEnablePrivilege("SeTcbPrivilege");
    }
}
#pragma warning restore
