using System;
using System.ComponentModel;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32.SafeHandles;

namespace alrenia
{
    /// <summary>
    /// Starts a process for a client command, optionally under another user's token, with the
    /// client's pipes as standard input and output.
    /// </summary>
    public static class lynzp
    {
        /// <summary>
        /// Exit code reported while a process is still running, so a real exit code of 259 reads as
        /// still running.
        /// </summary>
        private const uint StillActive = 259;

        private static Int32 privilegesEnabled;

        private static void EnsurePrivileges()
        {
            // Only the first caller sees 0 and swaps in 1, so privileges are enabled at most once
            // per process; if enabling throws, later calls do not retry.
            bool value = Interlocked.CompareExchange(ref privilegesEnabled, 1, 0) == 0;

            if (value) EnablePrivileges();
        }

        private static void EnablePrivileges()
        {
            var process = ambkq.GetCurrentProcess();

            // Access mask 32 is what the token must be opened with to adjust its privileges.
            if (!ambkq.OpenProcessToken(process, 32, out var token)) throw new Win32Exception();

            try
            {
                var privileges = default(ambkq.iwzjc);

                privileges.boqkf = 2;
                privileges.mumnq = new ambkq.sfoih[2];

                if (!ambkq.LookupPrivilegeValue(null, global::g.ad(15989), ref privileges.mumnq[0].vldjf))
                    throw new Win32Exception();

                if (!ambkq.LookupPrivilegeValue(null, global::g.ad(414), ref privileges.mumnq[1].vldjf))
                    throw new Win32Exception();

                // Attribute 2 enables each looked-up privilege; both entries must be set or
                // AdjustTokenPrivileges leaves one unchanged.
                privileges.mumnq[0].qahki = 2;
                privileges.mumnq[1].qahki = 2;

                if (!ambkq.AdjustTokenPrivileges(token, false, ref privileges, 0,
                    IntPtr.Zero,
                    IntPtr.Zero))
                    throw new Win32Exception();
            }
            finally
            {
                ambkq.CloseHandle(token);
            }
        }

        /// <summary>
        /// Returns the exit code of the started process; the process is terminated if it is still
        /// running when this method leaves.
        /// </summary>
        public static async Task<Int32> kpnki(mcgxv options, CancellationToken cancellationToken)
        {
            if (options == null) throw new ArgumentNullException(global::g.ad(421));
            if (options.jydzj == null) throw new ArgumentException(global::g.ad(417));

            // Starting under another token needs the extra privileges, so they are enabled only on
            // that path.
            if (options.zwzuk != null) lynzp.EnsurePrivileges();

            cancellationToken.ThrowIfCancellationRequested();

            // A null pipe leaves the matching standard handle as a zero handle that is not owned
            // and never closed here.
            var inputPipe = options.bhklr != null ? new qlkex(options.bhklr, cancellationToken) : null;
            var outputPipe = options.uajnf != null ? new qlkex(options.uajnf, cancellationToken) : null;
            var startupInfo = new ambkq.yzfsc
            {
                dhzbg = Marshal.SizeOf(typeof(ambkq.yzfsc)),
                grttx = inputPipe?.ahaty ?? new SafePipeHandle(IntPtr.Zero, false),
                grkhc = outputPipe?.ahaty ?? new SafePipeHandle(IntPtr.Zero, false),
                whzfo = 0x00000100
            };
            // Relative paths resolve against the service's current directory when no working
            // directory is given.
            var dir = options.aedzi ?? Environment.CurrentDirectory;
            ambkq.lgqft processInfo;
            var commandLine = "\"" + options.jydzj + "\" " + (options.jmfpb ?? "");
            // Handles are inherited only on the CreateProcess path; flag 0x08000000 is passed on
            // both paths.
            bool ok = options.zwzuk == null
                ? ambkq.CreateProcess(options.jydzj, commandLine,
                    IntPtr.Zero,
                    IntPtr.Zero,
                    true,
                    0x08000000, IntPtr.Zero,
                    dir,
                    ref startupInfo, out processInfo)
                : ambkq.CreateProcessWithTokenW(options.zwzuk, 0, options.jydzj, commandLine, 0x08000000, IntPtr.Zero, dir,
                    ref startupInfo, out processInfo);

            if (!ok) throw new Win32Exception();

            try
            {
                var exited = new TaskCompletionSource<int>();

                // The wait handle does not own the process handle, so disposing it leaves the
                // handle open.
                using (var waitHandle = new ProcessWaitHandle(processInfo.usedi))
                {
                    ThreadPool.RegisterWaitForSingleObject(waitHandle,
                        (state, timedOut) =>
                        {
                            ambkq.GetExitCodeProcess(processInfo.usedi, out var finishedCode);
                            exited.TrySetResult((int) finishedCode);
                        }, null, Timeout.InfiniteTimeSpan,
                        true);

                    // The process may already have exited before the wait was registered, so the
                    // code is checked directly as well; TrySetResult lets whichever source comes
                    // first win.
                    if (!ambkq.GetExitCodeProcess(processInfo.usedi, out var currentCode))
                        throw new Win32Exception();
                    if (currentCode != StillActive)
                        exited.TrySetResult((int) currentCode);

                    int code = await exited.Task.WaitAsync(cancellationToken).ConfigureAwait(false);
                    return code;
                }
            }
            finally
            {
                // Runs on every exit, including exceptions, so a process still running is killed
                // with exit code 1 before the pipes are closed.
                ambkq.GetExitCodeProcess(processInfo.usedi, out var exitCode);
                if (exitCode == StillActive)
                {
                    ambkq.TerminateProcess(processInfo.usedi, 1);
                }

                if (inputPipe != null)
                    await inputPipe.DisposeAsync().ConfigureAwait(false);
                if (outputPipe != null)
                    await outputPipe.DisposeAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Wraps a raw process handle without taking ownership so it can be passed to
        /// RegisterWaitForSingleObject.
        /// </summary>
        private class ProcessWaitHandle : WaitHandle
        {
            public ProcessWaitHandle(IntPtr processHandle) => SafeWaitHandle =
                new SafeWaitHandle(processHandle, false);
        }
    }
}
