/*
 * Starts a new process from a ShellExecuteParams in one of three ways: logging on with User and
 * Password, using Token after an elevation check, or under the current account. It first builds a
 * STARTUPINFOEX carrying the standard handles, plus an attribute list when a pseudo console is
 * given. While HandlesPassLock is held, the stream handles are duplicated, and those copies and
 * the attribute list are released before returning, whether or not creation succeeded.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using static Rebex.SftpServer.Elevation.Imports;

namespace Rebex.SftpServer.Elevation
{
    /// <summary>
    /// Provides static utility methods for creating processes.
    /// </summary>
    public static class ShellStaticUtils
    {
        /// <summary>
        /// A lock used to prevent multiple processes from being passed a set of handles by <see cref="CreateProcess(ShellExecuteParams)"/>.
        /// </summary>
        public static readonly object HandlesPassLock = new object();

        /// <summary>
        /// USESTDHANDLES is always set, so a stream with no handle is passed as IntPtr.Zero. cb is
        /// the size of the extended structure, which is what allows lpAttributeList to be used.
        /// </summary>
        private static void SetupStartupInfo(IntPtr stdInput, IntPtr stdOutput, IntPtr stdError, IntPtr pseudoConsole, out STARTUPINFOEX startupInfo)
        {
            startupInfo = new STARTUPINFOEX();

            startupInfo.StartupInfo.cb = Marshal.SizeOf<STARTUPINFOEX>();
            startupInfo.StartupInfo.dwFlags |= STARTF.USESTDHANDLES;

            startupInfo.StartupInfo.hStdInput = stdInput;
            startupInfo.StartupInfo.hStdOutput = stdOutput;
            startupInfo.StartupInfo.hStdError = stdError;

            startupInfo.lpAttributeList = CreateAttributeList(pseudoConsole);
        }

        /// <summary>
        /// Creates a process based on <paramref name="params"/>.
        /// </summary>
        public static PROCESS_INFORMATION CreateProcess(ShellExecuteParams @params)
        {
            // The lock is held across duplication and creation, so handle copies made for one call
            // are not handed to a process started by another call at the same moment. The normal
            // path passes true for handle inheritance.
            lock (HandlesPassLock)
            {
                // Each non-null stream becomes a new duplicate owned by this call and closed in
                // the outer finally. A null stream becomes IntPtr.Zero, and that same value is
                // what CloseHandle receives there.
                IntPtr stdIn = SafeHandleAsIntPtr(@params.StandardInput);
                IntPtr stdOut = SafeHandleAsIntPtr(@params.StandardOutput);
                IntPtr stdError = SafeHandleAsIntPtr(@params.StandardError);
                // The pseudo console handle is not duplicated, so it stays owned by the params
                // object and is not closed here.
                IntPtr pseudoConsole = @params.PseudoConsole == null ? IntPtr.Zero : @params.PseudoConsole.DangerousGetHandle();

                try
                {
                    SetupStartupInfo(stdIn, stdOut, stdError, pseudoConsole, out STARTUPINFOEX startupInfo);

                    try
                    {
                        // With a pseudo console, the attribute list is non-zero and the flags are
                        // EXTENDED_STARTUPINFO_PRESENT only. Without one, the list is IntPtr.Zero
                        // and the flags are NO_WINDOW only.
                        CREATE creationFlags = (startupInfo.lpAttributeList == IntPtr.Zero ? 0 : CREATE.EXTENDED_STARTUPINFO_PRESENT) | (pseudoConsole != IntPtr.Zero ? 0 : CREATE.NO_WINDOW);

                        // User takes precedence, so when both User and Token are set, Token is
                        // ignored.
                        if (@params.User != null)
                        {
                            if (@params.Password == null) throw new InvalidOperationException($"Password must be defined via {nameof(ShellExecuteParams)}.{nameof(@params.Password)} when using {nameof(ShellExecuteParams)}.{nameof(@params.User)}.");

                            return CreateProcessAsUser(startupInfo, @params, creationFlags);
                        }

                        if (@params.Token != null)
                        {
                            // This throws InvalidOperationException unless the required privileges
                            // could be enabled for this process.
                            ShellCommonUtils.Elevatable_Assert();
                            return CreateProcessWithToken(startupInfo, @params, creationFlags);
                        }

                        return CreateProcessNormal(startupInfo, @params, creationFlags);
                    }
                    finally
                    {
                        // The list is deleted before its buffer is freed, and the delete result is
                        // checked only after freeing, so the memory is released even when the
                        // delete fails.
                        if (startupInfo.lpAttributeList != IntPtr.Zero)
                        {
                            bool deleted = Imports.kernel32.DeleteProcThreadAttributeList(startupInfo.lpAttributeList);
                            Marshal.FreeHGlobal(startupInfo.lpAttributeList);
                            NativeResult.Check(deleted);
                        }
                    }
                }
                finally
                {
                    Imports.kernel32.CloseHandle(stdIn);
                    Imports.kernel32.CloseHandle(stdOut);
                    Imports.kernel32.CloseHandle(stdError);
                }
            }
        }

        /// <summary>
        /// Creates an attribute list which attaches the new process to <paramref name="pseudoConsole"/>, or returns <see cref="IntPtr.Zero"/> if there is no pseudo console.
        /// </summary>
        private static IntPtr CreateAttributeList(IntPtr pseudoConsole)
        {
            bool hasPseudoConsole = pseudoConsole != IntPtr.Zero;
            int attributeCount = hasPseudoConsole ? 1 : 0;

            // Zero attributes means no list is built. The caller then leaves out
            // EXTENDED_STARTUPINFO_PRESENT.
            if (attributeCount == 0) return IntPtr.Zero;

            IntPtr attributeListSize = IntPtr.Zero;

            // The first call passes a null buffer and is expected to fail while writing the
            // required size into attributeListSize. If it succeeds, or reports a zero size, the
            // size is unusable.
            if (Imports.kernel32.InitializeProcThreadAttributeList(IntPtr.Zero, attributeCount, 0, ref attributeListSize))
                throw new InvalidOperationException($"Failed to retrieve buffer size for the attribute list");
            if (attributeListSize == IntPtr.Zero) throw new InvalidOperationException($"Invalid buffer size for the attribute list");

            IntPtr attributeList = Marshal.AllocHGlobal(attributeListSize);

            if (!Imports.kernel32.InitializeProcThreadAttributeList(attributeList, attributeCount, 0, ref attributeListSize))
            {
                // The exception is created before FreeHGlobal, so it captures the error from the
                // failed initialization.
                Win32Exception error = new Win32Exception();
                Marshal.FreeHGlobal(attributeList);
                throw error;
            }

            try
            {
                if (pseudoConsole != IntPtr.Zero)
                {
                    // The attribute value is the pseudo console handle itself, passed with size
                    // IntPtr.Size.
                    NativeResult.Check(Imports.kernel32.UpdateProcThreadAttribute(attributeList, 0, PROC_THREAD_ATTRIBUTE.PSEUDOCONSOLE, pseudoConsole, IntPtr.Size, IntPtr.Zero, IntPtr.Zero));
                }
            }
            catch
            {
                // If the update fails, the initialized list is deleted and freed here, because the
                // caller never receives it.
                Imports.kernel32.DeleteProcThreadAttributeList(attributeList);
                Marshal.FreeHGlobal(attributeList);
                throw;
            }

            return attributeList;
        }

        private static PROCESS_INFORMATION CreateProcessAsUser(in STARTUPINFOEX startupInfo, ShellExecuteParams @params, CREATE creationFlags)
        {
            PROCESS_INFORMATION processInfo;

            // Passing ShellCommand ?? string.Empty gives an empty command line when only
            // ExecutableFilePath is set. The other two creation paths do the same.
            bool processCreated = Imports.advapi32.CreateProcessWithLogonW(@params.User!.UserName, @params.User!.Domain, @params.Password, LogonFlags.None, @params.ExecutableFilePath, @params.ShellCommand ?? string.Empty, creationFlags, IntPtr.Zero, @params.WorkingDirectory, in startupInfo, out processInfo);

            NativeResult.Check(processCreated);

            return processInfo;
        }

        private static PROCESS_INFORMATION CreateProcessWithToken(in STARTUPINFOEX startupInfo, ShellExecuteParams @params, CREATE creationFlags)
        {
            PROCESS_INFORMATION processInfo;

            bool processCreated = Imports.advapi32.CreateProcessWithTokenW(@params.Token!, 0, @params.ExecutableFilePath, @params.ShellCommand ?? string.Empty, creationFlags, IntPtr.Zero, @params.WorkingDirectory, in startupInfo, out processInfo);

            NativeResult.Check(processCreated);

            return processInfo;
        }

        private static PROCESS_INFORMATION CreateProcessNormal(in STARTUPINFOEX startupInfo, ShellExecuteParams @params, CREATE creationFlags)
        {
            PROCESS_INFORMATION processInfo;

            bool processCreated = Imports.kernel32.CreateProcess(@params.ExecutableFilePath, @params.ShellCommand ?? string.Empty, IntPtr.Zero, IntPtr.Zero, true, creationFlags, IntPtr.Zero, @params.WorkingDirectory, in startupInfo, out processInfo);

            NativeResult.Check(processCreated);

            return processInfo;
        }

        /// <summary>
        /// A null handle yields IntPtr.Zero. Otherwise the caller owns the returned duplicate and
        /// must close it, as CreateProcess does in its outer finally.
        /// </summary>
        internal static IntPtr SafeHandleAsIntPtr(SafeHandle? handle) => handle == null ? IntPtr.Zero : Imports.kernel32.Duplicate(handle.DangerousGetHandle(), true);
    }
}
