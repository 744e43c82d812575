using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using static Rebex.SftpServer.Elevation.Imports;

namespace Rebex.SftpServer.Elevation
{
    /// <summary>
    /// Represents a Win32 job object whose processes are terminated once the job is closed.
    /// </summary>
    public class Job : IDisposable
    {
        private const uint STILL_ACTIVE = 259;

        private static readonly Job _default;

        private readonly nint _handle;
        private int _disposed;

        static Job()
        {
            // The host process is put into a kill-on-close job, so when the host ends and the last
            // handle closes, every process assigned to this job ends too.
            _default = new Job();
            IntPtr currentProcess = Imports.kernel32.GetCurrentProcess();
            _default.AssignProcess(currentProcess);
        }

        /// <summary>
        /// Initializes a new job object which kills its processes when closed.
        /// </summary>
        public Job()
        {
            _handle = Imports.kernel32.CreateJobObject(IntPtr.Zero, null);

            // Closing the last handle to the job kills every process still in it.
            JOBOBJECT_BASIC_LIMIT_INFORMATION basicLimits = new JOBOBJECT_BASIC_LIMIT_INFORMATION { LimitFlags = JOB_OBJECT_LIMIT.KILL_ON_JOB_CLOSE };
            JOBOBJECT_EXTENDED_LIMIT_INFORMATION extendedLimits = new JOBOBJECT_EXTENDED_LIMIT_INFORMATION { BasicLimitInformation = basicLimits };

            int size = Marshal.SizeOf(typeof(JOBOBJECT_EXTENDED_LIMIT_INFORMATION));
            IntPtr buffer = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(extendedLimits, buffer, false);

            // If this check throws, the buffer is not freed.
            NativeResult.Check(Imports.kernel32.SetInformationJobObject(_handle, JOBOBJECTINFOCLASS.ExtendedLimitInformation, buffer, (uint)size));

            Marshal.FreeHGlobal(buffer);
        }

        ~Job()
        {
            Dispose(false);
        }

        /// <summary>
        /// Gets the job object which the current process belongs to.
        /// </summary>
        public static Job Default => _default;

        /// <summary>
        /// Assigns the process to this job object. A process that has already exited is ignored.
        /// </summary>
        public void AssignProcess(nint process)
        {
            if (!Imports.kernel32.AssignProcessToJobObject(_handle, process))
            {
                int error = Marshal.GetLastWin32Error();

                // Assigning fails for a process that has already exited; such a failure is
                // ignored, and only a still-running process rethrows the original error.
                NativeResult.Check(Imports.kernel32.GetExitCodeProcess(process, out uint exitCode));

                if (exitCode == STILL_ACTIVE)
                    throw ExceptionLog.Capture(new Win32Exception(error));
            }
        }

        /// <summary>
        /// Closes the job object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The handle is closed only once, both from Dispose and from the finalizer.
            if (System.Threading.Interlocked.Exchange(ref _disposed, 1) != 0)
                return;

            Imports.kernel32.CloseHandle(_handle);
        }
    }
}
