/*
 * Starts Windows processes under a chosen user context. GetFactoryActor maps a
 * ProcessStartStrategy to one of four CreateProc routines and caches each delegate in
 * FactoryActorCache. It resolves None to CreateProcessAsSelf, or, for a service, to the strategy
 * that GetCurrentProcessStrategy detects. Each routine takes a startup-info structure like the one
 * InitializeStartupInfoEx fills, plus the UserProcessStartInfo and creation flags, and turns a
 * false API result into a Win32Exception through ThrowOnFailure. DuplicateInheritableHandle
 * prepares handles to be handed to a child.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using Rebex.SftpServer.Processes;

namespace windows32
{
    /// <summary>
    ///     A class to create processes with custom user context.
    /// </summary>
    public static partial class ProcessExt
    {
        public static readonly object ProcessStartLock = new object();

        /// <summary>
        /// Starts from a zeroed structure and stores its own marshalled size in it. It enables
        /// STARTF_USESTDHANDLES so that the three given handles become the child's standard input,
        /// output and error. Last, it stores dpwab's result for inheritedHandles in urebr; an
        /// exception from dpwab propagates to the caller unchanged.
        /// </summary>
        private static void InitializeStartupInfoEx(nint stdInput, nint stdOutput, nint stdError, nint inheritedHandles,
            out yxefc.uasyq startupInfo)
        {
            startupInfo = default(yxefc.uasyq);
            startupInfo.pfalo.wnfie = Marshal.SizeOf<yxefc.uasyq>();
            startupInfo.pfalo.fxjdl |= yxefc.ecpcv.STARTF_USESTDHANDLES;
            startupInfo.pfalo.plghm = stdInput;
            startupInfo.pfalo.mhycj = stdOutput;
            startupInfo.pfalo.fpycv = stdError;

            try
            {
                startupInfo.urebr = dpwab(inheritedHandles);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        ///     Gets a value determining, which method of process creation fits the way this process runs.
        /// </summary>
        public static ProcessStartStrategy GetCurrentProcessStrategy()
        {
            // A non-interactive process may only use CreateProcessAsUser, and only when
            // hiisy.mupfn holds; otherwise creation is refused with NotSupportedException. An
            // interactive process chooses by hiisy.gvvxu: token-based creation when it holds,
            // logon-based creation otherwise.
            if (!Environment.UserInteractive)
            {
                if (hiisy.mupfn)
                {
                    Serilog.Log.Debug("Running as SERVICE, ForceCreateProcessAsUser");
                    return ProcessStartStrategy.ForceCreateProcessAsUser;
                }
                throw new NotSupportedException("Process creation is not supported in this context.");
            }
            else if (hiisy.gvvxu)
            {
                Serilog.Log.Debug("Running in interactive session with admin rights, ForceCreateProcessWithToken");
                return ProcessStartStrategy.ForceCreateProcessWithToken;
            }
            else
            {
                Serilog.Log.Debug("Running in interactive session without admin rights, CreateProcessWithLogon");
                return ProcessStartStrategy.ForceCreateProcessWithLogon;
            }
        }

        /// <summary>
        /// Common shape of the four creation routines: the startup info passed by readonly
        /// reference, the start info and creation flags in, and the process information structure
        /// returned.
        /// </summary>
        private delegate yxefc.vutzg CreateProc(in yxefc.uasyq si, UserProcessStartInfo psi, yxefc.gsgog flags);

        /// <summary>
        /// One lazily filled delegate per routine, so repeated lookups reuse an instance instead of
        /// allocating a new one from the method group. The fields are written without a lock; two
        /// racing callers each get a working delegate, and one assignment wins.
        /// </summary>
        private static class FactoryActorCache
        {
            public static CreateProc? createProcess;
            public static CreateProc? createProcessAsUser;
            public static CreateProc? createProcessWithLogon;
            public static CreateProc? createProcessWithToken;
        }

        private static CreateProc GetFactoryActor(bool forService, bool forDebugging, ProcessStartStrategy explicitSpec)
        {
            switch (explicitSpec)
            {
                // Outside a service, the child simply runs under the caller's own account. Inside
                // a service, the strategy is detected and the method recurses with forService set
                // to true. GetCurrentProcessStrategy never returns None, so the recursion goes at
                // most one level deep.
                case ProcessStartStrategy.None:
                    if (!forService)
                        return FactoryActorCache.createProcess ??
                               (FactoryActorCache.createProcess = CreateProcessAsSelf); // safest & simpliest choice
                    var checkedStrategy = GetCurrentProcessStrategy();
                    return GetFactoryActor(true, forDebugging, checkedStrategy); // get proper actor through recursion

                case ProcessStartStrategy.ForceCreateProcessAsUser:
                    EnsurePreApiRestrictions();
                    return FactoryActorCache.createProcessAsUser ??
                           (FactoryActorCache.createProcessAsUser = CreateProcessAsUser);

                case ProcessStartStrategy.ForceCreateProcessWithLogon:
                    EnsurePreApiRestrictions();
                    return FactoryActorCache.createProcessWithLogon ??
                           (FactoryActorCache.createProcessWithLogon = CreateProcessWithLogon);

                case ProcessStartStrategy.ForceCreateProcessWithToken:
                    EnsurePreApiRestrictions();
                    var actor = FactoryActorCache.createProcessWithToken ??
                                (FactoryActorCache.createProcessWithToken = CreateProcessWithToken);
                    return actor;

                default:
                    throw new NotSupportedException();
            }

            // Guard shared by the three explicit strategies: they require forService and reject
            // forDebugging. A None request from a service reaches this point with forService
            // already true, so only forDebugging can still stop it.
            void EnsurePreApiRestrictions()
            {
                if (!forService)
                    throw new InvalidOperationException("This process creation method is only available when running as a service.");

                if (forDebugging)
                    throw new InvalidOperationException("Cannot use temporary privilege level on class targetting pre-Debug User session creation. Try again with a definitive credentials.");
            }
        }

        /// <summary>
        ///     Duplicates the handle as inheritable and optionally closes the source handle.
        /// </summary>
        public static nint DuplicateInheritableHandle(nint handle, bool closeSource = false)
        {
            // A zero handle maps to zero without a duplication call, so an absent stream stays
            // absent in the child setup.
            if (handle == IntPtr.Zero)
                return IntPtr.Zero;

            var duplicate = yxefc.syyov.auzst(handle, true);
            // The source is closed only after the duplicate exists, so the returned handle stays
            // valid on its own.
            if (closeSource)
                yxefc.syyov.CloseHandle(handle);
            return duplicate;
        }

        public static nint DuplicateInheritableHandle(SafeHandle? handle, bool closeSource = false)
        {
            // Passes the raw value with closeSource false, so the raw overload never calls
            // CloseHandle on a handle that the SafeHandle still owns. Ownership is released
            // through Dispose after the duplicate is made. A null SafeHandle yields zero.
            var duplicate = DuplicateInheritableHandle(handle != null ? handle.DangerousGetHandle() : IntPtr.Zero, false);
            if (closeSource)
                handle?.Dispose();
            return duplicate;
        }

        private static yxefc.vutzg CreateProcessWithToken(in yxefc.uasyq si,
            UserProcessStartInfo psi, yxefc.gsgog flags)
        {
            hiisy.drppz();

            // Creates the process from psi.hToken with logon flags 0, no application name and
            // IntPtr.Zero for the environment. A null WorkingDirectory is passed through as is.
            yxefc.bjkbi.CreateProcessWithTokenW(psi.hToken, 0, null, psi.CmdLine, flags,
                IntPtr.Zero,
                psi.WorkingDirectory, in si,
                out var pi).ThrowOnFailure(psi);

            return pi;
        }

        /// <summary>
        /// Passing true for handle inheritance lets the child receive the inheritable standard
        /// handles named in the startup info.
        /// </summary>
        private static yxefc.vutzg CreateProcessAsSelf(in yxefc.uasyq si,
            UserProcessStartInfo psi, yxefc.gsgog flags)
        {
            // the created process runs by the user account associated with the calling process
            yxefc.syyov.CreateProcess(null,
                     psi.CmdLine,
                     IntPtr.Zero,
                     IntPtr.Zero,
                     true,
                     flags,
                     IntPtr.Zero,
                     psi.WorkingDirectory,
                     in si,
                     out var pi)
                .ThrowOnFailure(psi);

            return pi;
        }

        private static yxefc.vutzg CreateProcessAsUser(in yxefc.uasyq si,
            UserProcessStartInfo psi, yxefc.gsgog flags)
        {
            // Checked up front because DuplicateTokenEx below would otherwise be handed a null
            // token.
            if (psi.hToken == null)
                throw new InvalidOperationException(nameof(psi.hToken));

            hiisy.nfejz();
            // CreateProcessAsUser receives this new duplicate rather than psi.hToken, and
            // psi.hToken stays open for the caller.
            yxefc.bjkbi.DuplicateTokenEx(psi.hToken, 0,
                    IntPtr.Zero, yxefc.kxtkd.snzhe, yxefc.buipx.udwgz,
                    out nint primaryToken)
                .ThrowIfFalse();

            // Wrapping the raw duplicate lets the finally block release it whether process
            // creation succeeds or throws.
            var primaryTokenHandle = new SafeAccessTokenHandle(primaryToken);
            try
            {
                yxefc.bjkbi.CreateProcessAsUser(
                        primaryTokenHandle,
                        null /* user name */,
                        psi.CmdLine,
                        IntPtr.Zero,
                        IntPtr.Zero,
                        true,
                        flags,
                        IntPtr.Zero,
                        psi.WorkingDirectory,
                        in si,
                        out var pi)
                    .ThrowOnFailure(psi);
                return pi;
            }
            finally
            {
                primaryTokenHandle.Dispose();
            }
        }

        private static yxefc.vutzg CreateProcessWithLogon(in yxefc.uasyq si,
            UserProcessStartInfo psi, yxefc.gsgog flags)
        {
            // Both the user name and the credentials object are required. The credentials' sjglj
            // and sctkq are passed as the two arguments ahead of the user name.
            if (psi.UserName == null)
                throw new ArgumentException("must not me null");
            if (psi.hCredentials == null)
                throw new ArgumentException("Credentials must not be null.");

            yxefc.bjkbi.CreateProcessWithLogonW(psi.hCredentials.sjglj, psi.hCredentials.sctkq, psi.UserName, 0,
                    null, psi.CmdLine, flags,
                    IntPtr.Zero,
                    psi.WorkingDirectory, in si,
                    out var pi)
                .ThrowOnFailure(psi);

            return pi;
        }

        /// <summary>
        /// Reads the last Win32 error immediately after the failed call, before other calls can
        /// overwrite it. The vgabr code raises a Win32Exception whose message includes
        /// psi.WorkingDirectory; every other code raises a plain Win32Exception.
        /// </summary>
        private static void ThrowOnFailure(this bool succeeded, UserProcessStartInfo psi)
        {
            if (succeeded)
                return;

            var lastError = Marshal.GetLastWin32Error();
            if ((yxefc.jfcln)lastError == yxefc.jfcln.vgabr)
                throw new Win32Exception(lastError, " Executable '" + psi.WorkingDirectory +
                                                    "' cannot be located. Check the file permissions and executable flag.");
            throw new Win32Exception(lastError);
        }
    }
}
