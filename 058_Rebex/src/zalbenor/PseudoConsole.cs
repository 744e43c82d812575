using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace zalbenor;

// REF: https://github.com/microsoft/terminal/blob/513f8c23f5655780848df80588e1490f483bfece/samples/ConPTY/MiniTerm/MiniTerm/Pty.cs#L1
/// <summary>
/// Console pseudoconsole.
/// </summary>
public sealed class PseudoConsole : IDisposable
{
    /// <summary>
    /// Checked once per process, since older Windows lacks the CreatePseudoConsole export.
    /// </summary>
    private static readonly Lazy<bool> pseudoConsoleSupport =
        new Lazy<bool>(() => NativeMethods.HasExport("kernel32", "CreatePseudoConsole"));

    private readonly PseudoConsolePipeHandle _ptySignalHandle;

    private int _disposed;

    public PseudoConsole(nint handle, bool ownsHandle)
    {
        _ptySignalHandle = new PseudoConsolePipeHandle(handle, ownsHandle);
    }

    /// <summary>
    /// Creates a pseudoconsole of <paramref name="cols"/> x <paramref name="rows"/> attached to the passed pipe handles.
    /// </summary>
    [SuppressMessage("Interoperability", "CA1416:Validate platform compatibility", Justification = "Platform validated only on Windows.")]
    public PseudoConsole(short cols, short rows, SafePipeHandle? inHandle, SafePipeHandle? outHandle)
    {
        NativeMethods.Coord size = new NativeMethods.Coord(cols, rows);

        // Handle duplication and pseudoconsole creation run under a shared lock so no other
        // process start in this lock can pick up these inheritable handles meanwhile.
        lock (PseudoConsoleCriticalRegion.ExpensiveProcessCritical)
        {
            // Inheritable duplicates are held until creation ends and then closed; a null handle
            // is passed through as zero.
            nint stdIn = inHandle == null ? IntPtr.Zero : NativeMethods.Kernel32.DuplicateHandle(inHandle.DangerousGetHandle(), true);
            nint stdOut = outHandle == null ? IntPtr.Zero : NativeMethods.Kernel32.DuplicateHandle(outHandle.DangerousGetHandle(), true);

            NativeMethods.HResult createHr = NativeMethods.Kernel32.CreatePseudoConsole(size, inHandle, outHandle,
                /* using default 0, PSEUDOCONSOLE_INHERIT_CURSOR must have 1 but we don't need */ 0u, out _ptySignalHandle);
            // The caller's pipe handles are closed here whether creation succeeded or not, so
            // callers must not reuse them.
            inHandle?.Close();
            outHandle?.Close();
            NativeMethods.Kernel32.CloseHandle(stdIn);
            NativeMethods.Kernel32.CloseHandle(stdOut);

            // The HRESULT is checked only after all handles are released, so a failure leaks none
            // of them.
            Win32Errors.ThrowFromHr(createHr);
        }
    }

    /// <summary>
    /// Gets a value indicating whether PseudoConsole (ConPty) support is available.
    /// </summary>
    public static bool PseudoConsoleSupport => pseudoConsoleSupport.Value;

    /// <summary>
    /// Pseudoconsole handle.
    /// </summary>
    public PseudoConsolePipeHandle Handle
    {
        get
        {
            ThrowIfDisposed();
            return _ptySignalHandle;
        }
    }

    public void Close()
    {
        Dispose();
    }

    /// <summary>
    /// Change the console pseudoconsole size.
    /// </summary>
    /// <param name="cols">New width in character cols</param>
    /// <param name="rows">New height in character rows</param>
    [SuppressMessage("Interoperability", "CA1416:Validate platform compatibility", Justification = "Platform validated only on Windows.")]
    public void ResizePseudoConsole(Int16 cols, Int16 rows)
    {
        // Not guarded by a disposed check, unlike Handle.
        NativeMethods.Kernel32.ResizePseudoConsole(_ptySignalHandle, new NativeMethods.Coord(cols, rows));
    }

    #region IDisposable Support

    /// <summary>
    /// Disposes the Console pseudoconsole.
    /// </summary>
    [SuppressMessage("Interoperability", "CA1416:Validate platform compatibility", Justification = "Platform validated only on Windows.")]
    public void Dispose()
    {
        // Interlocked exchange makes repeated or concurrent Dispose calls release the handle only
        // once.
        if (Interlocked.Exchange(ref _disposed, 1) == 0) // when 0 as returned, set to 1 and dispose
        {
            _ptySignalHandle.Dispose();
        }
    }

    private void ThrowIfDisposed()
    {
        if (_disposed != 0)
        {
            throw new ObjectDisposedException(nameof(PseudoConsole));
        }
    }
    #endregion
}
