/*
 * Wraps a pseudo console handle as a SafeHandle, treating 0 and -1 as invalid and closing the
 * console through ClosePseudoConsole when an owned handle is released.
 */
using Microsoft.Win32.SafeHandles;

namespace przdo;

public class PseudoConsoleHandle : SafeHandleZeroOrMinusOneIsInvalid
{
    public PseudoConsoleHandle() : base(true) { }
    public PseudoConsoleHandle(bool ownsHandle) : base(ownsHandle) { }

    public PseudoConsoleHandle(nint preexistingHandle, bool ownsHandle) : base(ownsHandle)
    {
        SetHandle(preexistingHandle);
    }

    protected override bool ReleaseHandle()
    {
        nint pseudoConsoleHandle = handle;
        pmgae.fqkwl.ClosePseudoConsole(pseudoConsoleHandle);
        return true;
    }
}
