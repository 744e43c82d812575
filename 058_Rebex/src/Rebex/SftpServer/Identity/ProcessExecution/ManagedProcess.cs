using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;

#nullable enable
namespace Rebex.SftpServer.Identity.ProcessExecution
{
    /// <summary>
    /// Manages lifetime of a Windows process referenced by a native handle.
    /// </summary>
    [PublicAPI]
    public sealed class ManagedProcess : IDisposable
    {
        /// <summary>
        /// The private storage of the process handle. <see cref="IntPtr.Zero"/> is special reserved value that
        /// means that the process handle is closed and no longer valid.
        /// </summary>
        private IntPtr handle;

        /// <summary>
        /// Indicates if the process exited (or was reported to have exited).
        /// </summary>
        private int exited;

        /// <summary>
        /// The callback to invoke when process exits.
        /// </summary>
        private Action<Status>? onExit;

        /// <summary>
        /// Indicates if the process handle has been closed.
        /// </summary>
        private int handleClosed;

        /// <summary>
        /// Set to 1 once by the public Dispose; after that the public members throw
        /// ObjectDisposedException.
        /// </summary>
        private int disposed;

        /// <summary>
        /// Registration handle for <see cref="WaitHandle"/> object that indicates when the process exits.
        /// </summary>
        private RegisteredWaitHandle? waitHandleRegistration;

        /// <summary>
        /// A <see cref="WaitHandle"/> derivate that can be waited on to determine whether the process has exited.
        /// </summary>
        private WaitHandle waitHandle;

        /// <summary>
        /// The exit code of the process. This value is <see langword="null"/> if the process did not exit yet.
        /// </summary>
        private Status? exitCode;

        /// <summary>
        /// A <see cref="TaskCompletionSource{TResult}"/> used by <see cref="GetExitCode"/> and
        /// <see cref="GetExitCodeAsync"/>. This TCS is completed once the process has exited.
        /// </summary>
        [NotNull]
        private readonly TaskCompletionSource<Status> exitTcs = new();

        /// <summary>
        /// The synchronization object used to guard access to <see cref="handle"/>.
        /// </summary>
        [NotNull]
        private readonly object handleSyncObject = new();

        /// <summary>
        /// Takes its own duplicate of hProcess, so the caller's handle may be closed independently
        /// once this returns; ownsHandles decides whether this constructor closes it.
        /// </summary>
        public ManagedProcess(IntPtr hProcess, int pid, bool ownsHandles, Action<Status>? onProcessExited, Job? job = null)
        {
            handle = Interop.Kernel32.DuplicateHandle(hProcess, false);

            // the duplicate is kept, the original is closed only if it is owned
            if (ownsHandles) Interop.Kernel32.CloseHandle(hProcess);

            // assign the process to the job
            job?.AssignProcessToJobObject(handle);

            this.ProcessId = pid;
            this.onExit = onProcessExited;

            waitHandle = new WaitHandleFromHandle(handle);

            // The registration fires once, when the duplicated handle in waitHandle becomes
            // signalled, which for a process handle means the process has ended.
            waitHandleRegistration = ThreadPool.RegisterWaitForSingleObject(
                waitObject: waitHandle,
                callBack: OnWaitHandleCallback,
                state: null,
                millisecondsTimeOutInterval: Timeout.Infinite,
                executeOnlyOnce: true);

            // the seemingly unnecessary call is actually needed because if the process terminated before
            // we registered the wait for singular object (which should mean that it was done immediatelly,
            // but since the TP is shared and the registration has to go through the thread to check),
            // we might not get a callback, yet the process handle would no longer be there, so we'd
            // not get the exit code later on.
            //
            // by checking the code explicitly after registration, we avoid this
            Interop.Kernel32.GetExitCodeProcess(this.handle, out Status exitCode).BoolToWin32Error();
            // PENDING means the process is still running; any other value means it ended before
            // the wait was registered, so the exit path is run here directly.
            if (exitCode != Status.PENDING)
            {
                // Reporting twice is prevented by the exchange on exited inside the callback, so
                // racing with the pool callback is harmless.
                OnWaitHandleCallback(null, timedout: false);
            }
        }

        /// <summary>
        /// Forwards the process handle and pid; the thread handle from the same structure is dealt
        /// with below.
        /// </summary>
        public ManagedProcess(Interop.ProcessInformation pi, bool ownsHandles, Action<Status>? onProcessExited, Job? job = null)
            : this(pi.hProcess, pi.dwProcessId, ownsHandles, onProcessExited, job)
        {
            // the thread handle is not needed, close it if it is owned
            if (ownsHandles) Interop.Kernel32.CloseHandle(pi.hThread);
        }

        /// <summary>
        /// Starts the process and wraps it. On failure the Win32Exception is logged and rethrown,
        /// so no instance exists to dispose.
        /// </summary>
        [PublicAPI]
        public static ManagedProcess TryCreate(ProcessStartInfo2 startInfo, bool closeStreams, Job? job = null)
        {
            try
            {
                Interop.ProcessInformation pi = NativeMethods.CreateProcess(startInfo);

                return new ManagedProcess(pi, ownsHandles: true, onProcessExited: startInfo.OnProcessExited, job);
            }
            catch (Win32Exception ex)
            {
                ExceptionLogger.Debug<Win32Exception>(ex, "unable to start process {commandLine}: {error}",
                    new object[] { startInfo.CommandLine, ex.Message });

                throw;
            }
            finally
            {
                // Runs on success and failure alike; after CreateProcess the child holds its own
                // inherited copies, so the parent's pipe ends can be closed.
                if (closeStreams)
                {
                    startInfo.RedirectedStdInput?.Close();
                    startInfo.RedirectedStdOutput?.Close();
                    startInfo.RedirectedStdError?.Close();
                }
            }
        }

        /// <summary>
        /// Finalizer path: only the native handle is released, without taking the lock or touching
        /// the wait registration.
        /// </summary>
        ~ManagedProcess()
        {
            Dispose(disposing: false);
        }

        /// <summary>
        /// If the process exited, gets the process exit code retrieved from the operating system.
        /// </summary>
        /// <remarks>
        /// The value is <see langword="null"/> as long as the process is not known to have exited.
        /// </remarks>
        [PublicAPI]
        public Status? ExitCode
        {
            get => exitCode;
            private set => exitCode = value;
        }

        /// <summary>
        /// Gets the pid of the process.
        /// </summary>
        /// <remarks>
        /// Typically, you should not need to know the PID of a process, nevertheless it sometimes
        /// comes handy.
        /// </remarks>
        [PublicAPI]
        public int ProcessId { get; }

        /// <summary>
        /// Gets the process termination level of the process.
        /// </summary>
        [PublicAPI]
        public TerminationLevel TerminationLevel { get; set; } = TerminationLevel.None;

        /// <summary>
        /// Gets the native handle of the process.
        /// </summary>
        /// <returns>Native process handle.</returns>
        /// <exception cref="ObjectDisposedException">The instance has been disposed and the handle is no longer available.</exception>
        /// <remarks>Do <b>NOT</b> close this handle. It is closed by <see cref="ManagedProcess.Dispose()"/>.</remarks>
        [NotNull]
        [PublicAPI]
        public IntPtr GetHandle()
        {
            // Throws once disposed; until the handle is closed the returned value stays owned by
            // this instance.
            CheckNotDisposed();

            return handle;
        }

        public void Dispose()
        {
            const bool disposing = true;

            Dispose(disposing);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Kills the process and waits until it exits.
        /// </summary>
        [PublicAPI]
        public void KillAndWaitForExit()
        {
            CheckNotDisposed();
            Kill();
            // Blocks until the wait handle signals, which happens only once the process has really
            // gone.
            waitHandle.WaitOne();
        }

        /// <summary>
        /// Terminates the process, but only if the process is not known to have exited before.
        /// </summary>
        [PublicAPI]
        public void Kill()
        {
            // Read without locking; a process that has just ended but not yet been reported may
            // still receive TerminateProcess.
            if (exited != 0) return;

            // The second argument becomes the exit code the killed process reports.
            Interop.Kernel32.TerminateProcess(handle, Status.ACCESS_VIOLATION);
        }

        /// <summary>
        /// Returns when the process exits without killing it.
        ///
        /// If the process hasn't exited, you can kill the process first by calling <see cref="Kill"/>
        /// beforehand.
        /// </summary>
        /// <returns>Exit code of the process.</returns>
        [PublicAPI]
        public Status GetExitCode()
        {
            CheckNotDisposed();
            // Blocks the calling thread until the exit has been reported through the completion
            // source.
            return exitTcs.Task.Result;
        }

        [PublicAPI]
        [NotNull]
        public Task<Status> GetExitCodeAsync()
        {
            CheckNotDisposed();
            return exitTcs.Task;
        }

        private void CheckNotDisposed()
        {
            if (disposed == 1) throw new ObjectDisposedException(nameof(ManagedProcess));
        }

        /// <summary>
        /// Releases all resources used by the class.
        ///
        /// Unless <see cref="TerminationLevel"/> is changed from <see cref="TerminationLevel.None"/>,
        /// the process is killed.
        /// </summary>
        /// <param name="disposing">Determines whether to release both native and managed resources or just the native.</param>
        private void Dispose(bool disposing)
        {
            // Finalizer: no other managed objects are touched, because they may already have been
            // finalized.
            if (!disposing)
            {
                ReleaseHandle();
                return;
            }

            // Only the first public Dispose proceeds; later calls return at once.
            if (Interlocked.Exchange(ref disposed, 1) != 0) return;

            // wait until the process is gone
            if (TerminationLevel == TerminationLevel.None)
            {
                Kill();
                // Waits for the kill to take effect before the registration and handle go away, so
                // the process does not outlive this object.
                waitHandle.WaitOne();
                // Report the exit while the handle is still open; the exchange on exited keeps it single.
                OnWaitHandleCallback(null, timedout: false);
            }

            UnregisterWait();
            ReleaseHandle();

            void ReleaseHandle()
            {
                // Guards against closing the handle twice when both the public Dispose and the
                // finalizer reach this point.
                if (Interlocked.Exchange(ref handleClosed, 1) != 0) return;

                if (TerminationLevel == TerminationLevel.None)
                {
                    Interop.Kernel32.GetExitCodeProcess(handle, out Status currentExitCode);
                    // On the finalizer path this is the only place a still running process is
                    // killed.
                    if (currentExitCode == Status.PENDING) Kill();
                }

                // Locking only when disposing keeps the finalizer thread from blocking on a
                // monitor held elsewhere.
                if (disposing) Monitor.Enter(handleSyncObject);

                // close the handle
                Interop.Kernel32.CloseHandle(handle);
                handle = IntPtr.Zero;

                if (disposing) Monitor.Exit(handleSyncObject);
            }
        }

        private void UnregisterWait()
        {
            // The exchange makes unregistration happen at most once, even if called concurrently.
            var rwh = Interlocked.Exchange(ref waitHandleRegistration, value: null);

            // unregister wait handle
            if (rwh == null) return;

            rwh.Unregister(waitHandle);
            Disposable.SafeDispose(ref waitHandle);
        }

        private void OnWaitHandleCallback([CanBeNull] object? state, bool timedout)
        {
            // After the handle is closed, exit codes are no longer read or reported.
            if (handleClosed != 0) return;

            Status ec;

            lock (handleSyncObject)
            {
                // A zero handle means it was closed after the check above; the same code the kill
                // uses is reported in that case.
                if (handle == IntPtr.Zero) ec = Status.ACCESS_VIOLATION;
                else if (!Interop.Kernel32.GetExitCodeProcess(handle, out ec)) throw ExceptionLogger.Capture(new Win32Exception());
            }

            // make sure we don't notify process exit twice
            if (Interlocked.Exchange(ref exited, value: 1) != 0) return;

            // Set before the completion source and callback run, so both observe a non-null
            // ExitCode.
            this.ExitCode = ec;

            // notify the TCS so that callers of GetExitCodeAsync can take action too
            exitTcs.SetResult(ec);

            {
                var callback = this.onExit;
                callback?.Invoke(ec);
            }

            // clean up onProcessExited dependency to avoid leak
            this.onExit = null;
        }
    }
}
