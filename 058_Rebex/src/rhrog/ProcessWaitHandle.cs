/*
 * Lets a caller wait on a process through the WaitHandle API. Each constructor duplicates the
 * given process handle within the current process using the Win32 DuplicateHandle call,
 * non-inheritable and with options ictxb.nyunv.wxmst. The copy is stored as SafeWaitHandle, so the
 * wait handle owns and closes its own copy while the caller keeps the original. A failed
 * duplication throws Win32Exception through ThrowIfFalse.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace rhrog
{
    internal class ProcessWaitHandle : WaitHandle
    {
        internal ProcessWaitHandle(SafeProcessHandle processHandle)
        {
            SafeWaitHandle duplicate;

            for (; ; )
            {
                Win32ResultExtensions.ThrowIfFalse(
                    ictxb.uoaie.DuplicateHandle(
                        Process.GetCurrentProcess().SafeHandle,
                        processHandle,
                        Process.GetCurrentProcess().SafeHandle,
                        out duplicate,
                        0,
                        false,
                        ictxb.nyunv.wxmst
                    )
                );

                break;
            }

            SafeWaitHandle = duplicate;
        }

        /// <summary>
        /// The raw handle must be open in this process; it is neither owned nor closed here.
        /// </summary>
        public ProcessWaitHandle(IntPtr processHandle)
        {
            SafeWaitHandle duplicate;

            for (; ; )
            {
                Win32ResultExtensions.ThrowIfFalse(
                    ictxb.uoaie.DuplicateHandle(
                        Process.GetCurrentProcess().Handle,
                        processHandle,
                        Process.GetCurrentProcess().Handle,
                        out duplicate,
                        0,
                        false,
                        ictxb.nyunv.wxmst
                    )
                );

                break;
            }

            SafeWaitHandle = duplicate;
        }
    }
}
