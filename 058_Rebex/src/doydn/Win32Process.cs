using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using ebjxs;
using Microsoft.Win32.SafeHandles;
using static ebjxs.qvfzx;

namespace doydn
{
	/// <summary>
	/// Represents data to create a Win32 process.
	/// </summary>
	public sealed class Win32ProcessStartInfo
	{
		#region Properties

		/// <summary>
		/// Gets or sets the 'current working directory' for the new process.
		/// </summary>
		public string? WorkingDirectory { get; set; }
		/// <summary>
		/// Gets or sets the application or document to run.
		/// </summary>
		public string ShellExec { get; set; }
		/// <summary>
		/// Gets or sets the command line for the new process.
		/// </summary>
		public string? CommandLine { get; set; }
		/// <summary>
		/// Gets or sets an alternate source for the child process' <c>STD_INPUT_HANDLE</c>.
		/// </summary>
		public Stream? StdIn { get; set; }
		/// <summary>
		/// Gets or sets an alternate destination for the child process' <c>STD_OUTPUT_HANDLE</c>.
		/// </summary>
		public Stream? StdOut { get; set; }
		/// <summary>
		/// Gets or sets an alternate destination for the child process' <c>STD_ERROR_HANDLE</c>.
		/// </summary>
		public Stream? StdErr { get; set; }
		/// <summary>
		/// Gets or sets a user's token, identifying the user the process will run as.
		/// </summary>
		public SafeAccessTokenHandle? UserToken { get; set; }
		/// <summary>
		/// Gets or sets the security identifier associated with the process.
		/// </summary>
		public zjqlb? UserSid { get; set; }
		/// <summary>
		/// Gets or sets the process's console.
		/// </summary>
		public ehuwg? Console { get; set; }
		/// <summary>
		/// Gets or sets the user profile to load.
		/// </summary>
		public string? UserProfileFile { get; set; }
		/// <summary>
		/// Callback called with the exit code after the process has terminated.
		/// </summary>
		public Action<int>? Exited { get; set; }
		#endregion
		#region .ctor

		/// <summary>
		/// Initializes empty <see cref="Win32ProcessStartInfo"/>.
		/// </summary>
		public Win32ProcessStartInfo()
		{
		}


		/// <summary>
		/// Initializes a new <see cref="Win32ProcessStartInfo"/> with specified
		/// <see cref="ShellExec"/>.
		/// </summary>
		/// <param name="shellExec"> <see cref="ShellExec"/>. </param>
		/// <exception cref="ArgumentNullException"><paramref name="shellExec"/> is <see langword="null" />.</exception>
		public Win32ProcessStartInfo(string shellExec)
		{
			// A null argument fails here; the parameterless constructor leaves ShellExec unset.
			ShellExec = shellExec ?? throw new ArgumentNullException(nameof(shellExec));
		}
		#endregion

		/// <summary>
		/// Creates a shallow copy of this data object.
		/// </summary>
		public Win32ProcessStartInfo Copy() => (Win32ProcessStartInfo)MemberwiseClone();
	}

	/// <summary>
	/// Enables creation and running of Win32 processes in a way compatible
	/// with .NET.
	/// </summary>
	public sealed class Win32Process : IDisposable, IAsyncDisposable
	{
		#region Fields

		private readonly Win32ProcessStartInfo _data;

		private ckvqx? _in;
		private hugfl? _out, _err;
		private hcjvc? _process;

		private readonly Action<int>? _onExited;
		private int _disposeState;
		private int _runState;
		#endregion
		#region Properties

		/// <summary>
		/// Gets a value indicating whether the process has terminated.
		/// </summary>
		public bool HasTerminated { get; private set; }
		/// <summary>
		/// Gets the process ID.
		/// </summary>
		public int ProcessId { get; private set; }
		/// <summary>
		/// Gets the underlying process.
		/// </summary>
		public hcjvc? Process => _process;

		#endregion
		#region .ctor

		/// <summary>
		/// Initializes a new instance of <see cref="Win32Process"/> type.
		/// </summary>
		/// <param name="psi">The parameters of the process to start.</param>
		/// <exception cref="ArgumentNullException"><paramref name="psi"/> is <see langword="null" />.</exception> 
		public Win32Process(Win32ProcessStartInfo psi)
		{
			_data = psi ?? throw new ArgumentNullException(nameof(psi));
			// Captured once, so changing Exited on the start info after construction has no effect
			// on this instance.
			_onExited = psi.Exited;
		}
		#endregion
		#region Methods

		/// <summary>
		/// Creates and starts a new process.
		/// </summary>
		/// <param name="psi">The parameters of the process to start.</param>
		/// <exception cref="ArgumentNullException"><paramref name="psi"/> is <see langword="null" />.</exception> 
		public static Win32Process Start(Win32ProcessStartInfo psi)
		{
			if (psi == null)
				throw new ArgumentNullException(nameof(psi));

			var proc = new Win32Process(psi);
			try
			{
				// If starting fails, the half-built instance is disposed before the exception is
				// rethrown, so no pipes or handles are left behind.
				proc.Start();
			}
			catch
			{
				proc.Dispose();
				throw;
			}
			return proc;
		}

		public static void Setup(ckvqx? input, hugfl? output, hugfl? error, out caktw dwCreationFlags)
		{
			dwCreationFlags = default;
			// A null stream leaves its handle slot as IntPtr.Zero rather than a pipe handle.
			IntPtr stdinPipe = input != null ?
				input.tgmbc.SafePipeHandle.DangerousGetHandle() :
				IntPtr.Zero;

			dwCreationFlags.sarnz.ngtum = stdinPipe;
			dwCreationFlags.sarnz.uxwks = output != null ? output.cfqao.SafePipeHandle.DangerousGetHandle() : IntPtr.Zero;
			dwCreationFlags.sarnz.rjeam = error != null ? error.cfqao.SafePipeHandle.DangerousGetHandle() : IntPtr.Zero;
			// The size field holds the byte size of the whole caktw structure.
			dwCreationFlags.sarnz.fwajx = Marshal.SizeOf<caktw>();
			// Combined with |= so any flag already in that field is kept.
			dwCreationFlags.sarnz.iwwbx |= rkhsx.bcnua;
		}
		#endregion
		#region IDisposable

		/// <summary>
		/// Releases all resources used by this <see cref="Win32Process"/> instance.
		/// </summary>
		public void Dispose() => DisposeAsync().GetAwaiter().GetResult();

		/// <summary>
		/// Releases all resources used by this <see cref="Win32Process"/> instance.
		/// </summary>
		public async ValueTask DisposeAsync()
		{
			// Only the first caller to swap the state from 0 to 1 releases resources; later and
			// concurrent calls return at once.
			if (Interlocked.Exchange(ref _disposeState, 1) == 0)
			{
				// The process is released before the stream wrappers are awaited.
				fccyr.rpmmu(ref _process);
				await fccyr.vhzgj(ref _in).ConfigureAwait(false);
				await fccyr.vhzgj(ref _out).ConfigureAwait(false);
				await fccyr.vhzgj(ref _err).ConfigureAwait(false);
			}
		}

		#endregion

		#region Start/Wait

		/// <summary>
		/// Waits for the process to exit.
		/// </summary>
		public void Wait()
		{
			_process?.xruyu();
		}

		/// <summary>
		/// Starts the process.
		/// </summary>
		public void Start()
		{
			// Disposal is checked before the run state, so a disposed instance reports
			// ObjectDisposedException even if it was never started.
			if (_disposeState != 0)
				throw new ObjectDisposedException(global::u.al(16991));
			// A second call fails here, so one instance starts at most one process.
			if (Interlocked.Exchange(ref _runState, 1) == 1)
				throw new InvalidOperationException(global::u.al(16975));

			InitializeData();
		}

		private void InitializeData()
		{
			_in = _data.StdIn != null ? new ckvqx(_data.StdIn) : null;
			_out = _data.StdOut != null ? new hugfl(_data.StdOut) : null;
			_err = _data.StdErr == null ? null : new hugfl(_data.StdErr);

			// Setup must run before the try block; the finally below reads the structure it fills.
			Setup(_in, _out, _err, out var dwCreationFlags);

			try
			{
				var startedProcess = kzsie.znpsa(ref dwCreationFlags, _data);
				ProcessId = startedProcess.clkga;

				// The process is placed in the shared job; OnExited is passed in to run when it
				// exits.
				_process = new hcjvc(startedProcess, true, OnExited, JobObject.Instance);
			}
			catch (Win32Exception ex)
			{
				// The message names the working directory when one is set, otherwise the program;
				// the original exception is rethrown unchanged.
				urwnf.jdezo(ex, "Sftp.Hook.ForFailed",
					new object[] { _data.WorkingDirectory ?? _data.ShellExec, ex.Message });
				throw;
			}
			finally
			{
				// Runs on success and failure alike; the attribute list must be deleted before its
				// memory is freed.
				if (dwCreationFlags.iwlms != default)
				{
					DeleteProcThreadAttributeList(dwCreationFlags.iwlms);
					Marshal.FreeHGlobal(dwCreationFlags.iwlms);
				}
			}
		}

		private void OnExited(uint exitCode)
		{
			HasTerminated = true;
			// The unsigned Win32 exit code is cast to int, so values above int.MaxValue come out
			// negative.
			_onExited?.Invoke((int)exitCode);
		}

		#endregion
	}
}
