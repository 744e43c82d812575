/*
 * Runs one SSH channel session as a virtual shell or exec command, exposing its input, output and
 * error streams and its working directory, environment and terminal through IShell. The
 * constructor sets up the input stream, environment and file system. OnInitializeCore binds the
 * channel host and picks a subsystem. OnStartCore then runs the processing loop in the background.
 * That loop waits for initialization, runs the subsystem to its exit code, stores that code and
 * stops the session. Stopping shuts down the subsystems, then the streams, and then closes the
 * channel with the stored exit code. Initialization must come before starting and before the
 * output or error streams are requested.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Servers;

namespace Rebex.FileServer.Ssh
{
	/// <summary>
	/// Represents shell that is only accessible from an SSH connection.
	/// </summary>
	internal class Shell : ServerSessionBase, IShell
	{
		/// <summary>
		/// Writer wrapper that passes log messages to the server log.
		/// </summary>
		private class ShellLogWriter : ILogWriter
		{
			private readonly ServerContext _context;
			private LogLevel _level;
			/// <summary>
			/// Builds a SessionLog with id 0 that routes every entry through a new writer bound to
			/// the given context.
			/// </summary>
			public static SessionLog Create(ServerContext context)
			{
				if (context == null) throw new ArgumentNullException("context");
				return new SessionLog(
					typeof (Shell),
					0,
					new ShellLogWriter(context));
			}
			private ShellLogWriter(ServerContext context)
			{
				_context = context;
				Level = LogLevel.Verbose;
			}
			public LogLevel Level
			{
				get { return _level; }
				set { _level = value; }
			}
			/// <summary>
			/// Type, thread id and category are dropped; the text is passed as a "{0}" argument
			/// rather than as the format itself, so braces in the text are not read as
			/// placeholders.
			/// </summary>
			void ILogWriter.Write(LogLevel level, Type type, int threadID, string category, string text)
			{
				_context.LogFormat(level, "{0}", text);
			}
			void ILogWriter.Write(
				LogLevel level,
				Type type,
				int threadID,
				string category,
				string text,
				byte[] buffer,
				int offset,
				int length)
			{
				// The buffer is never forwarded; only the text plus a fixed marker reaches the
				// server log.
				_context.LogFormat(level, "{0} [data not logged]", text);
			}
		}

		/// <summary>
		/// How long stopping waits for the processing task after aborting the subsystem before it
		/// cancels the loop's token.
		/// </summary>
		private const int StopTimeoutMilliseconds = 1000;
		private const string NotInitializedMessage = "IOutgoingChannel is not set. Call InitializeAsync first.";
		private const string StopRequestedMessage = "Invalid lifecycle. Shell stop requested.";
		private const string AlreadyInitializedMessage = "Invalid lifecycle. Shell already initialized.";

		/// <summary>
		/// Shared already-completed task with a null result, so _processingTask can be checked with
		/// IsCompleted before the loop has ever started.
		/// </summary>
		private static readonly Task<int?> NoExitCode = TaskEx.FromResult<int?>(null);

		private readonly object _syncRoot;
		private readonly string _userName;
		private readonly ServerContext _context;
		private readonly ShellType _shellType;
		private readonly SshChannelReadStream _inputStream;
		private SshChannelWriteStream _outputStream;
		private SshChannelWriteStream _errorStream;
		private TerminalHandler _terminal;
		/// <summary>Shell processing task.</summary>
		private Task<int?> _processingTask;
		private IChannelSubsystem _subsystem;
		/// <summary>
		/// Subsystem currently being run by IShell.Execute; null when nothing is executing, and
		/// aborted during stop.
		/// </summary>
		private IChannelSubsystem _executingSubsystem;
		/// <summary>
		/// Null means no terminal was reported; this decides IsInteractive and whether a
		/// TerminalHandler is created at initialization.
		/// </summary>
		private string _terminalType;
		private int _columns;
		private int _rows;
		private readonly FileSystemProvider _fileSystem;
		private string _workingDirectory; // current working directory
		private readonly SynchronizedDictionary<string, string> _environment;
		private readonly CancellationTokenSource _processingCancellation;
		private readonly CancellationTokenSource _executionCancellation;
		/// <summary>
		/// Written when the processing loop ends and sent to the client through host.CloseAsync; it
		/// stays null if the subsystem never produced a code.
		/// </summary>
		private int? _exitCode;
		private readonly WriteFlowControl _writeFlowControl;
		private SshChannelHost _host;

		/// <summary>
		/// Creates new shell and root directory.
		/// </summary>
		/// <param name="context">Server context.</param>
		/// <param name="shellType">Shell type.</param>
		/// <param name="userName">Name of the user for whom we're creating the shell.</param>
		/// <param name="processingChannelSubsystem">SSH channel subsystem</param>
		public Shell(
			ServerContext context,
			ShellType shellType,
			string userName,
			IChannelSubsystem processingChannelSubsystem = null)
			: this(context, shellType, userName, new SshChannelReadStream(131072, null, StreamMode.Input), processingChannelSubsystem)
		{
		}

		/// <summary>
		/// The input stream is created by the public constructor with a 131072 argument and is
		/// handed both to the base session and to this instance, which claims ownership of it.
		/// </summary>
		private Shell(
			ServerContext context,
			ShellType shellType,
			string userName,
			SshChannelReadStream inputStream = null,
			IChannelSubsystem processingChannelSubsystem = null)
			: base(inputStream, ShellLogWriter.Create(context))
		{
			_syncRoot = new Object();

			_inputStream = inputStream;
			_inputStream.SetOwner(this);

			_environment = new SynchronizedDictionary<string, string>();

			_context = context;
			_userName = userName;
			_shellType = shellType;
			// A context without a file system gets a DefaultFileSystemProvider.
			_fileSystem = context.GetFileSystem();

			if (_fileSystem == null)
			{
				_fileSystem = new DefaultFileSystemProvider();
			}

			// HOME keeps the configured home directory even when the working directory falls back
			// to root below.
			_workingDirectory = context.GetHomeDirectory();
			_environment["HOME"] = _workingDirectory;
			
			var homeDir = _fileSystem.GetItem(_workingDirectory);
			// A missing or non-directory home moves the working directory to "/". For example, a
			// home of "/users/a" that does not exist gives PWD "/" while HOME stays "/users/a".
			if (homeDir == null || homeDir.ItemType != ItemType.Directory)
			{
				if (_workingDirectory != "/")
				{
					_fileSystem.GetItem("/");
					_workingDirectory = "/";
				}
			}
			
			_environment["USER"] = _context.UserName;
			// Each of these values comes from a server option, with the literal shown as the
			// default when the option is not set.
			_environment["SHELL"] = _context.GetOption<string>(ShellOption.Shell, "bash");
			_environment["HOSTNAME"] = _context.GetOption<string>(ShellOption.HostName, "localhost");
			_environment["PWD"] = _workingDirectory;
			_environment["OSTYPE"] = _context.GetOption<string>(ShellOption.OsType, "Rebex Virtual Shell");
			_environment["OSVERSION"] = _context.GetOption<string>(ShellOption.OsVersion, "1.0");

			_processingCancellation = new CancellationTokenSource();
			_executionCancellation = new CancellationTokenSource();

			// Stop logic can inspect the processing task even if the session is stopped before
			// OnStartCore runs.
			_processingTask = NoExitCode;

			_writeFlowControl = new WriteFlowControl();
			_writeFlowControl.Initialize();

			_subsystem = processingChannelSubsystem;
		}

		/// <summary>
		/// Type of this session.
		/// </summary>
		public override string SessionType
		{
			get { return "shell"; }
		}

		/// <summary>
		/// Type of this session.
		/// </summary>
		public override Type SessionTypeInternal
		{
			get { return GetType(); }
		}

		#region SSH-related groups

		/// <summary>
		/// SSH channel host.
		/// </summary>
		public SshChannelHost Host
		{
			get { return _host; }
		}

		/// <summary>
		/// Opens the host only once initialization has assigned it; before that, opening does
		/// nothing.
		/// </summary>
		protected override async Task OnOpenCoreAsync()
		{
			var host = _host;
			if (host != null)
			{
				await host.OpenAsync().ConfigureAwait(false);
			}
		}

		/// <summary>
		/// The size is always stored, but it reaches the terminal only if one exists; otherwise it
		/// is applied when initialization creates the terminal.
		/// </summary>
		protected override void OnChangeTerminalSize(string terminalType, int columns, int rows)
		{
			_terminalType = terminalType;
			_columns = columns;
			_rows = rows;
			ApplyTerminalSize();
		}

		/// <summary>
		/// TERM, COLUMNS and ROWS are set only while a terminal exists, so they stay absent in
		/// non-interactive sessions.
		/// </summary>
		private void ApplyTerminalSize()
		{
			var terminal = _terminal;
			if (terminal != null)
			{
				terminal.SetSize(_terminalType, _columns, _rows);
				_environment["TERM"] = _terminalType;
				_environment["COLUMNS"] = _columns.ToString();
				_environment["ROWS"] = _rows.ToString();
			}
		}

		/// <summary>
		/// Performs core initialization of this session.
		/// </summary>
		/// <param name="host">SSH connection.</param>
		/// <param name="command">Command to run.</param>
		protected override Task OnInitializeCore(SshChannelHost host, string command)
		{
			// A second initialization throws, so the host is bound exactly once.
			if (_host != null)
				throw new InvalidOperationException(AlreadyInitializedMessage);
			_host = host;

			_environment["SSH_CLIENT"] = host.PeerName;

			// A subsystem passed to the constructor takes precedence. Otherwise a ShellSubsystem
			// is created: a null command gives an interactive shell, and any other value runs that
			// command.
			if (_subsystem == null)
			{
				// subsystem is not provided, start using default ones
				if (command == null)
				{
					_context.Log(LogLevel.Debug, "Starting 'shell' subsystem.");
				}
				else
				{
					_context.LogFormat(LogLevel.Debug, "Starting 'exec' subsystem for: {0}.", command);
				}
				_subsystem = new ShellSubsystem(this, _context, command);
			}

			// A terminal is created only if a terminal type was reported before initialization;
			// later size changes update it but never create one.
			if (_terminalType != null)
			{
				_terminal = new TerminalHandler(this);
				ApplyTerminalSize();
			}

			return TaskEx.CompletedTask;
		}

		/// <summary>
		/// Performs core start of this session.
		/// Starts the processing loop.
		/// </summary>
		protected override Task OnStartCore()
		{
			// Start requires a prior initialization and is refused once stop has been requested.
			if (_host == null)
				throw new InvalidOperationException(NotInitializedMessage);
			if (Lifecycle.StopRequested)
				throw new InvalidOperationException(StopRequestedMessage);

			// Runs the loop on the thread pool; stop later waits on this task.
			_processingTask = TaskEx.Run<int?>(new Func<Task<int?>>(StartProcessingLoop));

			return TaskEx.CompletedTask;
		}

		bool IShell.IsStopRequested
		{
			get { return Lifecycle.StopRequested; }
		}

		Stream IShell.GetInputStream()
		{
			if (Lifecycle.StopRequested)
				throw new InvalidOperationException(StopRequestedMessage);

			return _inputStream;
		}

		/// <summary>
		/// Standard output.
		/// </summary>
		Stream IShell.GetOutputStream()
		{
			// Double-checked locking: the unlocked test avoids the lock once the stream exists,
			// and the second test inside the lock keeps two racing callers from creating two
			// streams.
			if (_outputStream == null)
			{
				bool lockTaken = false;
				try
				{
					Monitor.Enter(_syncRoot, ref lockTaken);

					if (_host == null)
						throw new InvalidOperationException(NotInitializedMessage);
					if (Lifecycle.StopRequested)
						throw new InvalidOperationException(StopRequestedMessage);

					if (_outputStream == null)
					{
						// Shares the host and write flow control with the error stream; the two
						// differ only in the last argument, -1 here and 1 for the error stream.
						_outputStream = new SshChannelWriteStream(
							_host, 
							this, 
							_writeFlowControl, 
							StreamMode.Output, 
							-1);
					}
				}
				finally
				{
					if (lockTaken)
						Monitor.Exit(_syncRoot);
				}
			}

			return _outputStream;
		}

		/// <summary>
		/// Standard error.
		/// </summary>
		Stream IShell.GetErrorStream()
		{
			if (_errorStream == null)
			{
				bool lockTaken = false;
				try
				{
					Monitor.Enter(_syncRoot, ref lockTaken);

					if (_host == null)
						throw new InvalidOperationException(NotInitializedMessage);
					if (Lifecycle.StopRequested)
						throw new InvalidOperationException(StopRequestedMessage);

					if (_errorStream == null)
					{
						_errorStream = new SshChannelWriteStream(
							_host, 
							this, 
							_writeFlowControl, 
							StreamMode.Output, 
							1);
					}
				}
				finally
				{
					if (lockTaken)
						Monitor.Exit(_syncRoot);
				}
			}

			return _errorStream;
		}

		/// <summary>
		/// Shutdown order: the executing subsystem, then the main subsystem and processing task,
		/// then the streams, and last the channel.
		/// </summary>
		protected override async Task OnStopCoreAsync(StopReason reason)
		{
			var subsystem = _subsystem;
			var executingSubsystem = _executingSubsystem;

			if (executingSubsystem != null)
			{
				try
				{
					executingSubsystem.Stop();
				}
				catch (Exception ex)
				{
					_context.LogFormat(LogLevel.Error, "Shell.DoStopSshChannelSubsystemCore encountered an error: {0}", ex);
					_context.ReportError(_host, ex);
				}
			}

			// With SubsystemFinished the call comes from the processing loop itself. Stopping the
			// subsystem again is skipped, and so is awaiting _processingTask, which cannot finish
			// while it is waiting for this stop.
			if (reason != StopReason.SubsystemFinished && subsystem != null)
			{
				try
				{
					_subsystem.Stop();
				}
				catch (Exception ex)
				{
					_context.LogFormat(LogLevel.Error, "Shell.DoStopSshChannelSubsystemCore encountered an error: {0}", ex);
					_context.ReportError(_host, ex);
				}

				// Abort first, then wait up to StopTimeoutMilliseconds. On timeout or error, the
				// loop's token is cancelled and the task is awaited again without a limit.
				if (!_processingTask.IsCompleted)
				{
					try
					{
						_subsystem.Abort();
						await AsyncExtensions.WithTimeout<int?>(_processingTask, TimeSpan.FromMilliseconds(StopTimeoutMilliseconds)).ConfigureAwait(false);
					}
					catch (TimeoutException ex)
					{
						_context.ReportError(_host, ex);
					}
					catch (Exception ex)
					{
						_context.LogFormat(LogLevel.Error, "Shell.DoStopSshChannelSubsystemCore encountered an error: {0}", ex);
						_context.ReportError(_host, ex);
					}

					try
					{
						_processingCancellation.Cancel();
						await _processingTask.ConfigureAwait(false);
					}
					catch (Exception ex)
					{
						_context.LogFormat(LogLevel.Error, "Shell.DoStopSshChannelSubsystemCore encountered an error: {0}", ex);
						_context.ReportError(_host, ex);
					}
				}
			}

			// A second pass at the executing subsystem, this time aborting rather than stopping,
			// after the main subsystem has been dealt with.
			if (executingSubsystem != null)
			{
				try
				{
					executingSubsystem.Abort();
				}
				catch (Exception ex)
				{
					_context.LogFormat(LogLevel.Error, "Shell.DoStopSshChannelSubsystemCore encountered an error: {0}", ex);
				}
			}

			// Unblocks an IShell.Execute call that is still waiting on its subsystem's exit code.
			_executionCancellation.Cancel();

			SshChannelReadStream inputStream;
			SshChannelWriteStream outputStream;
			SshChannelWriteStream errorStream;
			// Snapshots the streams under the same lock the lazy getters use, so a stream created
			// concurrently is either fully seen or not seen at all.
			lock (_syncRoot)
			{
				inputStream = _inputStream;
				outputStream = _outputStream;
				errorStream = _errorStream;
			}

			if (inputStream != null)
			{
				try
				{
					await inputStream.StopIoAsync().ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					_context.LogFormat(LogLevel.Error, "DoStopSshChannelSubsystemCore encountered an error: {0}", ex);
				}
			}

			if (outputStream != null)
			{
				try
				{
					await outputStream.StopIoAsync().ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					_context.LogFormat(LogLevel.Error, "DoStopSshChannelSubsystemCore encountered an error: {0}", ex);
				}
			}

			if (errorStream != null)
			{
				try
				{
					await errorStream.StopIoAsync().ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					_context.LogFormat(LogLevel.Error, "DoStopSshChannelSubsystemCore encountered an error: {0}", ex);
				}
			}

			var host = _host;
			try
			{
				if (host != null)
				{
					// Sends the stored exit code; it is null if the loop has not finished or
					// produced no code.
					await host.CloseAsync(_exitCode).ConfigureAwait(false);
				}
			}
			catch (Exception ex)
			{
				var sshException = ex as SshException;
				// Errors caused by a channel that is already closed are not logged; all other
				// errors are.
				if (sshException == null || !sshException.IsChannelClosed)
				{
					_context.LogFormat(LogLevel.Error, "Error while closing SSH channel: {0}", ex);
				}
			}
		}

		/// <summary>
		/// Runs the base close first, then disposes the cancellation sources and closes whichever
		/// streams were created.
		/// </summary>
		protected override async Task OnCloseCoreAsync()
		{
			await base.OnCloseCoreAsync().ConfigureAwait(false);

			_processingCancellation.Dispose();
			_executionCancellation.Dispose();

			var inputStream = _inputStream;
			if (inputStream != null)
			{
				await ((IAsyncCloseable)inputStream).CloseAsync().ConfigureAwait(false);
			}

			var outputStream = _outputStream;
			if (outputStream != null)
			{
				await ((IAsyncCloseable)outputStream).CloseAsync().ConfigureAwait(false);
			}

			var errorStream = _errorStream;
			if (errorStream != null)
			{
				await ((IAsyncCloseable)errorStream).CloseAsync().ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Returns the subsystem's exit code, or null on cancellation or failure. In every case it
		/// ends by requesting a SubsystemFinished stop.
		/// </summary>
		private async Task<int?> RunProcessingLoopAsync(CancellationToken cancellationToken)
		{
			_context.Log(LogLevel.Debug, "Shell.RunProcessingLoopAsync started.");
			int? exitCode = null;

			try
			{
				try
				{
					// Waits for initialization to complete, so _subsystem is assigned before it is
					// used.
					await InitializationTask.ConfigureAwait(false);
					await AsyncExtensions.WithCancellation(_subsystem.StartAsync(cancellationToken), cancellationToken).ConfigureAwait(false);
					int result = await AsyncExtensions.WithCancellation<int>(_subsystem.ExitCode, cancellationToken).ConfigureAwait(false);
					exitCode = result;
				}
				catch (OperationCanceledException)
				{
					_context.Log(LogLevel.Debug, "Shell.RunProcessingLoopAsync canceled.");
				}
				catch (Exception ex)
				{
					_context.LogFormat(LogLevel.Error, "Shell.RunProcessingLoopAsync failed with error: {0}", ex);
					_context.ReportError(_host, ex);
				}
			}
			finally
			{
				// Assigned in finally, before StopAsync runs, so CloseAsync sends the code
				// whatever the outcome.
				_exitCode = exitCode;
			}

			try
			{
				await StopAsync(StopReason.SubsystemFinished).ConfigureAwait(false);
				_context.Log(LogLevel.Debug, "Shell.RunProcessingLoopAsync finished.");
			}
			catch (Exception ex)
			{
				_context.LogFormat(LogLevel.Debug, "Shell.RunProcessingLoopAsync failed when calling Stop: {0}", ex);
				_context.ReportError(_host, ex);
			}

			return exitCode;
		}

		#endregion SSH-related groups

		string IShell.UserName
		{
			get { return _userName; }
		}

		string IShell.LoginName
		{
			get { return _context.UserName; }
		}

		Encoding IShell.Encoding
		{
			get { return _context.GetEncoding(); }
		}

		/// <summary>
		/// Setting the working directory keeps PWD in sync; the value is not checked against the
		/// file system.
		/// </summary>
		string IShell.WorkingDirectory
		{
			get { return _workingDirectory; }
			set
			{
				_workingDirectory = value;
				_environment["PWD"] = value;
			}
		}

		FileSystemProvider IShell.FileSystem
		{
			get { return _fileSystem; }
		}

		IDictionary<string, string> IShell.Environment
		{
			get { return _environment; }
		}

		TerminalHandler IShell.Terminal
		{
			get { return _terminal; }
		}

		bool IShell.IsInteractive
		{
			get { return _terminalType != null; }
		}

		/// <summary>
		/// The Scp shell type accepts any command; every other type accepts only "exit".
		/// </summary>
		bool IShell.IsAllowedCommand(string command)
		{
			if (_shellType == ShellType.Scp)
				return true;

			if (command == "exit")
				return true;

			return false;
		}

		/// <summary>
		/// Blocks the caller until the subsystem exits. While it runs, the subsystem is published
		/// in _executingSubsystem so stop can reach it.
		/// </summary>
		int IShell.Execute(IChannelSubsystem subsystem)
		{
			try
			{
				var cancellation = _executionCancellation;
				_executingSubsystem = subsystem;
				subsystem.Start();
				// If stop cancels the execution token, the wait throws; the error is logged and
				// rethrown to the caller.
				AwaitHelper.Wait(AsyncExtensions.WithCancellation<int>(subsystem.ExitCode, cancellation.Token));

				// Reads the exit code only after the wait above has confirmed the task finished.
				return AwaitHelper.GetResult<int>(subsystem.ExitCode);
			}
			catch (Exception e)
			{
				_context.LogFormat(
					LogLevel.Error,
					"Shell.Execute encountered an error: {0}",
					e);
				throw;
			}
			finally
			{
				// Cleared on success and on failure, so stop never aborts a subsystem that has
				// already returned.
				_executingSubsystem = null;
			}
		}

		void IShell.ReportError(Exception x)
		{
			_context.ReportError(_host, x);
		}

		void IShell.Log(LogLevel level, string message)
		{
			_context.Log(level, message);
		}

		/// <summary>
		/// Passes the processing token into the loop; cancelling _processingCancellation during
		/// stop ends the loop's waits.
		/// </summary>
		private Task<int?> StartProcessingLoop()
		{
			return RunProcessingLoopAsync(_processingCancellation.Token);
		}
	}
}
