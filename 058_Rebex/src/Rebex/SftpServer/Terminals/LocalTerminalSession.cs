/*
 * Runs a command attached to a Windows pseudo console and exposes the console's two data
 * directions as pipe streams. Start wires two anonymous pipes between the session and the console,
 * launches the child process with the console handle, and has the console torn down when the
 * process exits. Resize forwards to the console, and Dispose kills a still-running process before
 * releasing it and the console.
 */
using System;
using System.Threading;
using System.Diagnostics;
using System.IO.Pipes;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Microsoft.Win32.SafeHandles;

namespace Rebex.SftpServer.Terminals;

/// <summary>
/// A pseudoterminal connected to a locally executed Windows child process.
/// </summary>
public sealed class LocalTerminalSession : ITerminalSession, IResizableTerminal, IDisposable
{
	private readonly PseudoConsole _pseudoConsole;

	private int _disposed;

	private readonly ChildProcess _process;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private readonly global::System.IO.Pipes.PipeStream _input;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private readonly global::System.IO.Pipes.PipeStream _output;

    public ProcessExitStatus? ExitStatus => _process.ExitStatus;

    public System.IObservable<ProcessExitStatus> Exited => _process.Exited;

    public global::System.IO.Pipes.PipeStream Input => _input;

    public global::System.IO.Pipes.PipeStream Output => _output;

	private LocalTerminalSession(PseudoConsole conpty, ChildProcess process, global::System.IO.Pipes.PipeStream pipeIn, global::System.IO.Pipes.PipeStream pipeOut)
	{
		_pseudoConsole = conpty;
		_process = process;
		_input = pipeIn;
		_output = pipeOut;
	}

	/// <summary>
	/// Create a new Shell object by spawning the specified shell.
	/// </summary>
	public static LocalTerminalSession Start(TerminalParameters parameters)
	{
        if (parameters == null) throw new ArgumentNullException("parameters");
		if (parameters.Command == null)
		{
			throw new ArgumentNullException("Command");
		}
		if (parameters.TerminalName == null)
		{
			throw new ArgumentNullException("TerminalName");
		}
		// Start sets no user token on the process parameters and refuses any impersonation token
		// passed in.
		if (parameters.ImpersonationToken != null)
		{
			// Not supported: https://github.com/dotnet/runtime/issues/89861
			throw new System.NotSupportedException("Impersonation is not supported for local ConPTY process.");
		}

		PipeFactory.CreatePipe(out var input, out var output, 524288);
		PipeFactory.CreatePipe(out var input2, out var output2, 524288);
		// Writes to Input go into the second pipe, whose other end input2 is given to the console;
		// the console is also given the first pipe's output end, which is read back through
		// Output.
		System.IO.Pipes.PipeStream pipeIn = new System.IO.Pipes.AnonymousPipeClientStream(PipeDirection.Out, output2);
		System.IO.Pipes.PipeStream pipeOut = new System.IO.Pipes.AnonymousPipeClientStream(System.IO.Pipes.PipeDirection.In, input);
		PseudoConsole conpty = new PseudoConsole(parameters.Columns, parameters.Rows, input2, output);
		ProcessStartParameters psi = new ProcessStartParameters(parameters.Command)
		{
			WorkingDirectory = parameters.WorkingDirectory,
			PseudoConsoleHandle = conpty.Handle,
			Environment = parameters.Environment
		};
		ChildProcess process = ChildProcess.Start(psi, releaseWhenCancelled: true);
		// Disposes the console as soon as the process exits, even if nobody awaits
		// WaitForExitAsync; WaitForExitAsync and Dispose also dispose it.
		process.Exited.Subscribe(delegate
		{
			conpty.Dispose();
		});
        return new LocalTerminalSession(conpty, process, pipeIn, pipeOut);
	}

	/// <summary>
	/// Returns a Task that completes when the shell process does.
	/// </summary>
	public async System.Threading.Tasks.Task<ProcessExitStatus> WaitForExitAsync()
	{
		ProcessExitStatus status = await _process.WaitForExitAsync().ConfigureAwait(false);
		_pseudoConsole.Dispose();
		return status;
	}

	public void Resize(short columns, short rows)
	{
		_pseudoConsole.Resize(columns, rows);
	}

	public void Dispose()
	{
		// Interlocked.Exchange lets only the first call, even among concurrent ones, kill and
		// release anything.
		if (Interlocked.Exchange(ref _disposed, 1) == 0)
		{
			// Kill is skipped once an exit status exists, since the process has then already
			// ended.
			if (!_process.ExitStatus.HasValue)
			{
				_process.Kill();
			}
			_process.Dispose();
			_pseudoConsole.Dispose();
		}
	}
}
