using Microsoft.Win32.SafeHandles;
using System;
using System.Diagnostics;
using System.Threading;
using JetBrains.Annotations;

namespace Rebex.SftpServer.Identity.ProcessExecution
{
    /// <summary>
    /// Provides <see cref="WaitHandle"/> version that can hold reference to an external process.
    /// </summary>
    [PublicAPI]
    internal class WaitHandleFromHandle : WaitHandle
    {
        /// <summary>
        /// Constructor only duplicates the handle, but doesn't own it. Therefore, it's up to
        /// the caller to dispose the <paramref name="processHandle"/>.
        /// </summary>
        internal WaitHandleFromHandle(SafeProcessHandle processHandle)
        {
            // the duplicate is owned by this wait handle
            Interop.Kernel32.DuplicateHandle(Process.GetCurrentProcess().SafeHandle, processHandle, Process.GetCurrentProcess().SafeHandle,
                out SafeWaitHandle handle, dwDesiredAccess: 0, bInheritHandle: false,
                dwOptions: Interop.DuplicateHandleOptions.DUPLICATE_SAME_ACCESS).BoolToWin32Error();
            // The wait handle owns this duplicate and closes it on dispose, independently of the
            // caller's handle.
            SafeWaitHandle = handle;
        }

        /// <summary>
        /// Duplicating with the same access keeps the synchronize right that waiting requires.
        /// </summary>
        public WaitHandleFromHandle(IntPtr hProcess)
        {
            // the duplicate is owned by this wait handle
            Interop.Kernel32.DuplicateHandle(Process.GetCurrentProcess().Handle, hProcess, Process.GetCurrentProcess().Handle,
                out SafeWaitHandle handle, dwDesiredAccess: 0, bInheritHandle: false,
                dwOptions: Interop.DuplicateHandleOptions.DUPLICATE_SAME_ACCESS).BoolToWin32Error();
            SafeWaitHandle = handle;
        }
    }
}
