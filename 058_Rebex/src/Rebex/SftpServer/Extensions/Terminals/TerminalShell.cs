/*
 * Runs a shell process behind a pseudo-console for one session. Callers must invoke SetEnvironment
 * before Start, because Start and the exit callback dereference the shared memory it stores.
 * SetSize should also precede Start, since the terminal type and stored size recorded there decide
 * which console variant is created. Start creates the input and output pipes and launches the
 * command. Write and Close feed the input pipe, and the shared memory receives the exit code when
 * the process ends.
 */
using System;
using System.IO.Pipes;
using System.Threading;
using Microsoft.Win32.SafeHandles;
namespace Rebex.SftpServer.Extensions.Terminals;
public class TerminalShell : Shell
{
	private readonly ImpersonationData impersonationData;
	private readonly string? ShellPath;
	private readonly string Directory;
	private ConPtySharedMemory? consoleSettings;
	private TerminalProcess? process;
	private TerminalProcessControl? terminal;
	private short width;
	private short height;
	private string? command;
	private string? termType;
	/// <summary>
	/// Holds 0 until Dispose first runs and 1 afterwards.
	/// </summary>
	private int disposed;
	private PipeStream? input;
	public TerminalShell(ImpersonationData impersonationData, string? shellPath, string homeDirectory)
	{
		ShellPath = shellPath ?? throw new ArgumentNullException(nameof(shellPath));
		Directory = homeDirectory ?? throw new ArgumentNullException(nameof(homeDirectory));
		this.impersonationData = impersonationData ?? throw new ArgumentNullException(nameof(impersonationData));
	}
	string Shell.ForceTerminalResizing => "foo\r\nbar\r\nbaz\r\n";
	int Shell.DefaultSleepInterval => 10_000;
	void Shell.SetSize(string? terminalType, int width, int height)
	{
		termType = terminalType;
		// Non-positive sizes leave the previously stored value in place, so a 0×0 request keeps
		// the old dimensions.
		if (width > 0) this.width = (short)width;
		if (height > 0) this.height = (short)height;
		// A resize is forwarded only to a terminal that supports it and only after both stored
		// dimensions are positive.
		if (terminal is ResizableConPty c && this.width > 0 && this.height > 0)
			c.Resize((short)width, (short)height);
	}
	void Shell.SetEnvironment(ConPtySharedMemory session, string? command)
	{
		consoleSettings = session ?? throw new ArgumentNullException(nameof(session));
		this.command = command;
	}
	void Shell.Start()
	{
		OS.CreatePipe(out SafePipeHandle outputRead, out SafePipeHandle outputWrite, 0);
		OS.CreatePipe(out SafePipeHandle inputRead, out SafePipeHandle inputWrite, 0);
		input = new AnonymousPipeClientStream(PipeDirection.Out, inputWrite);
		process = TerminalProcess.Create(outputRead, consoleSettings!, true);
		// Without a terminal type, output is streamed raw. Otherwise a processing console is
		// created with the stored size, which is still 0×0 if SetSize never received positive
		// values.
		terminal = termType == null
			? new StreamingConPty(inputRead, outputWrite, outputWrite)
			: new ProcessingConPty(inputRead, outputWrite, width, height);
		// A command supplied through SetEnvironment takes precedence over the configured shell
		// path.
		var command = this.command ?? ShellPath;
		terminal.Launch(command!, Directory, OnExit, impersonationData);
	}
	void Shell.Write(byte[] buffer, int offset, int count) => input!.Write(buffer, offset, count);
	void Shell.Close() => input!.Close();
	void Shell.Dispose()
	{
		// Exchange() returns the old value. If the old value is '0' we know we're the first thread to invoke 'Dispose'
		var first = Interlocked.Exchange(ref disposed, 1) == 0;
		if (first)
		{
			// Waits at most one second for the process to exit before disposing the terminal, so
			// Dispose does not block indefinitely.
			terminal?.WaitForExitAsync().Wait(1000);
			terminal?.Dispose();
		}
	}
	private void OnExit(int code)
		=> consoleSettings!.CloseShell(code);
}
