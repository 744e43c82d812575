/*
 * Starts Windows processes through one of four native APIs and turns failed calls into
 * Win32Exception. GetCreateProcessInstance maps a ProcessStartStrategy to a cached delegate; for
 * None it either uses plain CreateProcess or lets NegotiateProcessStartStrategy pick an API from
 * the session type and enabled privileges. Each implementation takes a StartupInfoEx, filled as
 * InitializeStartupInfo does, and reads the command line and working directory from
 * ProcessStartInfo2. The returned ProcessInformation holds process and thread handles the caller
 * must close, as ManagedProcess does when told it owns them.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using Microsoft.Win32.SafeHandles;
using Rebex.SftpServer.Processes;
using Serilog;

#nullable enable
namespace Rebex.SftpServer.Identity.ProcessExecution
{
    /// <summary>
    /// Encapsulates way of starting the process on Windows.
    /// </summary>
    [PublicAPI]
    public static partial class NativeMethods
    {
        /// <summary>
        /// Overload of the Win32Utils check that also takes the start info, so a failed start can
        /// name the working directory; a true result returns at once.
        /// </summary>
        private static void BoolToWin32Error(this bool b, ProcessStartInfo2 psi)
        {
            if (b) return;

            // The last error is read first, since any later native call may overwrite it.
            var error = Marshal.GetLastWin32Error();

            switch ((Interop.Win32Error) error)
            {
                // ERROR_DIRECTORY gets a message naming WorkingDirectory, which may be null; any
                // other code becomes a plain Win32Exception built from the code.
                case Interop.Win32Error.ERROR_DIRECTORY:
                    throw new Win32Exception(error, $"can't find process executable or working directory `{psi.WorkingDirectory}`");
                default:
                    throw new Win32Exception(error);
            }
        }

        /// <summary>
        /// cb is set to the size of the whole StartupInfoEx, and USESTDHANDLES makes Windows use
        /// the three handle fields for the child's standard streams.
        /// </summary>
        private static void InitializeStartupInfo(
            IntPtr stdInput, IntPtr stdOutput, IntPtr stdError, IntPtr attributeValue, out Interop.StartupInfoEx startupInfo)
        {
            startupInfo = default;
            startupInfo.StartupInfo.cb = Marshal.SizeOf<Interop.StartupInfoEx>();
            startupInfo.StartupInfo.flags |= Interop.StartupInfoFlags.USESTDHANDLES;
            startupInfo.StartupInfo.hStdInput = stdInput;
            startupInfo.StartupInfo.hStdOutput = stdOutput;
            startupInfo.StartupInfo.hStdError = stdError;
            startupInfo.lpAttributeList = CreateAttributeList(attributeValue);
        }

        /// <summary>
        /// Gets the strategy of starting the process.
        /// </summary>
        public static ProcessStartStrategy NegotiateProcessStartStrategy()
        {
            // A non-interactive host can only use CreateProcessAsUser, which needs the
            // assign-primary-token privilege; without it NotSupportedException is thrown and no
            // strategy is returned.
            if (!Environment.UserInteractive)
            {
                if (PlatformCapabilities.SE_ASSIGNPRIMARYTOKEN_NAME_ENABLED)
                {
                    Log.Debug("SFTP host is not running in an interactive session, assuming the environment is suitable for using CreateProcessAsUser");
                    return ProcessStartStrategy.ForceCreateProcessAsUser;
                }

                throw new NotSupportedException("SFTP host is not running in an interactive session and does not have the privileges required by CreateProcessAsUser");
            }

            // In an interactive session the debug privilege decides: with it
            // CreateProcessWithToken, without it CreateProcessWithLogon, which needs the user's
            // password instead of a token.
            if (PlatformCapabilities.SE_DEBUG_NAME_ENABLED)
            {
                Log.Debug($"Interactive session: Since SE_DEBUG is enabled for this process, we can use CreateProcessWithToken");
                return ProcessStartStrategy.ForceCreateProcessWithToken;
            }

            Log.Debug($"Interactive session: Since SE_DEBUG is not enabled for this process, SFTP host, we can not use CreateProcessWithToken so we need to fall-back to CreateProcessWithLogon");
            return ProcessStartStrategy.ForceCreateProcessWithLogon;
        }

        /// <summary>
        /// Shared signature of the four start implementations, so a strategy is resolved to a
        /// delegate once and invoked later.
        /// </summary>
        private delegate Interop.ProcessInformation CreateProcessInitialization(
            in Interop.StartupInfoEx si, ProcessStartInfo2 psi, Interop.ProcessCreationFlags flags);

        /// <summary>
        /// Lazily filled delegate cache, one entry per strategy; each entry wraps a static method,
        /// so whichever instance ends up stored behaves the same.
        /// </summary>
        private static class State
        {
            public static CreateProcessInitialization? CreateProcessImpl;
            public static CreateProcessInitialization? CreateProcessAsUserImpl;
            public static CreateProcessInitialization? CreateProcessWithLogonImpl;
            public static CreateProcessInitialization? CreateProcessWithTokenImpl;
        }

        /// <summary>
        /// Every Force strategy requires useParentProcessAction true and useDefaultTokenCallType
        /// false, otherwise InvalidOperationException; unknown values throw NotSupportedException.
        /// </summary>
        private static CreateProcessInitialization GetCreateProcessInstance(
            bool useParentProcessAction, bool useDefaultTokenCallType,
            ProcessStartStrategy processStartStrategy)
        {

            switch (processStartStrategy)
            {
                case ProcessStartStrategy.None:
                    // None without the parent-process action maps to plain CreateProcess under the
                    // host's own token, with no negotiation.
                    if (!useParentProcessAction) return State.CreateProcessImpl ??= (in Interop.StartupInfoEx i1, ProcessStartInfo2 i2, Interop.ProcessCreationFlags i3) => CreateProcessImpl(i1, i2, i3);

                    // Negotiation never returns None, so this recursion runs once with
                    // useParentProcessAction true. Example: useDefaultTokenCallType false,
                    // interactive, SE_DEBUG on gives ForceCreateProcessWithToken and the token
                    // delegate; with useDefaultTokenCallType true the same path throws
                    // InvalidOperationException.
                    var process = NegotiateProcessStartStrategy();
                    return GetCreateProcessInstance(useParentProcessAction: true, useDefaultTokenCallType, process);

                case ProcessStartStrategy.ForceCreateProcessAsUser:
                    AssertStrategyApplicable();
                    return State.CreateProcessAsUserImpl ??= (in Interop.StartupInfoEx i1, ProcessStartInfo2 i2, Interop.ProcessCreationFlags i3) => CreateProcessAsUserImpl(i1, i2, i3);
                case ProcessStartStrategy.ForceCreateProcessWithLogon:
                    AssertStrategyApplicable();
                    return State.CreateProcessWithLogonImpl ??= (in Interop.StartupInfoEx i1, ProcessStartInfo2 i2, Interop.ProcessCreationFlags i3) => CreateProcessWithLogonImpl(i1, i2, i3);
                case ProcessStartStrategy.ForceCreateProcessWithToken:
                    AssertStrategyApplicable();
                    break;
                default:
                    throw new NotSupportedException();
            }

            // Only ForceCreateProcessWithToken leaves the switch by break and reaches this line;
            // it caches like the other cases.
            return State.CreateProcessWithTokenImpl ?? (State.CreateProcessWithTokenImpl = (in Interop.StartupInfoEx si, ProcessStartInfo2 psi, Interop.ProcessCreationFlags flags) => CreateProcessWithTokenImpl(si, psi, flags));

            void AssertStrategyApplicable()
            {
                if (!useParentProcessAction) throw new InvalidOperationException("Parent process action negotiate strategy already active");
                if (useDefaultTokenCallType) throw new InvalidOperationException("Default token creation type already active");
            }
        }

        public static readonly object SyncObject = new object();

        /// <summary>
        /// Zero and INVALID_HANDLE_VALUE map to zero and are never closed. Any other handle is
        /// duplicated and the duplicate returned, which the caller then owns; with closeIfValid the
        /// original is closed after duplication, handing it over.
        /// </summary>
        [PublicAPI]
        public static IntPtr NullIfInvalid(IntPtr ptr, bool closeIfValid = false)
        {
            if (ptr == IntPtr.Zero || ptr == Interop.INVALID_HANDLE_VALUE)
            {
                return IntPtr.Zero;
            }

            var ret = Interop.Kernel32.DuplicateHandle(ptr, true);

            if (closeIfValid)
            {
                Interop.Kernel32.CloseHandle(ptr);
            }

            return ret;
        }

        [PublicAPI]
        public static IntPtr GetDangerousHandle([CanBeNull] SafeHandle? handle, bool closeIfValid = false)
        {
            // A null SafeHandle yields zero. DangerousGetHandle adds no reference, so the
            // SafeHandle must stay open until NullIfInvalid has duplicated it.
            return NullIfInvalid(handle?.DangerousGetHandle() ?? (IntPtr) 0, closeIfValid);
        }

        /// <summary>
        /// Support is checked first, so an unsupported platform fails before the native call; the
        /// process runs under UserToken.
        /// </summary>
        private static Interop.ProcessInformation CreateProcessWithTokenImpl(
            in Interop.StartupInfoEx startupInfo, ProcessStartInfo2 processStartInfo2, Interop.ProcessCreationFlags creationFlags)
        {
            PlatformCapabilities.EnsureCreateProcessWithTokenSupported();

            // No application name is passed, so the executable is parsed from the start of
            // CommandLine.
            bool start = Interop.Advapi32.CreateProcessWithTokenW(
                processStartInfo2.UserToken,
                0,
                null,
                processStartInfo2.CommandLine,
                creationFlags,
                IntPtr.Zero,
                processStartInfo2.WorkingDirectory,
                in startupInfo,
                out var processInformation);

            start.BoolToWin32Error(processStartInfo2);

            return processInformation;
        }

        /// <summary>
        /// Runs the child under the host process's own token; the user, token and password in the
        /// start info are not read here.
        /// </summary>
        private static Interop.ProcessInformation CreateProcessImpl(
            in Interop.StartupInfoEx startupInfo, ProcessStartInfo2 processStartInfo2, Interop.ProcessCreationFlags creationFlags)
        {
            // Handle inheritance is on so the redirected standard handles in the startup info
            // reach the child.
            bool start = Interop.Kernel32.CreateProcess(
                null,
                processStartInfo2.CommandLine,
                IntPtr.Zero,
                IntPtr.Zero,
                true,
                creationFlags,
                IntPtr.Zero,
                processStartInfo2.WorkingDirectory,
                in startupInfo,
                out var processInformation);

            start.BoolToWin32Error(processStartInfo2);

            return processInformation;
        }

        /// <summary>
        /// A missing token is rejected before the capability check. The caller's token is
        /// duplicated as a primary token, which CreateProcessAsUser needs, and only that duplicate
        /// is closed in finally, on success and failure alike.
        /// </summary>
        private static Interop.ProcessInformation CreateProcessAsUserImpl(
            in Interop.StartupInfoEx startupInfo, ProcessStartInfo2 processStartInfo2, Interop.ProcessCreationFlags creationFlags)
        {
            if (processStartInfo2.UserToken == null)
                throw new InvalidOperationException("NativeMethods.ProcessStartInfo2.UserToken must be specified when CreateProcessAsUser is used");

            PlatformCapabilities.EnsureCreateProcessAsUserSupported();

            // duplicate the token as a primary token
            Interop.Advapi32.DuplicateTokenEx(
                processStartInfo2.UserToken,
                0,
                IntPtr.Zero,
                Interop.SecurityImpersonationLevel.SecurityImpersonation,
                Interop.TokenType.TokenPrimary,
                out IntPtr tokenDup).BoolToWin32Error();

            // Wrapped at once so the finally block can release the duplicate; if DuplicateTokenEx
            // failed it threw before any handle existed.
            var tokenHandle = new SafeAccessTokenHandle(tokenDup);

            try
            {
                bool start = Interop.Advapi32.CreateProcessAsUser(
                    tokenHandle,
                    null,
                    processStartInfo2.CommandLine,
                    IntPtr.Zero,
                    IntPtr.Zero,
                    true, // so that redirected handle is copied
                    creationFlags,
                    IntPtr.Zero,
                    processStartInfo2.WorkingDirectory,
                    in startupInfo,
                    out var processInformation);

                start.BoolToWin32Error(processStartInfo2);

                return processInformation;
            }
            finally
            {
                // close the duplicated token
                tokenHandle.Dispose();
                // do not close the original, caller will do so
            }
        }

        /// <summary>
        /// Password and User must both be non-null, else ArgumentException before any native call;
        /// User supplies UserName and Domain and no token is used.
        /// </summary>
        private static Interop.ProcessInformation CreateProcessWithLogonImpl(
            in Interop.StartupInfoEx startupInfo, ProcessStartInfo2 processStartInfo2, Interop.ProcessCreationFlags creationFlags)
        {
            if ((object?) processStartInfo2.Password == null)
                throw new ArgumentException("NativeMethods.ProcessStartInfo2.UserCredentials must be specified when CreateProcessWithLogon is used");

            if (processStartInfo2.User == null)
                throw new ArgumentException("NativeMethods.ProcessStartInfo2.UserCredentials must must not be null when CreateProcessWithLogon is used");

            bool start = Interop.Advapi32.CreateProcessWithLogonW(
                processStartInfo2.User.UserName,
                processStartInfo2.User.Domain,
                processStartInfo2.Password,
                Interop.LogonFlags.None,
                null,
                processStartInfo2.CommandLine,
                creationFlags,
                IntPtr.Zero,
                processStartInfo2.WorkingDirectory,
                in startupInfo,
                out var processInformation);

            start.BoolToWin32Error(processStartInfo2);

            return processInformation;
        }
    }
}
