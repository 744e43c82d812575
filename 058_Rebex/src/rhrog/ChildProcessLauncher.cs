/*
 * Starts a child process through one of four Win32 routes: plain CreateProcess,
 * CreateProcessAsUser with a duplicate of the caller's token, CreateProcessWithLogonW with
 * credentials and a password, or CreateProcessWithTokenW. GetCreateMethod turns a
 * ProcessStartStrategy and two flags into one route as a CreateProcessMethod delegate, cached in
 * CachedMethods. Strategy None means the route is chosen here, by SelectStartStrategy when another
 * user is involved. The startup structure built by InitializeStartupInfo is passed by readonly
 * reference to the chosen route. Each route hands the API's bool to EnsureCreated, which turns a
 * failure into a Win32Exception.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32.SafeHandles;
using Rebex.SftpServer.Processes;
using Serilog;

namespace rhrog
{
    public static partial class ChildProcessLauncher
    {
        public static readonly object SyncRoot = new object();

        private delegate ictxb.agzfp CreateProcessMethod(
            in ictxb.bzkrc si,
            ChildProcessStartInfo psi,
            ictxb.ubpsq flags
        );

        /// <summary>
        /// Zeroes the whole structure first, so every field not set below is zero, then records the
        /// marshalled size of the full bzkrc rather than of its inner wgibh part.
        /// </summary>
        private static void InitializeStartupInfo(
            IntPtr standardInput,
            IntPtr standardOutput,
            IntPtr standardError,
            IntPtr attributeHandle,
            out ictxb.bzkrc startupInfo
        )
        {
            startupInfo = default;

            startupInfo.wgibh.lnfwz = Marshal.SizeOf<ictxb.bzkrc>();
            // The flag is ORed in rather than assigned, and it makes the three handles below the
            // child's standard input, output and error.
            startupInfo.wgibh.tvtfh |= ictxb.fesiy.UseStdHandles;
            startupInfo.wgibh.wcwmu = standardInput;
            startupInfo.wgibh.chxdr = standardOutput;
            startupInfo.wgibh.indjz = standardError;

            try
            {
                startupInfo.dyuca = kdevc(attributeHandle);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Each delegate is stored the first time GetCreateMethod asks for it and reused after
        /// that. There is no lock, so two threads may each store a delegate, both for the same
        /// method.
        /// </summary>
        private static class CachedMethods
        {
            public static CreateProcessMethod Direct;
            public static CreateProcessMethod AsUser;
            public static CreateProcessMethod WithLogon;
            public static CreateProcessMethod WithToken;
        }

        [StructLayout(LayoutKind.Auto)]
        private struct SelectionState
        {
            public bool RunAsOtherUser;
            public bool HasConflictingOption;
        }

        /// <summary>
        /// When Environment.UserInteractive is false, as in a Windows service, only
        /// CreateProcessAsUser is used, and only if ufyaz.axrqz holds; otherwise
        /// NotSupportedException is thrown. In an interactive session, ufyaz.grmcw selects
        /// CreateProcessWithTokenW and its absence selects CreateProcessWithLogonW. None is never
        /// returned.
        /// </summary>
        public static ProcessStartStrategy SelectStartStrategy()
        {
            if (!Environment.UserInteractive)
            {
                if (ufyaz.axrqz)
                {
                    Log.Debug(af.av(1078));
                    return ProcessStartStrategy.ForceCreateProcessAsUser;
                }
                throw new NotSupportedException(af.av(942));
            }
            if (ufyaz.grmcw)
            {
                Log.Debug(af.av(784));
                return ProcessStartStrategy.ForceCreateProcessWithToken;
            }
            Log.Debug(af.av(881));
            return ProcessStartStrategy.ForceCreateProcessWithLogon;
        }

        /// <summary>
        /// With None and no other user, the result is the direct route. With another user, the
        /// strategy from SelectStartStrategy is resolved by one recursive call, which stops because
        /// that strategy is never None. A forced strategy goes through EnsureOtherUserAllowed, so
        /// forcing a user-switching route for a same-user launch throws instead of falling back to
        /// CreateDirect. Example: None, another user, interactive session, ufyaz.grmcw false gives
        /// ForceCreateProcessWithLogon, then the WithLogon delegate if no conflicting option is
        /// set.
        /// </summary>
        private static CreateProcessMethod GetCreateMethod(
            bool runAsOtherUser,
            bool hasConflictingOption,
            ProcessStartStrategy strategy
        )
        {
            SelectionState state = default;
            state.RunAsOtherUser = runAsOtherUser;
            state.HasConflictingOption = hasConflictingOption;

            switch (strategy)
            {
                case ProcessStartStrategy.None:
                    if (!state.RunAsOtherUser) return CachedMethods.Direct ?? (CachedMethods.Direct = CreateDirect);

                    ProcessStartStrategy selected = SelectStartStrategy();

                    return GetCreateMethod(true, state.HasConflictingOption, selected);

                case ProcessStartStrategy.ForceCreateProcessAsUser:
                    EnsureOtherUserAllowed(ref state);

                    return CachedMethods.AsUser ?? (CachedMethods.AsUser = CreateAsUser);

                case ProcessStartStrategy.ForceCreateProcessWithLogon:
                    EnsureOtherUserAllowed(ref state);

                    return CachedMethods.WithLogon ?? (CachedMethods.WithLogon = CreateWithLogon);

                case ProcessStartStrategy.ForceCreateProcessWithToken:
                    EnsureOtherUserAllowed(ref state);

                    return CachedMethods.WithToken ?? (CachedMethods.WithToken = CreateWithToken);

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// A zero handle returns zero without any call. Any other handle goes to ictxb.uoaie.dfkga
        /// with true, and that result is returned. With closeSource the source handle is closed
        /// afterwards, so the caller must not use it again.
        /// </summary>
        public static IntPtr DuplicateInheritable(
            IntPtr handle,
            bool closeSource = false
        )
        {
            if (handle == IntPtr.Zero)
            {
                return IntPtr.Zero;
            }

            IntPtr result = ictxb.uoaie.dfkga(handle, true);

            if (closeSource) ictxb.uoaie.CloseHandle(handle);

            return result;
        }

        /// <summary>
        /// A null SafeHandle becomes IntPtr.Zero and so yields IntPtr.Zero.
        /// </summary>
        public static IntPtr DuplicateInheritableSafe(
            SafeHandle handle,
            bool closeSource = false
        )
        => DuplicateInheritable(handle?.DangerousGetHandle() ?? IntPtr.Zero, closeSource);

        /// <summary>
        /// Runs ufyaz.rxseo before the call. The caller's token is passed without duplication, with
        /// zero logon flags, no application name (so the program comes from the command line) and a
        /// null environment block, which makes the child inherit this process's environment.
        /// </summary>
        private static ictxb.agzfp CreateWithToken(
            in ictxb.bzkrc startupInfo,
            ChildProcessStartInfo info,
            ictxb.ubpsq flags
        )
        {
            ictxb.agzfp result;

            ufyaz.rxseo();

            EnsureCreated(
                ictxb.pxikh.CreateProcessWithTokenW(
                    info.UserToken,
                    0,
                    null,
                    info.CommandLine,
                    flags,
                    IntPtr.Zero,
                    info.WorkingDirectory,
                    in startupInfo,
                    out result
                ),
                info
            );

            return result;
        }

        /// <summary>
        /// Runs the child as the current user with handle inheritance on, which the standard
        /// handles in the startup structure rely on.
        /// </summary>
        private static ictxb.agzfp CreateDirect(
            in ictxb.bzkrc startupInfo,
            ChildProcessStartInfo info,
            ictxb.ubpsq flags
        )
        {
            ictxb.agzfp result;
            EnsureCreated(
                ictxb.uoaie.CreateProcess(
                    null,
                    info.CommandLine,
                    IntPtr.Zero,
                    IntPtr.Zero,
                    true,
                    flags,
                    IntPtr.Zero,
                    info.WorkingDirectory,
                    in startupInfo,
                    out result
                ),
                info
            );

            return result;
        }

        /// <summary>
        /// UserToken is checked before ufyaz.wskvg runs. The token is copied with DuplicateTokenEx,
        /// and the copy is wrapped in a SafeAccessTokenHandle. The finally block disposes that copy
        /// whether creation succeeds or throws, and the caller's UserToken stays open.
        /// </summary>
        private static ictxb.agzfp CreateAsUser(
            in ictxb.bzkrc startupInfo,
            ChildProcessStartInfo info,
            ictxb.ubpsq flags
        )
        {
            IntPtr hToken;

            if (info.UserToken == null)
            {
                throw new InvalidOperationException(af.av(591));
            }
            ufyaz.wskvg();
            Win32ResultExtensions.ThrowIfFalse(
                ictxb.pxikh.DuplicateTokenEx(
                    info.UserToken,
                    default,
                    IntPtr.Zero,
                    ictxb.gtgbo.mavzm,
                    ictxb.kaath.eeyql,
                    out hToken
                )
            );

            SafeAccessTokenHandle tokenHandle = new SafeAccessTokenHandle(hToken);

            try
            {
                EnsureCreated(
                    ictxb.pxikh.CreateProcessAsUser(
                        tokenHandle,
                        null,
                        info.CommandLine,
                        IntPtr.Zero,
                        IntPtr.Zero,
                        true,
                        flags,
                        IntPtr.Zero,
                        info.WorkingDirectory,
                        in startupInfo,
                        out ictxb.agzfp result
                    ),
                    info
                );

                return result;
            }
            finally
            {
                tokenHandle.Dispose();
            }
        }

        /// <summary>
        /// Password is checked before Credentials, so when both are missing the password error is
        /// the one thrown.
        /// </summary>
        private static ictxb.agzfp CreateWithLogon(
            in ictxb.bzkrc startupInfo,
            ChildProcessStartInfo info,
            ictxb.ubpsq flags
        )
        {
            if (info.Password == null)
            {
                throw new ArgumentException(af.av(611));
            }
            if (info.Credentials == null)
            {
                throw new ArgumentException(af.av(387));
            }

            EnsureCreated(
                ictxb.pxikh.CreateProcessWithLogonW(
                    info.Credentials.hgopx,
                    info.Credentials.jdmhd,
                    info.Password,
                    default,
                    null,
                    info.CommandLine,
                    flags,
                    IntPtr.Zero,
                    info.WorkingDirectory,
                    in startupInfo,
                    out ictxb.agzfp result
                ),
                info
            );

            return result;
        }

        /// <summary>
        /// True returns at once. On false the last Win32 error is read before anything else runs,
        /// so this must be called directly on the API result. Only ictxb.zunnr.zwchs gets a message
        /// that puts WorkingDirectory between two fixed texts; every other code gets a plain
        /// Win32Exception.
        /// </summary>
        private static void EnsureCreated(
            this bool succeeded,
            ChildProcessStartInfo info
        )
        {
            if (succeeded) return;

            int err = Marshal.GetLastWin32Error();
            var code = (ictxb.zunnr)err;

            if (code == ictxb.zunnr.zwchs)
            {
                throw new Win32Exception(
                    err,
                    af.av(431) + info.WorkingDirectory + af.av(479)
                );
            }

            throw new Win32Exception(err);
        }

        /// <summary>
        /// The first failing check wins: a launch that does not run as another user throws before
        /// any conflicting option is examined.
        /// </summary>
        private static void EnsureOtherUserAllowed(ref SelectionState state)
        {
            if (!state.RunAsOtherUser)
            {
                throw new InvalidOperationException(af.av(457));
            }
            if (state.HasConflictingOption)
            {
                throw new InvalidOperationException(af.av(489));
            }
        }
    }
}
