/*
 * Wraps a Windows process handle, reports the process exit code once through a task, a property
 * and an optional callback, and can terminate the process. The constructor keeps its own handle
 * and can add the process to a job object. It then registers a one-shot thread-pool wait that
 * calls OnProcessExited when the handle is signaled, and also checks the exit code in case the
 * process has already ended. OnProcessExited reads the code under handleLock, and an explicit
 * Dispose closes the handle under the same lock. Interlocked flags make exit reporting, disposal
 * and handle release each happen at most once.
 */
#pragma warning disable 1591
namespace przdo
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Threading;
    using global::System.Threading.Tasks;

    using pmgae;

    using Rebex.SftpServer.Resources;

    public sealed class ekvdc :
        IDisposable
    {
        private readonly TaskCompletionSource<kqhmj> exitCodeSource =
            new TaskCompletionSource<kqhmj>();
        private readonly object handleLock =
            new object();

        private IntPtr processHandle;
        /// <summary>
        /// Set to 1 through Interlocked.Exchange in OnProcessExited so the exit is reported only
        /// once; pzymm skips termination once it is set.
        /// </summary>
        private int exited;
        private Action<kqhmj> exitCallback;

        private int handleReleased;
        private int disposed;

        private RegisteredWaitHandle waitRegistration;
        private WaitHandle processWaitHandle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int processId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private kqhmj? exitCode;

        /// <summary>
        /// hufez is the default, and in that mode both Dispose and the finalizer terminate a
        /// process that is still running.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ixgpb disposalMode =
            ixgpb.hufez;

        public ekvdc(
            IntPtr handle,
            int id,
            bool closeHandle,
            Action<kqhmj> onExit,
            ymohg job = null)
        {
            // The object works only on the handle returned here, which is why the caller's handle
            // can be closed right after when closeHandle is set.
            processHandle =
                fqkwl
                    .unlio(
                        handle,
                        false);

            if (closeHandle)
            {
                fqkwl.CloseHandle(handle);
            }

            job?.ehwzq(processHandle);

            processId = id;
            exitCallback = onExit;
            processWaitHandle =
                new oytte(
                    processHandle);

            // A timeout of -1 waits without limit, and executeOnlyOnce set to true lets the
            // callback fire a single time.
            waitRegistration =
                ThreadPool.RegisterWaitForSingleObject(
                    processWaitHandle,
                    OnProcessExited,
                    null,
                    -1,
                    true);

            // The wait is registered before this check, so an exit cannot slip between the two. If
            // the process has already ended, the callback is also called here, and the exited flag
            // in OnProcessExited keeps the two calls from reporting twice.
            dejtv.fpfdv(
                fqkwl.GetExitCodeProcess(
                    processHandle,
                    out kqhmj currentExitCode));

            if (currentExitCode == kqhmj.iibkx)
            {
                return;
            }

            OnProcessExited(
                null,
                false);
        }

        public ekvdc(
            taigq processInformation,
            bool closeHandles,
            Action<kqhmj> onExit,
            ymohg job = null)
                : this(
                    processInformation.czwiq,
                    processInformation.menbx,
                    closeHandles,
                    onExit,
                    job)
        {
            if (!closeHandles)
            {
                return;
            }

            fqkwl
                .CloseHandle(
                    processInformation.lqgee);
        }

        /// <summary>
        /// Starts a process from startInfo and wraps it, passing startInfo.foxry as the exit
        /// callback and closing the process information handles. A Win32Exception is handed to
        /// jsbob.jebgr with a resource string, startInfo.ogawg and the error message, then
        /// rethrown.
        /// </summary>
        public static ekvdc znxlx(
            aykcb startInfo,
            bool closeStreams,
            ymohg job = null)
        {
            try
            {
                var processInformation =
                    pouaq
                        .wtbty(startInfo);

                return new ekvdc(
                    processInformation,
                    true,
                    startInfo.foxry,
                    job);
            }
            catch (Win32Exception error)
            {
                jsbob
                    .jebgr(
                        error,
                        Errors
                            .atdith,
                        startInfo.ogawg,
                        error.Message);

                throw;
            }
            finally
            {
                // Runs on success and failure alike, so with closeStreams set the three streams of
                // startInfo are closed whether or not the process started.
                if (closeStreams)
                {
                    startInfo.xpuvd?.Close();
                    startInfo.ymqtz?.Close();
                    startInfo.kgvlv?.Close();
                }
            }
        }

        ~ekvdc()
        {
            Dispose(false);
        }

        public kqhmj? dqyzy
        {
            get => exitCode;
            private set => exitCode = value;
        }

        public int cxvik => processId;

        public ixgpb ctzwu
        {
            get => disposalMode;
            set => disposalMode = value;
        }

        public IntPtr ndsso()
        {
            ThrowIfDisposed();

            return processHandle;
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Terminates the process if its exit has not been seen yet, then blocks until the process
        /// handle is signaled.
        /// </summary>
        public void uulmw()
        {
            ThrowIfDisposed();

            pzymm();

            processWaitHandle.WaitOne();
        }

        public void pzymm()
        {
            if (exited != 0)
            {
                return;
            }

            fqkwl.TerminateProcess(
                processHandle,
                kqhmj.nslwj);
        }

        public kqhmj rfwrb()
        {
            ThrowIfDisposed();

            return exitCodeSource
                .Task
                .Result;
        }

        public Task<kqhmj>
            jvodu()
        {
            ThrowIfDisposed();

            return exitCodeSource
                .Task;
        }

        private void ThrowIfDisposed()
        {
            if (disposed == 1)
            {
                throw new ObjectDisposedException(
                    nameof(ekvdc));
            }
        }

        /// <summary>
        /// The finalizer path only releases the handle, without the lock, waits or the disposed
        /// flag. An explicit Dispose runs once: in hufez mode it terminates the process and waits
        /// for it, then removes the thread-pool wait and releases the handle under handleLock.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposing)
            {
                ReleaseProcessHandle(disposing);

                return;
            }

            if (Interlocked.Exchange(ref disposed, 1) != 0)
            {
                return;
            }

            if (ctzwu == ixgpb.hufez)
            {
                pzymm();

                processWaitHandle.WaitOne();
            }

            UnregisterWait();

            ReleaseProcessHandle(disposing);
        }

        private void OnProcessExited(
            object state,
            bool timedOut)
        {
            // Once the handle has been released there is no exit code left to read, so the
            // callback does nothing.
            if (handleReleased != 0)
            {
                return;
            }

            var code = kqhmj.nslwj;
            var sync = handleLock;

            lock (sync)
            {
                if (processHandle == IntPtr.Zero)
                { 
                    code = kqhmj.nslwj;
                }
                else
                {
                    if (!fqkwl
                            .GetExitCodeProcess(
                                processHandle,
                                out code))
                    {
                        throw jsbob.monui(
                            new Win32Exception());
                    }
                }
            }

            // Only the first caller reports the exit, and nothing is reported once Dispose has
            // begun; clearing the callback afterwards means it runs at most once and is not kept
            // alive.
            if (Interlocked.Exchange(ref exited, 1) != 0 ||
                    disposed != 0)
            {
                return;
            }

            dqyzy = code;

            exitCodeSource.SetResult(code);

            exitCallback?.Invoke(code);

            exitCallback = null;
        }

        private void UnregisterWait()
        {
            // Swapping the registration for null lets only one caller unregister it and pass the
            // wait handle on to hliqi.fxscx.
            var registration =
                Interlocked
                    .Exchange(
                        ref waitRegistration,
                        null);

            if (registration != null)
            {
                registration
                    .Unregister(
                        processWaitHandle);

                hliqi.fxscx(
                    ref processWaitHandle);
            }
        }

        private void ReleaseProcessHandle(bool disposing)
        {
            if (Interlocked.Exchange(ref handleReleased, 1) !=
                    0)
            {
                return;
            }

            // In hufez mode, a process whose exit code still equals iibkx, the value the
            // constructor treats as still running, is terminated before its handle is closed.
            if (ctzwu == ixgpb.hufez &&
                    fqkwl
                        .GetExitCodeProcess(
                            processHandle,
                            out kqhmj currentExitCode)
                            && currentExitCode == kqhmj.iibkx)
            {
                pzymm();
            }

            // The lock is taken only for an explicit Dispose; the finalizer path closes the handle
            // without it.
            if (disposing)
            {
                Monitor
                    .Enter(
                        handleLock);
            }

            fqkwl.CloseHandle(processHandle);
            processHandle = IntPtr.Zero;

            if (disposing)
            {
                Monitor
                    .Exit(
                        handleLock);
            }
        }
    }
}
