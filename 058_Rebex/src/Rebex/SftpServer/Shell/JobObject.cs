/*
 * Wraps a Windows job object whose limit makes closing the last handle to the job terminate every
 * process assigned to it. On first use of the type, the static constructor creates one shared
 * instance and puts the current process in it. Dispose and the finalizer share one atomic flag, so
 * the job handle is closed at most once.
 */
using Rebex.Common;
using Rebex.SftpServer;
using Rebex.SftpServer.Native;
using System;
using System.Reactive.Linq;
using System.Runtime.InteropServices;

namespace Rebex.SftpServer.Shell
{
	/// <summary>
	/// Represents an operating system primitive that implements a Windows job object.
	/// </summary>
	public class JobObject : IDisposable
	{
		/// <summary>
		/// Shared job that holds the current process, exposed through CurrentProcessObject.
		/// </summary>
		private static readonly JobObject currentProcessObject;

		/// <summary>
		/// Handle to the underlying job object.
		/// </summary>
		private readonly IntPtr _jobHandle;

		/// <summary>
		/// Atomic non-zero value means that the job handle was already closed.
		/// </summary>
		private int _jobChangeAlreadyDone;

		static JobObject()
		{
			currentProcessObject = new JobObject();

			var currentProcess = NativeMethods.Kernel32.GetCurrentProcess();
			currentProcessObject.AssignProcess(currentProcess);
		}

		public JobObject()
		{
			_jobHandle = NativeMethods.Kernel32.CreateJobObject(IntPtr.Zero, null);

			var info = new NativeMethods.JOBOBJECT_BASIC_LIMIT_INFORMATION
			{
				LimitFlags = NativeMethods.JoBObjectLimit.KillOnJobClose,
			};
			var extInfo = new NativeMethods.JOBOBJECT_EXTENDED_LIMIT_INFORMATION
			{
				BasicLimitInformation = info
			};

			// Setup resource restrictions:

			int length = Marshal.SizeOf(typeof(NativeMethods.JOBOBJECT_EXTENDED_LIMIT_INFORMATION));
			var extendedInfoPtr = Marshal.AllocHGlobal(length);

			// SetInformationJobObject takes a pointer and a byte length, so the struct is copied
			// into unmanaged memory first.
			Marshal.StructureToPtr(extInfo, extendedInfoPtr, false);
			NativeUtils.ThrowLastWin32IfFalse(
			   NativeMethods.Kernel32.SetInformationJobObject(_jobHandle, NativeMethods.JobObjectInfoType.ExtendedLimitInformation,
				  extendedInfoPtr, (uint)length));
			Marshal.FreeHGlobal(extendedInfoPtr);
		}

		~JobObject()
		{
			this.Dispose(false);
		}

		public static JobObject CurrentProcessObject => currentProcessObject;

		public void AssignProcess(IntPtr processHandle)
		{
			if (!NativeMethods.Kernel32.AssignProcessToJobObject(_jobHandle, processHandle))
			{
				// The error code is saved before GetExitCodeProcess runs, because that call would
				// overwrite the last error.
				int ret = Marshal.GetLastWin32Error();

				NativeUtils.ThrowLastWin32IfFalse(NativeMethods.Kernel32.GetExitCodeProcess(processHandle, out var code));

				// A failed assignment is ignored when the process has already exited; only a
				// process that is still running raises the saved error.
				if (code == ExitCode.StillActive)
				{
					// process is still running
					throw ExceptionEx.FromHResult(new System.ComponentModel.Win32Exception(ret));
				}
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// Exchange returns the previous value, so only the first caller, whether Dispose or
			// the finalizer, sees 0 and closes the handle.
			if (System.Threading.Interlocked.Exchange(ref _jobChangeAlreadyDone, 1) == 0)
			{
				NativeMethods.Kernel32.CloseHandle(_jobHandle);
			}
		}
	}
}
