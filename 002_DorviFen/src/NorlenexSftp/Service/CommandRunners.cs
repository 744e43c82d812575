/*
 * Launches a child process with CreateProcess, or with CreateProcessWithTokenW when a user token
 * is given, points its standard output and error at pipe transfers, and awaits its exit code.
 * Before the first token launch, privileges on the current process token are enabled once, guarded
 * by seqCount. Completion comes from a thread-pool wait on the process handle plus an immediate
 * exit-code check. The finally block kills a child that is still running, closes its handles and
 * disposes the transfers.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32.SafeHandles;

namespace NorlenexSftp.Service
{
	/// <summary>
	/// Starts child processes, optionally under a user token, and waits for them to exit.
	/// </summary>
	public static class CommandRunners
    {

        //https://docs.microsoft.com/en-us/windows/win32/procthread/process-creation-flags
        static int seqCount;
        /// <summary>
        /// CompareExchange moves seqCount from 0 to 1 for exactly one caller, so the adjustment
        /// runs at most once even when launches race.
        /// </summary>
        private static void EnsureTokenPrivilegesAdjusted()
        {
            if (System.Threading.Interlocked.CompareExchange(ref seqCount, 1, 0) == 0)
            {
                AdjustCurrentProcessTokenPrivileges();
            }
        }

        /// <summary>
        /// Looks up the LUIDs of SeTcbPrivilege and SeAssignPrimaryTokenPrivilege and enables both
        /// in a single AdjustTokenPrivileges call on the current process token; the token handle is
        /// closed in finally even when a lookup throws.
        /// </summary>
        private static void AdjustCurrentProcessTokenPrivileges()
        {
            IntPtr tokenHandle = NativeMethods.GetCurrentProcess();
            bool result1 = NativeMethods.OpenProcessToken(tokenHandle,
                (int)NativeMethods.DesiredAccessFlags.AdjustPrivileges,
                out IntPtr accessTokenHandle);

            if (!result1)
                throw new System.ComponentModel.Win32Exception();

            try
            {
                NativeMethods.TokenPrivileges tokenPriviledges = new NativeMethods.TokenPrivileges();
                tokenPriviledges.PrivilegeCount = 2;
                tokenPriviledges.Privileges = new NativeMethods.LuidAndAttributes[2];

                bool result2 = NativeMethods.LookupPrivilegeValue(
                    null, "SeTcbPrivilege",
                    ref tokenPriviledges.Privileges[0].Luid);

                if (!result2)
                    throw new System.ComponentModel.Win32Exception();

                bool result3 = NativeMethods.LookupPrivilegeValue(
                    null, "SeAssignPrimaryTokenPrivilege",
                    ref tokenPriviledges.Privileges[1].Luid);

                if (!result3)
                    throw new System.ComponentModel.Win32Exception();

                tokenPriviledges.Privileges[0].Attributes = (uint)NativeMethods.PrivilegeFlags.Enabled;
                tokenPriviledges.Privileges[1].Attributes = (uint)NativeMethods.PrivilegeFlags.Enabled;

                bool result4 = NativeMethods.AdjustTokenPrivileges(
                    accessTokenHandle, false,
                    ref tokenPriviledges, 0,
                    IntPtr.Zero, IntPtr.Zero);

                if (!result4)
                    throw new System.ComponentModel.Win32Exception();
            }
            finally
            {
                NativeMethods.CloseHandle(accessTokenHandle);
            }
        }

        /// <summary>
        /// Runs the provided executable until it exits, forwarding output to the streams given in the options.
        /// </summary>
        /// <param name="options"> Options for spawning the new process.</param>
        /// <param name="cancellationToken">
        /// A token checked before the process is started, passed on to the output transfers and ending the wait,
        /// so that a child still running is terminated.
        /// </param>
        /// <exception cref="ArgumentNullException"> Thrown if <paramref name="options"/> are null.</exception>
        /// <exception cref="ArgumentException"> Thrown if <see cref="RunProcessAsTaskServiceOptions.FileName"/> is null.</exception>
        /// <exception cref="OperationCanceledException"> Thrown if the operation is canceled.</exception>
        /// <exception cref="Win32Exception"> Thrown if one of the P/Invoke calls fails.</exception>
        public static async Task<int> RunCreateProcessAsUserServiceAsync(RunProcessAsTaskServiceOptions options, CancellationToken cancellationToken)
        {
            if (options is null)
            {
                throw new ArgumentNullException(nameof(options));
            }

            if (options.FileName is null)
            {
                throw new ArgumentException(nameof(RunProcessAsTaskServiceOptions.FileName));
            }

            // Privileges are only changed for token launches; a plain CreateProcess runs under the
            // current process's own token.
            if (options.Token != null)
            {
                EnsureTokenPrivilegesAdjusted();
            }

            // This check comes before any pipe or process is created, so an early cancel leaves
            // nothing to clean up.
            cancellationToken.ThrowIfCancellationRequested();

            // Each stream that is set gets a transfer whose pipe write end is handed to the child;
            // a missing stream becomes a zero handle that is not owned and so is never closed.
            var outTransfer = options.StandardOutput != null ? new CopyHandleTransfer(options.StandardOutput, cancellationToken) : null;
            var errTransfer = options.StandardError != null ? new CopyHandleTransfer(options.StandardError, cancellationToken) : null;

            // Size must equal the marshalled struct size, and UseStandardHandles makes the child
            // use the two handles set here; standard input is left unset.
            var startupInfo = new NativeMethods.StartupInfo
            {
                Size = Marshal.SizeOf(typeof(NativeMethods.StartupInfo)),
                StandardOutput = outTransfer?.WriteHandle.SafePipeHandle ?? new SafePipeHandle(IntPtr.Zero, false),
                StandardError = errTransfer?.WriteHandle.SafePipeHandle ?? new SafePipeHandle(IntPtr.Zero, false),
                Flags = (int)NativeMethods.StartupInfoFlags.UseStandardHandles,
            };

            var workingDirectory = options.WorkingDirectory ?? Environment.CurrentDirectory;

            bool success;
            NativeMethods.ProcessInformation procInfo;
            // SplitExecutable strips quotes from the file name, so it is quoted again here to keep
            // a path with spaces as one argument: `C:\Program Files\tool.exe` with `-v` gives
            // `"C:\Program Files\tool.exe" -v`.
            var commandLine = "\"" + options.FileName + "\" " + (options.Arguments ?? "");
            if (options.Token == null)
            {
                // inheritHandles is true so that the child receives the pipe write handles named
                // in the startup info.
                success = NativeMethods.CreateProcess(
                    options.FileName,
                    commandLine,
                    IntPtr.Zero,
                    IntPtr.Zero,
                    inheritHandles: true,
                    dwCreationFlags: (uint)NativeMethods.CreationFlags.CreateNoWindow,
                    lpEnvironment: IntPtr.Zero,
                    lpCurrentDirectory: workingDirectory,
                    lpStartupInfo: ref startupInfo,
                    lpProcessInformation: out procInfo);
            }
            else
            {
                success = NativeMethods.CreateProcessWithTokenW(
                    options.Token,
                    0,
                    options.FileName,
                    commandLine,
                    (int)NativeMethods.CreationFlags.CreateNoWindow,
                    IntPtr.Zero,
                    workingDirectory,
                    ref startupInfo,
                    out procInfo);
            }

            if (!success)
                throw new Win32Exception();

            try
            {
                // tcs can be completed from two places, the wait callback and the immediate check
                // below, so both use TrySetResult and the later result is ignored.
                var tcs = new TaskCompletionSource<int>();
                using (var waitHandle = new ProcessWaitHandle(procInfo.Process))
                {
                    // It is VERY IMPORTANT that the ProcessWaitHandle above is referenced here
                    // Otherwise the GC can collect is prior to RegisterWaitForSingleObject being called!
                    ThreadPool.RegisterWaitForSingleObject(waitHandle, (_, __) =>
                    {
                        NativeMethods.GetExitCodeProcess(procInfo.Process, out var result);
                        tcs.TrySetResult((int)result);
                    }, null, Timeout.InfiniteTimeSpan, true);

                    // The process may exit before the wait is registered, so the exit code is read
                    // now, and tcs is completed at once if the code is no longer StillActive.
                    if (!NativeMethods.GetExitCodeProcess(procInfo.Process, out uint exitCodeUnsigned))
                        throw new Win32Exception();

                    // exit() called?
                    if (exitCodeUnsigned != (uint)NativeMethods.ProcessExitCodes.StillActive)
                        tcs.TrySetResult((int)exitCodeUnsigned);

                    // On cancellation, WaitAsync ends the await with OperationCanceledException
                    // without waiting for the child; the finally block then kills the child.
                    return await tcs.Task.WaitAsync(cancellationToken).ConfigureAwait(false);
                }
            }
            finally
            {
                // A child still reporting StillActive, after cancellation or an error, is
                // terminated with exit code 1 before its handles are closed.
                NativeMethods.GetExitCodeProcess(procInfo.Process, out var procExitCode);
                if (procExitCode == (uint)NativeMethods.ProcessExitCodes.StillActive)
                {
                    NativeMethods.TerminateProcess(procInfo.Process, 1);
                }

                NativeMethods.CloseHandle(procInfo.Thread);
                NativeMethods.CloseHandle(procInfo.Process);

                // The transfers are disposed only after the process and thread handles are closed,
                // on both success and failure.
                if (outTransfer != null)
                {
                    await outTransfer.DisposeAsync().ConfigureAwait(false);
                }

                if (errTransfer != null)
                {
                    await errTransfer.DisposeAsync().ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Wraps the process handle with ownsHandle false, so disposing the wait handle leaves the
        /// process handle open for the CloseHandle in the finally block.
        /// </summary>
        private class ProcessWaitHandle : WaitHandle
        {
            public ProcessWaitHandle(IntPtr processHandle) => SafeWaitHandle = new SafeWaitHandle(processHandle, false);
        }
    }

}
