using System;
using System.IO.Pipes;
using System.Net.Security;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using Microsoft.Win32.SafeHandles;
using Rebex.Networking;
using Rebex.Networking.Ssh;
using Rebex.Security.Cryptography;
using Serilog;
using Timer = System.Timers.Timer;
#pragma warning disable CS0618

namespace Rebex.SftpServer.Network
{
	public sealed class ExtendedSocket : ISshSocket, IResizableTerminal, IDisposable
	{
		#region Properties

		/// <summary>
		/// Gets the exit code of the process, if it has already exited.
		/// </summary>
		public ProcessExitCode? ExitCode => _process.ExitCode;

		/// <summary>
		/// Provides standard input stream.
		/// </summary>
		public PipeStream StandardInput => _stdin;

		/// <summary>
		/// Provides standard output stream.
		/// </summary>
		public PipeStream StandardOutput => _stdout;


		#endregion

		private ExtendedSocket(ConsoleProvider console, ConsoleProcess process,
			PipeStream stdin, PipeStream stdout)
		{
			_console = console;
			_process = process;
			_stdin = stdin;
			_stdout = stdout;
		}
		/// <summary>
		/// Creates a new instance of <see cref="ExtendedSocket"/>.
		/// Launches a new process according to <paramref name="options"/> and creates anonymous pipes.
		/// </summary>
		/// <param name="options"></param>
		/// <returns></returns>
		public static ExtendedSocket Create(SocketOptions options)
		{
			if (options == null)
			{
				throw new ArgumentNullException(nameof(options));
			}

			if (options.FileName == null)
			{
				throw new ArgumentNullException(nameof(options.FileName));
			}

			if (options.Arguments == null)
			{
				throw new ArgumentNullException(nameof(options.Arguments));
			}

			if (options.Environment != null)
			{
				throw new NotSupportedException("Environment is not supported.");
			}

			// creates two anonymous pipes, one for standard output, and one for standard input
			NativePipes.CreatePipe(out var outputRead, out var outputWrite, 524288);
			NativePipes.CreatePipe(out var inputRead, out var inputWrite, 524288);

			var clientInput = new AnonymousPipeClientStream(PipeDirection.Out, inputWrite);
			var clientOutput = new AnonymousPipeClientStream(PipeDirection.In, outputRead);

			// The console takes the child's ends: it reads the input pipe and writes the output
			// pipe, while the socket keeps the opposite ends.
			var console = new ConsoleProvider(options.Width, options.Height, inputRead, outputWrite);
			var socketOptions = new ProcessOptions(options.FileName)
			{
				CommandLine = options.CommandLine,
				ConsoleHandle = console.Handle,
				Exited = exitCode =>
				{
					// The console may be disposed here, in WhenClosed and in Dispose, so its
					// Dispose must tolerate repeated calls.
					console.Dispose();
					options.Exited?.Invoke(exitCode);
				},
				WorkingDirectory = options.WorkingDirectory
			};
			var proc = ConsoleProcess.Run(socketOptions, true, null);
			return new ExtendedSocket(console, proc, clientInput, clientOutput);
		}

		public async Task<ProcessExitCode> WhenClosed()
		{
			var result = await _process.WaitForExitAsync().ConfigureAwait(false);
			// dispose of console when process died
			_console.Dispose();
			return result;
		}

		public void SetConsoleSize(short width, short height) => _console.SetSize(width, height);

		#region IDisposable Members

		public void Dispose()
		{
			// Interlocked exchange makes only the first of concurrent Dispose calls do the
			// cleanup.
			var wasDisposed = Interlocked.Exchange(ref _disposed, 1) != 0;
			if (wasDisposed)
			{
				return;
			}

			// A null exit code means the process is still running, so it is terminated before
			// disposal.
			var process = _process.ExitCode;
			if (process == null)
			{
				_process.Terminate();
			}
			_process.Dispose();
			// The pipe streams are disposed here as well.
			_stdin.Dispose();
			_stdout.Dispose();
			_console.Dispose();
		}
		#endregion

		private int _disposed;
		private readonly ConsoleProvider _console;
		private readonly ConsoleProcess _process;
		private readonly PipeStream _stdin;
		private readonly PipeStream _stdout;
	}
}
