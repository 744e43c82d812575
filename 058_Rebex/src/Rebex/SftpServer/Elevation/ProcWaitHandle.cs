/*
 * Wraps a process handle in a WaitHandle by duplicating it into the current process with the same
 * access rights, so the wait signals when that process exits. The duplicate is kept in
 * SafeWaitHandle, so disposing this object closes only the copy and leaves the caller's handle
 * open.
 */
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using static Rebex.SftpServer.Elevation.Imports;

namespace Rebex.SftpServer.Elevation
{
    /// <summary>
    /// A wait handle which gets signaled when the process exits.
    /// </summary>
    internal class ProcWaitHandle : WaitHandle
    {
        internal ProcWaitHandle(SafeProcessHandle processHandle)
        {
            NativeResult.Check(Imports.kernel32.DuplicateHandle(Process.GetCurrentProcess().SafeHandle, processHandle, Process.GetCurrentProcess().SafeHandle, out SafeWaitHandle handle, 0, false, DUPLICATE.SAME_ACCESS));
            SafeWaitHandle = handle;
        }

        public ProcWaitHandle(nint hProcess)
        {
            NativeResult.Check(Imports.kernel32.DuplicateHandle(Process.GetCurrentProcess().Handle, hProcess, Process.GetCurrentProcess().Handle, out SafeWaitHandle handle, 0, false, DUPLICATE.SAME_ACCESS));
            SafeWaitHandle = handle;
        }
    }
}
