using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using static Rebex.SftpServer.Elevation.Imports;

namespace Rebex.SftpServer.Elevation
{
    /// <summary>
    /// Provides API for capturing exit status and gaining control over process that was spawned using Shell Execute API.
    /// </summary>
    public sealed class JobHandle : IDisposable
    {
        private const uint STILL_ACTIVE = 259;
        /// <summary>
        /// Exit code reported for processes ended by TerminateProcess, and also when the handle was
        /// already closed before the exit was read.
        /// </summary>
        private const uint TerminatedExitCode = 10000;

        private nint hProcess;
        private nint hThread;
        private int _exited;
        private Action<uint>? _onExit;
        private int _closed;
        private int _disposed;
        private RegisteredWaitHandle? waiter;
        private WaitHandle? _waiter;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint? exitCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int id;

        private readonly TaskCompletionSource<uint> _exitCodeTsc = new TaskCompletionSource<uint>();

        private readonly object _disposeLock = new object();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TerminateState _state = TerminateState.Force;

        /// <summary>
        /// Gets the exit code of the process once it has exited.
        /// </summary>
        public uint? ExitCode
        {
            get { return exitCode; }
            private set { exitCode = value; }
        }

        /// <summary>
        /// Gets or sets a value which indicates whether the process is terminated when this object is disposed.
        /// </summary>
        public TerminateState State
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// Gets process ID of the spawned process.
        /// </summary>
        public int Id
        {
            get { return id; }
        }

        /// <summary>
        /// Gets handle to the process object of the spawned process.
        /// </summary>
        /// <remarks>
        /// Handle is owned by this object and it's getting disposed as this object gets disposed, too.
        /// If you wish to keep the handle alive so that it's not getting invalidated, you can duplicate it (see Win32 API <c>DuplicateHandle</c>) and pass it around.
        /// </remarks>
        public nint GetHandle()
        {
            ThrowIfDisposed();
            return hProcess;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="JobHandle"/> to make it possible to gain control over process that was spawned using <see cref="ShellStaticUtils.CreateProcess"/>.
        /// </summary>
        /// <param name="pi">Handles to process and main thread of the spawned process.</param>
        /// <param name="ownsHandles">If <see langword="true"/>, the handles in <paramref name="pi"/> are closed once they have been duplicated.</param>
        /// <param name="onProcessExited">Action to be invoked when process exits.</param>
        /// <param name="job">If non-<see langword="null"/>, associated process is assigned to this job object so it will be terminated once parent dies.</param>
        public JobHandle(PROCESS_INFORMATION pi, bool ownsHandles, Action<uint>? onProcessExited, Job? job = null)
        {
            // Own copies of the handles are kept so the caller may close the ones in pi on its own
            // when ownsHandles is false.
            hProcess = Imports.kernel32.Duplicate(pi.hProcess, false);
            hThread = Imports.kernel32.Duplicate(pi.hThread, false);

            if (ownsHandles)
            {
                Imports.kernel32.CloseHandle(pi.hProcess);
                Imports.kernel32.CloseHandle(pi.hThread);
            }

            // The process is assigned to the job before the exit watch starts; a process that has
            // already exited is ignored by AssignProcess.
            job?.AssignProcess(hProcess);

            id = pi.dwProcessId;
            _onExit = onProcessExited;
            _waiter = new ProcWaitHandle(hProcess);
            // The wait runs once and is never repeated, because the exit is signaled only once.
            waiter = ThreadPool.RegisterWaitForSingleObject(_waiter, OnProcessExited, null, Timeout.Infinite, true);

            // Check if the process already exited. It is needed for cases when the process exits so fast that we cannot watch for it's exit using the wait handle.
            NativeResult.Check(Imports.kernel32.GetExitCodeProcess(hProcess, out uint exitCode));

            // 259 is ambiguous: a process that exited with code 259 looks as if it were still
            // running, and is then reported only through the wait callback.
            if (exitCode == STILL_ACTIVE)
                return;

            OnProcessExited(null, false);
        }

        ~JobHandle()
        {
            Dispose(false);
        }

        /// <summary>
        /// Wait callback invoked when the process exits.
        /// </summary>
        private void OnProcessExited(object? state, bool timedOut)
        {
            // Once the handles are closed, no exit code can be read, so a late callback is
            // dropped.
            if (_closed != 0)
                return;

            uint exitCode;

            object olock = _disposeLock;

            bool bb = false;

            try
            {
                // The lock keeps CleanupAndClose from closing hProcess while its exit code is
                // being read.
                Monitor.Enter(olock, ref bb);

                if (hProcess == IntPtr.Zero)
                    exitCode = TerminatedExitCode;
                else if (!Imports.kernel32.GetExitCodeProcess(hProcess, out exitCode))
                    throw ExceptionLog.Capture(new Win32Exception());
            }
            finally
            {
                if (bb) Monitor.Exit(olock);
            }

            // The exit is reported only once, both the wait callback and the constructor may get here.
            if (Interlocked.Exchange(ref _exited, 1) != 0)
                return;

            ExitCode = exitCode;

            // SetResult would throw on a second call; the exchange above makes sure it runs only
            // once.
            _exitCodeTsc.SetResult(exitCode);

            Action<uint>? onExit = _onExit;
            onExit?.Invoke(exitCode);

            // The callback reference is cleared after use so the delegate does not keep its target
            // alive.
            _onExit = null;
        }

        /// <summary>
        /// Unregisters the wait from the thread pool and disposes the associated <see cref="ProcWaitHandle"/>, unless already done.
        /// </summary>
        private void DisposeWait()
        {
            RegisteredWaitHandle? tmp = Interlocked.Exchange(ref waiter, null);

            if (tmp != null)
            {
                tmp.Unregister(_waiter);
                Disposables.DisposeAndClear(ref _waiter);
            }
        }

        private void CleanupAndClose(ref DisposeContext context)
        {
            if (Interlocked.Exchange(ref _closed, 1) == 0)
            {
                // The process is terminated before its handle is closed, because afterwards it can
                // no longer be reached.
                bool killNow = State == TerminateState.Force;

                if (killNow)
                    TerminateProcess();

                // The lock is taken only on explicit dispose; the finalizer must not block on a
                // lock that another thread may hold.
                if (context.Disposing)
                    Monitor.Enter(_disposeLock);

                Imports.kernel32.CloseHandle(hProcess);
                hProcess = IntPtr.Zero;
                Imports.kernel32.CloseHandle(hThread);
                hThread = IntPtr.Zero;

                if (context.Disposing)
                    Monitor.Exit(_disposeLock);
            }
        }

        private void Dispose(bool disposing)
        {
            DisposeContext context;
            context.Disposing = disposing;

            // The finalizer only closes the handles; the wait handle and registration are managed
            // objects that may already be finalized.
            if (!context.Disposing)
            {
                CleanupAndClose(ref context);
                return;
            }

            if (Interlocked.Exchange(ref _disposed, 1) == 0)
            {
                if (State == TerminateState.Force)
                {
                    // Waits for the exit, then reports it while the handle is still open; the
                    // exchange on _exited keeps the report single.
                    TerminateProcess();
                    _waiter!.WaitOne();
                    OnProcessExited(null, false);
                }

                DisposeWait();
                CleanupAndClose(ref context);
            }
        }

        /// <summary>
        /// Disposes this instance. If process has not exited yet and <see cref="State"/> requires it, it is terminated.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Forcibly terminates the process and waits until it exits.
        /// </summary>
        public void Kill()
        {
            ThrowIfDisposed();
            TerminateProcess();
            _waiter!.WaitOne();
        }

        /// <summary>
        /// Equivalent of Win32 API's <c>TerminateProcess</c>. Terminates associated process with exit code 10000.
        /// </summary>
        public void TerminateProcess()
        {
            // A process that has already exited is not terminated again; its handle might be
            // closed by then.
            if (_exited != 0) return;

            Imports.kernel32.TerminateProcess(hProcess, TerminatedExitCode);
        }

        /// <summary>
        /// Blocks the calling thread indefinitely until process exits.
        /// </summary>
        public bool WaitForExit()
        {
            ThrowIfDisposed();
            return _waiter!.WaitOne();
        }

        /// <summary>
        /// Returns a Task which resolved once the process terminates.
        /// </summary>
        /// <returns><see langword="true"/> once the process exits.</returns>
        public Task<bool> WaitForExitAsync()
        {
            ThrowIfDisposed();
            // The task never faults, since the exit is always recorded with SetResult.
            return _exitCodeTsc.Task.ContinueWith(_ => true);
        }

        private void ThrowIfDisposed()
        {
            // Only full disposal is checked; a handle closed by the finalizer path is not seen
            // here.
            if (_disposed != 1)
                return;

            throw new ObjectDisposedException(nameof(JobHandle));
        }

        [StructLayout(LayoutKind.Auto)]
        private struct DisposeContext
        {
            public bool Disposing;
        }
    }
}
