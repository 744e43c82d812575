using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Principal;

namespace garrito
{
    /// <summary>
    /// Various administrative helpers.
    /// </summary>
    public static class kctjc
    {
        /// <summary>
        /// Gets a value indicating whether the current user is a local administrator.
        /// </summary>
        public static bool eowem
        {
            get
            {
                // The check uses the token owner SID, which is compared against the built-in
                // Administrators group.
                var owner = WindowsIdentity.GetCurrent().Owner;
                if (owner == null) throw new InvalidOperationException();
                return owner.IsWellKnown(WellKnownSidType.BuiltinAdministratorsSid);
            }
        }

        /// <summary>
        /// Checks whether current user is local administrator and if not throws an exception
        /// with apropriate message. Call this prior to adding, editing or removing service or WA
        /// or other tasks that require administrator priviledges.
        /// </summary>
        public static void qwztn()
        {
            if (kctjc.eowem) return;
            throw new InvalidOperationException(m.ac(20543));
        }

        /// <summary>
        /// Relaunches the application under user with administrative rights.
        /// </summary>
        /// <param name="additionalArgs">Optional additional command line options for the relaunched app.</param>
        public static void kkksz(string additionalArgs = "--wait-for-keypress")
        {
            if (eowem) return;

            // The second check also ends the relaunch early when it succeeds.
            if (khgob.znsqb(iclys.irags)) return;

            string s = Process.GetCurrentProcess().MainModule.FileName;
            IEnumerable<string> a = Environment.GetCommandLineArgs();
            // The first argument is dropped unless the executable name ends with the given suffix;
            // otherwise it would be passed on again.
            if (!s.EndsWith(m.ac(20989))) a = a.Skip(1);

            // Each argument is wrapped on both sides by the same quote string before the arguments
            // are joined.
            var p = string.Join(m.ac(20589), a.Select(x => m.ac(20798) + x + m.ac(20798)));

            if (!string.IsNullOrWhiteSpace(additionalArgs)) p += m.ac(20589) + additionalArgs;

            var i = new ProcessStartInfo(s, p)
            {
                Verb = m.ac(20805),
                UseShellExecute = true
            };
            // UseShellExecute is required for the Verb to take effect.
            Process.Start(i);

            // The current process exits right after the start call, without waiting for the
            // relaunched one.
            Environment.Exit(0);
        }
    }
}
