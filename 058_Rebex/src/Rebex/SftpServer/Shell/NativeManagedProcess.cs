using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Microsoft.Win32.SafeHandles;
using Rebex.Common;
using Rebex.SftpServer.Native;
using Rebex.SftpServer.Terminal;
using Serilog;

namespace Rebex.SftpServer.Shell
{
	/// <summary>
	/// Wraps a native process handle, tracks the exit of the process and optionally kills it when disposed.
	/// The preferred way of creating a <see cref="NativeManagedProcess"/> is using <see cref="Start"/>.
	/// </summary>
	public sealed class NativeManagedProcess : System.IDisposable
	{
		/// <summary>
		/// This process will only change its exit state once. Atomic non-zero value means that someone already did it.
		/// </summary>
		private int _exitAlreadySet;

		/// <summary>
		/// The process handle will only be closed once. Atomic non-zero value means that someone already did it.
		/// </summary>
		private int _handleCloseAlreadyDone;

		/// <summary>
		/// This process will only dispose itself once. Atomic non-zero value means that someone already did it.
		/// </summary>
		private int _disposeAlreadyDone;

		/// <summary>
		/// Duplicated handle of the process.
		/// </summary>
		private IntPtr _processHandleCopy;

		/// <summary>
		/// Current process identifier. It holds value after the process exited.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly int _processId;

		private System.Threading.RegisteredWaitHandle? _processWaitHandleRegistration;

		private System.Threading.WaitHandle _processWaitHandle;

		private readonly System.Threading.Tasks.TaskCompletionSource<ExitCode> _exitCodePromise = new System.Threading.Tasks.TaskCompletionSource<ExitCode>();

		private readonly object _getHandleSync = new object();

		private readonly System.Reactive.Subjects.ReplaySubject<ExitCode> _exitCodeObservable = new System.Reactive.Subjects.ReplaySubject<ExitCode>();

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private ProcessKillStrategy _killStrategy = ProcessKillStrategy.Default;

		/// <summary>
		/// Initializes a new instance of the <see cref="NativeManagedProcess"/> class.
		/// </summary>
		/// <param name="processHandle">Process handle.</param>
		/// <param name="processId">Process identifier.</param>
		/// <param name="closeOriginalHandle">If set to <c>true</c>, the original handle is closed after it has been duplicated.</param>
		/// <param name="jobObject">Optional job object the process is assigned to.</param>
		public NativeManagedProcess(IntPtr processHandle, int processId, bool closeOriginalHandle, JobObject? jobObject = null)
		{
			_processHandleCopy = NativeMethods.Kernel32.DuplicateHandle(processHandle, inheritHandle: false);

			if (closeOriginalHandle)
			{
				NativeMethods.Kernel32.CloseHandle(processHandle);
			}

			jobObject?.AssignProcess(_processHandleCopy);

			_processId = processId;
			_processWaitHandle = new SafeProcessWaitHandle(_processHandleCopy);

			// The wait is one-shot with no timeout, so ProcessOnExited runs once when the process
			// signals.
			_processWaitHandleRegistration = System.Threading.ThreadPool.RegisterWaitForSingleObject(
				_processWaitHandle,
				(state, hasTimedOut) => ProcessOnExited(state, hasTimedOut),
				null,
				-1,
				true);

			NativeUtils.ThrowLastWin32IfFalse(NativeMethods.Kernel32.GetExitCodeProcess(_processHandleCopy, out var code));

			// A process that exited before registration may never have its wait callback observed
			// in time, so exit handling is triggered directly. The _exitAlreadySet flag then keeps
			// the result from being set twice.
			if (code != ExitCode.StillActive)
			{
				// The process exited before the wait was registered so we have to manually trigger the event
				ProcessOnExited(null, false);
			}
		}

		public NativeManagedProcess(NativeMethods.PROCESS_INFORMATION processInformation, bool closeOriginalHandle, JobObject? jobObject = null) : this(processInformation.hProcess, processInformation.dwProcessId, closeOriginalHandle, jobObject)
		{
			if (closeOriginalHandle) NativeMethods.Kernel32.CloseHandle(processInformation.hThread);
		}

		public IObservable<ExitCode> ExitObservable => _exitCodeObservable;

		/// <summary>
		/// The process information handles are always closed after they are duplicated.
		/// closeOriginalHandle only decides whether the caller's pipe ends are closed, and they are
		/// closed even when the start fails.
		/// </summary>
		public static NativeManagedProcess Start(ProcessStartInfo startInfo, bool closeOriginalHandle, JobObject? jobObject = null)
		{
			try
			{
				var processInformation = ProcessFactory.StartProcess(startInfo);
				return new NativeManagedProcess(processInformation, true, jobObject);
			}
			catch (Win32Exception e)
			{
				ExceptionEx.LogError(e, "Unable to start process '{Path:l}': {Message:l}", startInfo.CommandLine, e.Message);
				throw;
			}
			finally
			{
				if (closeOriginalHandle)
				{
					startInfo.StandardInput?.Close();
					startInfo.StandardOutput?.Close();
					startInfo.StandardError?.Close();
				}
			}
		}

		~NativeManagedProcess()
		{
			this.Dispose(false);
		}

		/// <summary>
		/// Gets the exit code. Does not block the current thread.
		/// </summary>
		/// <value>Exit code or <c>null</c> if the process is still running.</value>
		public ExitCode? ProcessExitCode { get; private set; }

		public int Id => _processId;

		/// <summary>
		/// Gets or sets strategy how to handle the application close event. Default action is to kill the process.
		/// </summary>
		/// <value>The kill strategy.</value>
		public ProcessKillStrategy KillStrategy
		{
			get => _killStrategy;
			set => _killStrategy = value;
		}

		public IntPtr GetHandle()
		{
			EnsureNotDisposed();
			return _processHandleCopy;
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void KillAndWait()
		{
			EnsureNotDisposed();
			Kill();
			_processWaitHandle.WaitOne();
		}

		/// <summary>
		/// Does nothing once the exit has been recorded. Termination uses ExitCode.Other as the
		/// exit code.
		/// </summary>
		public void Kill()
		{
			if (_exitAlreadySet == 0)
				NativeMethods.Kernel32.TerminateProcess(_processHandleCopy, ExitCode.Other);
		}

		/// <summary>
		/// Blocks until the exit is recorded. If dispose happens first, the exit is recorded as
		/// ExitCode.Other.
		/// </summary>
		public ExitCode WaitForExit()
		{
			EnsureNotDisposed();
			return _exitCodePromise.Task.Result;
		}

		public System.Threading.Tasks.Task<ExitCode> WaitForExitAsync()
		{
			EnsureNotDisposed();
			return _exitCodePromise.Task;
		}

		private void EnsureNotDisposed()
		{
			if (_disposeAlreadyDone == 1)
				throw new System.ObjectDisposedException("NativeProcess");
		}

		/// <summary>
		/// With the default strategy, dispose kills the process and waits for it to exit before
		/// unregistering. The finalizer path only closes the handle, killing the process first if
		/// it is still active.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (System.Threading.Interlocked.Exchange(ref _disposeAlreadyDone, 1) == 0)
				{
					if (_killStrategy == ProcessKillStrategy.Default)
					{
						Kill();
						_processWaitHandle.WaitOne();
					}

					UnregisterWaitHandle();
					CloseProcessHandle();

					if (System.Threading.Interlocked.Exchange(ref _exitAlreadySet, 1) == 0)
					{
						ProcessExitCode = ExitCode.Other;
						_exitCodePromise.TrySetResult(ExitCode.Other);
						Util.SafeInvoke(() => _exitCodeObservable.OnNext(ExitCode.Other), "Uncaught exception in ExitObservable Next callback");
						Util.SafeInvoke(() => _exitCodeObservable.OnCompleted(), "Uncaught exception in ExitObservable Complete callback");
					}
				}
			}
			else
			{
				CloseProcessHandle();
			}

			void CloseProcessHandle()
			{
				if (System.Threading.Interlocked.Exchange(ref _handleCloseAlreadyDone, 1) == 0)
				{
					if (_killStrategy == ProcessKillStrategy.Default)
					{
						NativeMethods.Kernel32.GetExitCodeProcess(_processHandleCopy, out var code);
						if (code == ExitCode.StillActive) Kill();
					}

					// Taking the lock keeps the exit callback from reading the handle while it is
					// being closed. The finalizer skips the lock because it must not block.
					if (disposing) System.Threading.Monitor.Enter(_getHandleSync);

					NativeMethods.Kernel32.CloseHandle(_processHandleCopy);
					_processHandleCopy = IntPtr.Zero;

					if (disposing) System.Threading.Monitor.Exit(_getHandleSync);
				}
			}
		}

		private void ProcessOnExited(object? state, bool hasTimedOut)
		{
			try
			{
				OnProcessOnExitedSafely(state, hasTimedOut);
			}
			catch (Exception ex) when (ex.Message.Contains("Error while sending packet data."))
			{
				Log.Debug("Ssh error occured while notifying client after process exited: {Error}", ex.Message);
			}
			catch (Exception ex)
			{
				Log.Error(ex, "Error after process exited");
			}
		}

		/// <summary>
		/// After the handle is closed, no exit code is published here; dispose publishes ExitCode.Other
		/// instead. The promise and the observable complete only once, through _exitAlreadySet.
		/// </summary>
		private void OnProcessOnExitedSafely(object? state, bool hasTimedOut)
		{
			if (_handleCloseAlreadyDone != 0) return;

			ExitCode exitCode;

			lock (_getHandleSync)
			{
				if (_processHandleCopy == IntPtr.Zero)
					exitCode = ExitCode.Other;
				else
				{
					if (!NativeMethods.Kernel32.GetExitCodeProcess(_processHandleCopy, out exitCode))
					{
						throw ExceptionEx.FromHResult(new Win32Exception());
					}
				}
			}

			if (System.Threading.Interlocked.Exchange(ref _exitAlreadySet, 1) == 0)
			{
				ProcessExitCode = exitCode;
				_exitCodePromise.SetResult(exitCode);

				// Subscriber exceptions are contained here, so they cannot escape onto the thread
				// pool wait thread.
				Util.SafeInvoke(() => _exitCodeObservable.OnNext(exitCode), "Uncaught exception in ExitObservable Next callback");
				Util.SafeInvoke(() => _exitCodeObservable.OnCompleted(), "Uncaught exception in ExitObservable Complete callback");
			}
		}

		/// <summary>
		/// Thread safe waithandle unregister
		/// </summary>
		private void UnregisterWaitHandle()
		{
			var localCopy = System.Threading.Interlocked.Exchange(ref _processWaitHandleRegistration, null);

			if (localCopy != null)
			{
				localCopy.Unregister(_processWaitHandle);
				DisposableUtil.DisposeAndClear(ref _processWaitHandle);
			}
		}
	}
}
