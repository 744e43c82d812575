/*
 * Checks and enables process privileges, and confines processes to a Win32 job. AdminRights
 * decides admin status by actually enabling named privileges on the current process token; each
 * result is computed once per process through Lazy, and the full-admin check needs the two basic
 * privileges before it tries a third. JobObject creates a job with the limit set below, and its
 * static constructor puts the current process into Default the first time the type is used.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace cujyx
{
    public static class AdminRights
    {
        /// <summary>
        /// Reading this enables the privileges as a side effect, and the cached Lazy result does
        /// not reflect later changes to the token.
        /// </summary>
        public static bool IsInteractiveAdmin => hasAdminPrivileges.Value && Environment.UserInteractive;

        public static bool IsInteractive => Environment.UserInteractive;

        public static bool IsFullAdmin => hasFullAdminPrivileges.Value;

        public static bool CanManage
        {
            get
            {
                // IsInteractive alone already makes this true, so the result equals IsFullAdmin or
                // Environment.UserInteractive; e.g. a non-interactive session without the
                // privileges gets false. IsFullAdmin is evaluated first, so the privilege probe
                // runs even in an interactive session.
                return (AdminRights.IsFullAdmin || IsInteractiveAdmin || IsInteractive);
            }
        }

        public static void EnsureFullAdmin()
        {
            if (IsFullAdmin) return;

            throw new InvalidOperationException(af.av(137));
        }

        public static void EnsureInteractiveAdmin()
        {
            if (IsInteractiveAdmin) return;

            throw new InvalidOperationException(af.av(19));
        }

        private static readonly string[] AdminPrivilegeNames = new[]
        {
            af.av(728),
            af.av(705),
        };

        /// <summary>
        /// Only the Terminal shell type is checked; any other type, or a Terminal setup that passes
        /// the checks, yields null. When jxkrk is set and parses, a gihzm different from
        /// zbndx.gprbt's is refused unless IsInteractiveAdmin; an unparsable value gives a message
        /// that contains it; with no value, running as LocalSystem is refused.
        /// </summary>
        public static string? GetShellError(cnxpe settings)
        {
            switch (settings.gerqq.webxo)
            {
                case Rebex.SftpServer.Terminal.ShellType.Terminal:
                {
                    if (settings.jxkrk != null)
                    {
                        if (zbndx.jrjsm(settings.jxkrk, out zbndx sid))
                        {
                            // another user's account requires an interactive administrator
                            if ((sid.gihzm != zbndx.gprbt.gihzm) && (IsInteractiveAdmin == false))
                            {
                                return af.av(942);
                            }
                        }
                        else return af.av(912) + settings.jxkrk + af.av(956);
                    }
                    // the process runs under the LocalSystem account
                    else if (zbndx.gprbt.gihzm.IsWellKnown(WellKnownSidType.LocalSystemSid))
                    {
                        return af.av(992);
                    }

                    break;
                }
            }

            return default;
        }

        private static bool EnablePrivilege(string privilegeName)
        {
            const uint TokenAdjustPrivileges = 0x0020;

            nint processHandle = vmqel.ozfij.GetCurrentProcess();

            nint token;
            iiygz.talcn(vmqel.whkis.OpenProcessToken(
                    processHandle,
                    TokenAdjustPrivileges,
                    out token));

            try
            {
                vmqel.frljp p;
                p = AdminRights.CreateTokenPrivileges(privilegeName);

                // The request enables only privilegeName; passing false for DisableAllPrivileges
                // leaves other privileges unchanged, and no previous-state buffer is requested.
                iiygz.talcn(vmqel.whkis.AdjustTokenPrivileges(
                    token,
                    false,
                    ref p,
                    0, // ignore PreviousState
                    IntPtr.Zero,
                    IntPtr.Zero));

                // check extended error status to see whether privilege is successfully set
                switch (vmqel.ozfij.GetLastError())
                {
                    case vmqel.hhdrk.qtums:
                    {
                        Serilog.Log.Debug(af.av(801), privilegeName);
                        return true;
                    }

                    case vmqel.hhdrk.qpuhr:
                    {
                        Serilog.Log.Debug(af.av(879), privilegeName);
                        return false;
                    }

                    // Any other last-error value throws; the Lazy fields use the default mode, so
                    // that exception is cached and rethrown on every later read.
                    default:
                    {
                        throw new System.ComponentModel.Win32Exception();
                    }
                }
            }
            finally
            {
                vmqel.ozfij.CloseHandle(token);
            }
        }

        private static vmqel.frljp CreateTokenPrivileges(params string[] privilegeNames)
        {
            var tp = new vmqel.frljp();
            tp.agrdv = (uint)privilegeNames.Length;
            tp.widjw = new vmqel.uzyor[privilegeNames.Length];
            for (int i = 0; i < privilegeNames.Length; ++i)
            {
                if (!vmqel.whkis.LookupPrivilegeValue(null, privilegeNames[i], ref tp.widjw[i].uhcqv))
                {
                    var error = (vmqel.hhdrk)Marshal.GetLastWin32Error();
                    // A lookup failure with this code throws a message naming the privilege; any
                    // other failure throws from the last Win32 error.
                    if (error == vmqel.hhdrk.ygpug)
                    {
                        throw new System.ComponentModel.Win32Exception(1313,
                            af.av(698) + privilegeNames[i] + af.av(686));
                    }
                    throw new System.ComponentModel.Win32Exception();
                }
                tp.widjw[i].mivbv = 0x00000002;/* SE_PRIVILEGE_ENABLED */
            }
            return tp;
        }

        /// <summary>
        /// All stops at the first privilege that cannot be enabled, so the second name is not tried
        /// once the first fails.
        /// </summary>
        private static readonly Lazy<bool> hasAdminPrivileges = new Lazy<bool>(() => AdminPrivilegeNames.All(AdminRights.EnablePrivilege));

        private static readonly Lazy<bool> hasFullAdminPrivileges = new Lazy<bool>(() =>
        {
            // Short-circuits, so the third privilege is attempted only when both basic ones were
            // enabled.
            return hasAdminPrivileges.Value && AdminRights.EnablePrivilege(af.av(744));
        });
    }

    /// <summary>
    /// Wraps a Win32 job object whose processes are terminated when the last handle to the job is closed.
    /// The current process is assigned to the default job in <see cref="Default"/>.
    /// </summary>
    public class JobObject : IDisposable
    {
        private static readonly JobObject defaultJob;
        private readonly nint jobHandle;
        private int disposed;

        static JobObject()
        {
            defaultJob = new JobObject();
            nint p = vmqel.ozfij.GetCurrentProcess();
            defaultJob.AssignProcess(p);
        }

        public JobObject()
        {
            nint handle = vmqel.ozfij.CreateJobObject(IntPtr.Zero, null);
            jobHandle = handle;
            var limitInformation = new vmqel.ufmkm
            {
                // terminate the processes of the job when its last handle is closed
                zdydf = vmqel.iqknq.yyogc,
            };

            var extendedInformation = new vmqel.yvghr
            {
                pwnel = limitInformation,
            };

            // The limits reach the native call through a temporary unmanaged copy sized to the
            // marshaled structure, freed after SetInformationJobObject returns.
            int length = System.Runtime.InteropServices.Marshal.SizeOf(typeof(vmqel.yvghr));
            nint information = System.Runtime.InteropServices.Marshal.AllocHGlobal(length);
            System.Runtime.InteropServices.Marshal.StructureToPtr(extendedInformation, information, fDeleteOld: false);
            iiygz.talcn(vmqel.ozfij.SetInformationJobObject(jobHandle, vmqel.bhnla.cosxo, information, (uint)length));
            System.Runtime.InteropServices.Marshal.FreeHGlobal(information);
        }

        ~JobObject()
        {
            Dispose(false);
        }

        /// <summary>
        /// Job to which the current process is assigned.
        /// </summary>
        public static JobObject Default => defaultJob;

        public void AssignProcess(nint processHandle)
        {
            if (!vmqel.ozfij.AssignProcessToJobObject(jobHandle, processHandle))
            {
                // Read at once, because the GetExitCodeProcess call below may overwrite the last
                // error.
                var err = Marshal.GetLastWin32Error();

                iiygz.talcn(vmqel.ozfij.GetExitCodeProcess(processHandle, out Win32ErrorCode exitCode));

                // A failed assignment is ignored when the process has already exited, and thrown
                // only while it still reports StillActive (259).
                if (exitCode == Win32ErrorCode.StillActive)
                {
                    throw bnpqb.biclq(new System.ComponentModel.Win32Exception(err));
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Exchange lets only the first of Dispose and the finalizer close the handle, even if
            // both run or Dispose is called twice.
            if (System.Threading.Interlocked.Exchange(ref disposed, 1) == 0)
            {
                vmqel.ozfij.CloseHandle(jobHandle);
            }
        }
    }
}
