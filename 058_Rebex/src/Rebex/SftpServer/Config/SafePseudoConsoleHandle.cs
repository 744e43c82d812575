/*
 * Wraps a pseudoconsole handle so that releasing it calls ClosePseudoConsole. The base class
 * treats zero and -1 as invalid, so release runs only for other values of an owned handle.
 */
using System;
using System.IO.Pipes;
using System.Runtime.InteropServices;

using Microsoft.Win32.SafeHandles;

namespace Rebex.SftpServer.Config
{
    /// <summary>
    /// SafeHandle that implements <see cref="Kernel32.ClosePseudoConsole"/> release semantics.
    /// </summary>
    public class SafePseudoConsoleHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        public SafePseudoConsoleHandle() : base(true) { }

        public SafePseudoConsoleHandle(bool ownsHandle) : base(ownsHandle) { }

        public SafePseudoConsoleHandle(IntPtr handle, bool ownsHandle) : base(ownsHandle)
        {
            SetHandle(handle);
        }

        protected override bool ReleaseHandle()
        {
            Kernel32.ClosePseudoConsole(handle);
            // Failure is never reported, whatever the close call does.
            return true;
        }
    }
}
