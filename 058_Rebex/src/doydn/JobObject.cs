/*
 * Creates a Windows job object, sets one limit field on it through unmanaged memory, and puts
 * processes into it. The static constructor adds the current process to a shared instance.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using ebjxs;
using static ebjxs.qvfzx;

namespace doydn
{
	public class JobObject : IDisposable
	{
		private const uint StillActive = 259;

		private static readonly JobObject s_singleton;
		static JobObject()
		{
			s_singleton = new JobObject();
			s_singleton.AssignProcess(GetCurrentProcess());
		}

		public static JobObject Instance => s_singleton;

		private readonly nint _hJob;
		private int _disposed;

		public JobObject()
		{
			_hJob = CreateJobObject(IntPtr.Zero, null);

			var objectInfo = new knkrk
			{
				yrpkg = ovtsp.kykyj,
			};

			var info = new hwrnt
			{
				matvm = objectInfo,
			};

			int length = Marshal.SizeOf(typeof(hwrnt));
			var infoPtr = Marshal.AllocHGlobal(length);
			// The struct is copied to unmanaged memory because SetInformationJobObject takes a
			// pointer.
			Marshal.StructureToPtr(info, infoPtr, false);

			nnjct.bkpik(SetInformationJobObject(_hJob, cijcj.jqbgg, infoPtr, (uint)length));
			Marshal.FreeHGlobal(infoPtr);
		}

		~JobObject()
		{
			Dispose(false);
		}

		public void AssignProcess(nint process)
		{
			if (!AssignProcessToJobObject(_hJob, process))
			{
				int err = Marshal.GetLastWin32Error();
				nnjct.bkpik(GetExitCodeProcess(process, out var exitCode));
				// A failed assignment throws only while the process is still running (exit code
				// 259); a process that has already exited is ignored.
				if (exitCode == StillActive)
					throw urwnf.lohlt(new Win32Exception(err));
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// The exchange lets only the first of Dispose and the finalizer close the handle.
			if (Interlocked.Exchange(ref _disposed, 1) == 0)
				CloseHandle(_hJob);
		}
	}
}
