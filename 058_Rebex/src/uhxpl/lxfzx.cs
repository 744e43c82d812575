/*
 * Pairs a DasMulli ServiceDefinition with a second service name and uses them to install, start,
 * restart, stop, uninstall and look up a Windows service. Installation refuses if a service under
 * the second name exists, settles and validates the account and start mode, and grants the account
 * file rights on two nebal paths. It then writes the definition through ifpex.vsqmd. Start,
 * restart and stop block on the asynchronous ifpex calls and turn a failed result into an
 * exception. Each action first calls mofah.eplpb.
 */
using DasMulli.Win32.ServiceUtils;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.Users;

using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceProcess;
using Serilog;

namespace uhxpl
{
    /// <summary>Wrapper around DasMulli.Win32.ServiceUtils.ServiceDefinition.</summary>
    public class lxfzx
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly string oldName;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly ServiceDefinition serviceDefinition;

        /// <summary>
        /// If either argument is null, ArgumentNullException is thrown, so both properties are
        /// non-null on any constructed instance.
        /// </summary>
        public lxfzx(ServiceDefinition sd, string oldName)
        {
            this.serviceDefinition = sd ?? throw new System.ArgumentNullException(global::ah.ax(41229));
            this.oldName = oldName ?? throw new System.ArgumentNullException(global::ah.ax(41291));
        }

        public string cmdog { get => oldName; }

        public ServiceDefinition wgskg { get => serviceDefinition; }

        #region Service manipulation

        /// <summary>
        /// Adds an Allow rule for the SID that subfolders and files inherit. Existing entries stay,
        /// because the rule is added to the ACL rather than replacing it.
        /// </summary>
        private static void GrantPermission(string path, SecurityIdentifier sid, FileSystemRights rights)
        {
            var di = new System.IO.DirectoryInfo(path);
            var securityInfo = di.GetAccessControl();

            var accessRule = new FileSystemAccessRule(
                sid,
                rights,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.None,
                AccessControlType.Allow);

            securityInfo.AddAccessRule(accessRule);

            di.SetAccessControl(securityInfo);
        }

        public void qcwmu(SvcInstallCliOptionsBase installCliOptions)
        {
            var opts = installCliOptions;

            mofah.eplpb(global::ah.ax(41283));

            // Only the second name is checked here, not wgskg.ServiceName.
            if (ServiceExists(this.cmdog))
                throw tvpwh.hduwy(new System.InvalidOperationException(global::ah.ax(41135)));

            if (string.IsNullOrWhiteSpace(opts.ServiceUser))
                opts.ServiceUser = global::ah.ax(42310);

            if (!vohrk.srcxy(opts.ServiceUser, out var account))
                throw tvpwh.imrky(tvpwh.hduwy(new System.InvalidOperationException(global::ah.ax(41203) + opts.ServiceUser + global::ah.ax(41183))), qbutz.szkvl);

            // ResolvePassword is passed as a delegate rather than called, so it runs only if mvdfv
            // invokes it.
            var credentials = account.mvdfv(ResolvePassword);
            // Only Automatic and Manual are accepted. Disabled, Boot and System are rejected
            // before any change is made.
            if (opts.StartMode != ServiceStartMode.Automatic && opts.StartMode != ServiceStartMode.Manual)
                throw tvpwh.mykhe(new System.ArgumentException(global::ah.ax(41181)));

            // A password is verified with qprve.izaqm in WindowsInteractive mode before any
            // permissions or service settings change.
            if (credentials.Password is not null)
            {
                if (!qprve.izaqm(account, credentials.Password, PasswordAuthMode.WindowsInteractive))
                    throw tvpwh.imrky(tvpwh.hduwy(new System.InvalidOperationException(global::ah.ax(40961))), qbutz.szkvl);
            }

            // LocalSystem is skipped. Any other account gets read-and-execute on nebal.deoat and
            // full control on nebal.wlrpk, each granted only when missing.
            if (credentials != DasMulli.Win32.ServiceUtils.Win32ServiceCredentials.LocalSystem)
            {
                ObtainRequiredAccess(nebal.deoat, FileSystemRights.ReadAndExecute | FileSystemRights.Synchronize);
                ObtainRequiredAccess(nebal.wlrpk, FileSystemRights.FullControl);
            }

            // The wrapped definition is changed in place, so wgskg keeps these credentials
            // afterwards. AutoStart is true only for Automatic.
            wgskg.Credentials = credentials;
            wgskg.AutoStart = opts.StartMode == ServiceStartMode.Automatic;
            ifpex.vsqmd(wgskg);

            nmgas.tqrzf.cseqa(global::ah.ax(41059) + wgskg.ServiceName + global::ah.ax(35291));


            #region local helpers

            // HasFlag needs every requested bit, so an account holding ReadAndExecute without
            // Synchronize still gets a grant.
            void ObtainRequiredAccess(string objectToGrant, FileSystemRights rights)
            {
                var currentPermissions = ltnsj.ajsqy(account.vfdvu, objectToGrant);
                Log.Debug(global::ah.ax(44465), opts.ServiceUser, objectToGrant, currentPermissions);

                if (!currentPermissions.HasFlag(rights))
                {
                    Log.Debug(global::ah.ax(44536), opts.ServiceUser, objectToGrant, rights);

                    GrantPermission(objectToGrant, account.vfdvu, rights);
                }
            }

            // The password from the options wins. Otherwise kbynp.mxhne asks for one, and a null
            // from that as well aborts installation.
            string ResolvePassword()
            {
                string result = opts.ServicePassword;
                if (result is null)
                    result = kbynp.mxhne(global::ah.ax(41586) + opts.ServiceUser + global::ah.ax(36000), global::ah.ax(41563), global::ah.ax(41545));

                if (result is null)
                    throw tvpwh.imrky(tvpwh.mykhe(new System.InvalidOperationException()), qbutz.szkvl);

                return result;
            }

            #endregion
        }
        
        public void fdqcn()  // Start()
        {
            mofah.eplpb(global::ah.ax(41283));

            // .Result blocks until the task ends. A failed result becomes
            // InvalidOperationException, and an exception inside the task surfaces as
            // AggregateException.
            if (ifpex.pejqj(wgskg.ServiceName).Result.Success)
                return;
            
            throw tvpwh.mykhe(new System.InvalidOperationException(global::ah.ax(41026)));
        }

        public void yylea()         // Restart()
        {
            mofah.eplpb(global::ah.ax(41283));

            if (ifpex.hknwl(wgskg.ServiceName).Result.Success)
                return;

            throw tvpwh.mykhe(new System.InvalidOperationException(global::ah.ax(41897)));
        }

        public void aghnj()       // Stop()
        {
            mofah.eplpb(global::ah.ax(41283));

            if (ifpex.njmem(wgskg.ServiceName).Result.Success)
                return;

            throw tvpwh.mykhe(new System.InvalidOperationException(global::ah.ax(41870)));
        }

        public void zmkxi()        // Uninstall()
        {
            mofah.eplpb(global::ah.ax(41283));

            // The non-short-circuit | sends both names through ifpex.sjbqg even when the first
            // returns true. The message is written only when both return false.
            if (!(ifpex.sjbqg(cmdog) | ifpex.sjbqg(wgskg.ServiceName)))
                nmgas.tqrzf.zmvos(global::ah.ax(41974) + wgskg.ServiceName + global::ah.ax(41932));
        }

        #endregion

        #region queries

        public bool xxzxp() => lxfzx.ServiceExists(wgskg.ServiceName) || lxfzx.ServiceExists(cmdog);

        private static bool ServiceExists(string serviceName)
        {
            // Service names are compared case-insensitively with the invariant culture.
            return System.ServiceProcess.ServiceController.GetServices()
                .Any(sc => string.Equals(sc.ServiceName, serviceName, System.StringComparison.InvariantCultureIgnoreCase));
        }

        #endregion

        #region local helpers

        /// <summary>
        /// Writes a heading, a line containing r, and lines naming the nebal.deoat and nebal.wlrpk
        /// paths.
        /// </summary>
        public static void ilila(string r)
        {
            nmgas.tqrzf.hrfds(global::ah.ax(41784));
            nmgas.tqrzf.yprui(global::ah.ax(41848) + r + global::ah.ax(41797));
            nmgas.tqrzf.yprui(global::ah.ax(41607) + nebal.deoat + global::ah.ax(35291));
            nmgas.tqrzf.yprui(global::ah.ax(41684) + nebal.wlrpk + global::ah.ax(35291));
            nmgas.tqrzf.yprui(global::ah.ax(41509));
        }

        #endregion
    }
}
