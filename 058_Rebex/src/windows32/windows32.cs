using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32.SafeHandles;

namespace windows32
{
    /// <summary>
    ///     Tracks a created process and delivers its exit code.
    /// </summary>
    public sealed class UserProcess : IDisposable
    {
        /// <summary>
        /// Owned copy of the process handle, taken in the constructor; set to zero once closed, and
        /// read under handleLock in OnProcessExited.
        /// </summary>
        private nint handle;
        /// <summary>
        /// Set to 1 by the first exit notification only; Terminate checks it so an already recorded
        /// exit is not terminated again.
        /// </summary>
        private int exited;
        private Action<uvzef>? exitHandler;
        private int handleClosed;
        private int disposed;
        private RegisteredWaitHandle? registeredWaitHandle;
        private WaitHandle waitHandle;

        private readonly TaskCompletionSource<uvzef> exitCodeSource = new TaskCompletionSource<uvzef>();

        private readonly object handleLock = new object();

        /// <summary>
        /// The handle is duplicated before anything else, so the caller may close its own handle at
        /// once when closeProcessHandleOnExit is true.
        /// </summary>
        public UserProcess(nint processHandle, int processId, bool closeProcessHandleOnExit, Action<uvzef>? exitHandler, blfqu? endOfLifeHandles = null)
        {
            handle = yxefc.syyov.auzst(processHandle, false);
            if (closeProcessHandleOnExit)
                yxefc.syyov.CloseHandle(processHandle);

            // The owned copy, not the caller's handle, is passed on, so it stays valid after the
            // caller's handle is closed.
            endOfLifeHandles?.iwvvq(handle);

            this.ProcessId = processId;
            this.exitHandler = exitHandler;

            // Waits on a separate duplicate, so closing the process handle cannot break a pending
            // thread pool wait.
            waitHandle = new ProcessWaitHandle(handle);
            // The timeout of -1 waits forever, and true makes the callback run at most once.
            registeredWaitHandle = ThreadPool.RegisterWaitForSingleObject(waitHandle, OnProcessExited, null, -1, true);

            // the process may have exited before the wait was registered
            yxefc.syyov.GetExitCodeProcess(handle, out uvzef exitCode).ThrowIfFalse();
            // Any exit code other than uvzef.ujjqh means the process already ended, so the
            // callback is run here; the exited flag keeps a second call from doing anything.
            if (exitCode != uvzef.ujjqh)
                OnProcessExited(null, false);
        }

        public UserProcess(yxefc.vutzg processInformation, bool closeProcessHandleOnExit, Action<uvzef>? exitHandler, blfqu? endOfLifeHandles = null)
            : this(processInformation.thfky, processInformation.nenmo, closeProcessHandleOnExit, exitHandler, endOfLifeHandles)
        {
            // The chained constructor only deals with the process handle; the other handle from
            // the process information is closed here.
            if (closeProcessHandleOnExit)
                yxefc.syyov.CloseHandle(processInformation.bpins);
        }

        /// <summary>
        ///     Gets the exit code delivered by terminating allocated process.<br />
        ///     If process is still active (unfinished) the property returns
        ///     <see langword="null" />.
        /// </summary>
        public uvzef? ExitCode { get; private set; }

        /// <summary>
        ///     Gets the process ID.
        /// </summary>
        public int ProcessId { get; }

        /// <summary>
        ///     Gets or sets what happens to the process on disposing.
        /// </summary>
        public nbzht DisposeMode { get; set; } = nbzht.ljglh;

        /// <summary>
        /// The process is created and then wrapped; if the constructor throws, the created process
        /// is not terminated here.
        /// </summary>
        public static UserProcess Start(UserProcessStartInfo startInfo, bool closePipes, blfqu? endOfLifeHandles = null)
        {
            try
            {
                var processInformation = ProcessExt.julvx(startInfo);
                return new UserProcess(processInformation, true, startInfo.RunProcessExitCallback, endOfLifeHandles);
            }
            catch (Win32Exception ex)
            {
                // The command line is written to the log with the error, and the exception is then
                // rethrown unchanged.
                xtxzb.igbgg(ex, "Failed to create process {CommandLine} because {Message}.", new object[] { startInfo.CmdLine, ex.Message });
                throw;
            }
            finally
            {
                // The pipes are closed on both success and failure, so this process gives up its
                // copies either way.
                if (closePipes)
                {
                    // close the pipe handles handed over to the process
                    startInfo.InputPipe?.Close();
                    startInfo.OutputPipe?.Close();
                    startInfo.ErrorPipe?.Close();
                }
            }
        }

        ~UserProcess()
        {
            // Only the handle is closed from the finalizer: waiting or unregistering on the
            // finalizer thread is avoided.
            Dispose(false);
        }

        /// <summary>
        ///     Gets the handle to process, that was created.
        /// </summary>
        public nint GetHandle()
        {
            CheckDisposed();
            return handle;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///     Terminates this process and waits until it has exited.
        /// </summary>
        public void TerminateAndWait()
        {
            CheckDisposed();
            Terminate();
            // This can block for as long as the process takes to end.
            waitHandle.WaitOne();
        }

        /// <summary>
        ///     Terminates this process, unless its exit was already recorded.
        /// </summary>
        public void Terminate()
        {
            // Reads the flag without a lock, so an exit recorded at the same moment may still lead
            // to a TerminateProcess call.
            if (exited != 0)
                return;
            yxefc.syyov.TerminateProcess(handle, uvzef.irkpe);
        }

        /// <summary>
        ///     Wait synchronously for this process to finish and return its exit code.
        /// </summary>
        /// <returns>
        ///     Returns the exit code.
        /// </returns>
        public uvzef WaitForExit()
        {
            CheckDisposed();
            // Blocks the calling thread until the exit callback completes the task.
            return exitCodeSource.Task.Result; // wait for task complete
        }

        /// <summary>
        ///     Wait for this process to finish asynchronously.
        /// </summary>
        /// <returns>
        ///     Function returns Task object. Result of the task is exit code - equal to <see cref="ExitCode" /> value.
        /// </returns>
        public Task<uvzef> WaitForExitAsync()
        {
            CheckDisposed();
            return exitCodeSource.Task;
        }

        /// <summary>
        ///     Throw <see cref="ObjectDisposedException" /> when already disposed.
        /// </summary>
        private void CheckDisposed()
        {
            // A plain read, so a Dispose running on another thread at the same moment may not be
            // seen yet.
            if (disposed == 1)
                throw new ObjectDisposedException(nameof(UserProcess));
        }

        private void Dispose(bool disposing)
        {
            // From the finalizer, managed objects such as the wait registration must not be
            // touched.
            if (!disposing)
            {
                CloseProcessHandle();
                return;
            }

            if (Interlocked.Exchange(ref disposed, 1) == 0) // ensure no double-execution
            {
                // In this mode disposing also ends the process and blocks until it has exited.
                if (DisposeMode == nbzht.ljglh)
                {
                    Terminate();
                    waitHandle.WaitOne(); // wait for the process to exit
                    OnProcessExited(null, false);
                }

                // The wait is unregistered before the handle closes, so OnProcessExited sees the
                // handle either valid or zero.
                UnregisterWait();
                CloseProcessHandle();
            }

            void CloseProcessHandle()
            {
                // The handle is closed at most once, whether the call comes from Dispose or the
                // finalizer.
                if (Interlocked.Exchange(ref handleClosed, 1) != 0)
                    return;

                if (DisposeMode == nbzht.ljglh)
                {
                    yxefc.syyov.GetExitCodeProcess(handle, out uvzef exitCode);
                    if (exitCode == uvzef.ujjqh)
                        Terminate(); // Terminates only if process is still active
                }

                // The lock is taken only when disposing; from the finalizer no callback can hold
                // it.
                if (disposing)
                    Monitor.Enter(handleLock);

                yxefc.syyov.CloseHandle(handle);
                handle = IntPtr.Zero;

                if (disposing)
                    Monitor.Exit(handleLock);
            }
        }

        /// <summary>
        /// If the handle is closed, or disposal has begun in a mode that does not wait for the exit,
        /// no result is delivered, and the task stays incomplete.
        /// </summary>
        private void OnProcessExited(object? state, bool timedOut)
        {
            if (handleClosed != 0)
                return;

            uvzef exitCode;
            lock (handleLock)
            {
                // Once the handle is gone the exit code cannot be read, so the same code that
                // Terminate uses is reported instead.
                if (handle == IntPtr.Zero) // already closed
                    exitCode = uvzef.irkpe;
                else if (!yxefc.syyov.GetExitCodeProcess(handle, out exitCode))
                    throw xtxzb.pxksw(new Win32Exception());
            }

            // Only the first caller gets past this line, so SetResult and the handler run at most
            // once.
            if (Interlocked.Exchange(ref exited, 1) != 0 || (disposed != 0 && DisposeMode != nbzht.ljglh))
                return;

            ExitCode = exitCode;
            exitCodeSource.SetResult(exitCode);

            var handler = exitHandler;
            handler?.Invoke(exitCode);
            // Dropping the handler after it runs keeps its captured objects from staying
            // reachable.
            exitHandler = null;
        }

        private void UnregisterWait()
        {
            // unregister from Thread Pool
            var registered = Interlocked.Exchange(ref registeredWaitHandle, null);
            if (registered != null)
            {
                // Passing the wait handle makes Unregister signal it after callbacks finish, and
                // only then is it closed.
                registered.Unregister(waitHandle);
                tnmow.qupmw(ref waitHandle); // close
            }
        }
    }

    /// <summary>
    /// Wraps a duplicated process handle so it can be waited on like any other handle.
    /// </summary>
    internal class ProcessWaitHandle : WaitHandle
    {
        internal ProcessWaitHandle(SafeProcessHandle hProcess)
        {
            yxefc.syyov.DuplicateHandle(Process.GetCurrentProcess().SafeHandle, hProcess,
                Process.GetCurrentProcess().SafeHandle, out SafeWaitHandle waitHandle, 0u, false,
                yxefc.zfcyx.wjkfx).ThrowIfFalse();

            SafeWaitHandle = waitHandle;
        }

        public ProcessWaitHandle(nint hProcess)
        {
            yxefc.syyov.DuplicateHandle(Process.GetCurrentProcess().Handle, hProcess,
                Process.GetCurrentProcess().Handle, out SafeWaitHandle waitHandle, 0u, false,
                yxefc.zfcyx.wjkfx).ThrowIfFalse();

            SafeWaitHandle = waitHandle;
        }
    }
}
