using System;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace Rebex.SftpServer.Components;

/// <summary>
/// Owns a pseudo console handle, frees it once however often Dispose or Close is called, and can
/// resize it.
/// </summary>
public sealed class PseudoTerminal : IDisposable
{
    /// <summary>
    /// Checked once per process, since older systems lack CreatePseudoConsole.
    /// </summary>
    private static readonly Lazy<bool> s_isSupported = new(() =>
        NativeMethods.HasApi("kernel32.dll", "CreatePseudoConsole"));

    private readonly PseudoConsoleHandle _pseudoConsoleHandle;
    private int _disposedState;

    /// <summary> Initializes a new instance of the PseudoTerminal class </summary>
    /// <param name="hConsole"> Raw console handle </param>
    /// <param name="ownsHandle">
    ///     Do take the ownereship over the handle? If true, will free the handle when disposed.
    /// </param>
    public PseudoTerminal(IntPtr hConsole, bool ownsHandle) => _pseudoConsoleHandle = new PseudoConsoleHandle(hConsole, ownsHandle);

    /// <summary>
    ///     Initializes a new instance of the PseudoTerminal class from pipes and desired console size.
    /// </summary>
    /// <param name="cols">      Number of columns </param>
    /// <param name="rows">      Number of rows </param>
    /// <param name="stdinPipeHandle">
    ///     Inherited handle of the pipe to be used as STDIN of the pseudo terminal
    /// </param>
    /// <param name="stdoutPipeHandle">
    ///     Inherited handle of the pipe to be used as STDOUT of the pseudo terminal
    /// </param>
    public PseudoTerminal(short cols, short rows, SafePipeHandle? stdinPipeHandle, SafePipeHandle? stdoutPipeHandle)
    {
        var size = new NativeMethods.Coordinate(cols, rows);

        // Held under the process-creation lock so no child process started meanwhile inherits the
        // temporary duplicated handles.
        lock (ProcessCreation.SyncRoot)
        {
            // A null pipe gives a zero handle, so CloseHandle below gets a zero handle in that
            // case too.
            var stdin = stdinPipeHandle == null ? IntPtr.Zero : NativeMethods.UnsafeNative.DuplicateHandle(
                stdinPipeHandle.DangerousGetHandle(), true);

            var stdout = stdoutPipeHandle == null ? IntPtr.Zero : NativeMethods.UnsafeNative.DuplicateHandle(
                stdoutPipeHandle.DangerousGetHandle(), true);

            // The result is checked only after all handles are closed, so a failure leaks neither
            // the pipes nor the duplicates.
            var hResult = NativeMethods.UnsafeNative.CreatePseudoConsole(
                size, stdinPipeHandle, stdoutPipeHandle, 0, out _pseudoConsoleHandle);

            // now that the pseudo-terminal has inherited these pipes, we can safely close them ourselves without any impact
            // to the underlying handles which have been created
            stdinPipeHandle?.Close();
            stdoutPipeHandle?.Close();

            // close inherited handles (we don't need to keep them around)
            NativeMethods.UnsafeNative.CloseHandle(stdin);
            NativeMethods.UnsafeNative.CloseHandle(stdout);

            // Throws when the HRESULT reports failure; the pipes are already closed by then.
            NativeErrors.ThrowIfFailed(
                hResult);
        }
    }

    ///<summary> Determines whether the pseudo console API is supported by the system </summary>
    public static bool IsSupported => s_isSupported.Value;

    /// <summary> Raw console handle that might be passed to the pseudo process. </summary>
    public PseudoConsoleHandle Handle
    {
        get
        {
            // After disposal the handle is no longer valid, so it is not handed out.
            ThrowIfDisposed();
            return _pseudoConsoleHandle;
        }
    }

    public void Close() => Dispose();

    /// <summary> Disposes the instance of the PseudoTerminal </summary>
    public void Dispose()
    {
        // The exchange lets exactly one caller, even from other threads, free the handle.
        var wasDisposed = Interlocked.Exchange(ref _disposedState, 1) != 0;

        if (!wasDisposed)
            _pseudoConsoleHandle.Dispose();
    }

    /// <summary> Resize the console </summary>
    /// <param name="cols"> Number of columns </param>
    /// <param name="rows"> Number of rows </param>
    public void Resize(short cols, short rows) => NativeMethods.UnsafeNative.ResizePseudoConsole(
        _pseudoConsoleHandle, new NativeMethods.Coordinate(cols, rows));

    private void ThrowIfDisposed()
    {
        var isDisposed = _disposedState != 0;

        if (isDisposed)
            throw new ObjectDisposedException(nameof(PseudoTerminal));
    }
}
