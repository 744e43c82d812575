/*
 * Hosts an SSH "shell" or "exec" request as a channel subsystem and exposes the channel's input
 * and output streams, working directory, environment and virtual file system to shell code through
 * IShellPlugin. The constructor seeds the environment and working directory. InitializeStreamsCore
 * stores the connection and creates the command channel unless one was passed in.
 * DoRunSubsystemLoop then starts RunProcessingLoopAsync in the background; it awaits that
 * channel's execute task, records the exit code and requests a stop. DoStopSubsytem interrupts
 * running commands, waits a bounded time for processing, cancels both token sources, stops the
 * streams and closes the connection with the exit code.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.Concurrent;

using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Servers;

namespace Rebex.Net.Servers
{
	/// <summary>
	/// Represents a shell that is part of an SSH session.
	/// </summary>
	internal class Shell : SshChannelSubsystemBase, IShellPlugin
	{
		/// <summary>
		/// Bounds how long DoStopSubsytem waits for the processing task after cancelling the
		/// command channel, before it also cancels the processing token.
		/// </summary>
		const int ProcessingTimeoutInMs = 1000; // 1 second.
		const string OutgoingChannelNotSetMessage = "IOutgoingChannel is not set. Call InitializeAsync first.";
		const string ShellAlreadyStoppedMessage = "Invalid lifecycle. Shell stop requested.";
		const string ShellAlreadyInitializedMessage = "Invalid lifecycle. Shell already initialized.";

		/// <summary>
		/// An already completed task with a null result. processDataTask starts as this, so if the
		/// loop never ran, DoStopSubsytem sees IsCompleted and does not wait.
		/// </summary>
		static readonly Task<int?> TaskFromNothing = Task.FromResult<int?>(null);

		/// <summary>
		/// Guards lazy creation of the two output streams and the snapshot of the stream fields
		/// taken in DoStopSubsytem.
		/// </summary>
		readonly object initLock = new object();

		//
		// Immutable data.

		/// <summary>
		/// The user to run the shell under.
		/// </summary>
		readonly string userName;

		/// <summary>
		/// The server to which to log.
		/// </summary>
		readonly SshSessionContext server;

		/// <summary>
		/// Defines the behavior of the shell interface.
		/// </summary>
		readonly ShellType shellType;

		//
		// Read data directly from the channel.

		readonly SshChannelReadStream stdInReadStream;

		//
		// Output streams (regular and error).

		SshChannelWriteStream stdOutWriteStream;
		SshChannelWriteStream stdErrWriteStream;

		//
		// Processing.

		OutgoingChannel? processDataChannel;
		/// <summary>
		/// Replaced by DoRunSubsystemLoop with the task running RunProcessingLoopAsync.
		/// </summary>
		Task<int?> processDataTask; // This task will contain the exit code.
		/// <summary>
		/// The command channel whose execute task yields the exit code. It is either passed to the
		/// constructor or created in InitializeStreamsCore.
		/// </summary>
		IncomingChannel? subsystemDataChannel;
		/// <summary>
		/// Set only while ExecuteAsync or Execute runs a nested command, so DoStopSubsytem can
		/// interrupt and cancel it. A second concurrent call overwrites it.
		/// </summary>
		IncomingChannel? executingChannel;
		/// <summary>
		/// Null until the peer sends a terminal size. While null, HasTerminal is false and
		/// InitializeStreamsCore creates no processDataChannel.
		/// </summary>
		string? terminalName;
		int columns;
		int rows;

		//
		// Shell / file system.

		readonly IVirtualFileSystem fileSystem;
		string currentDirectory;
		/// <summary>
		/// Handed to shell code through Environment. ResizeTerminal and the WorkingDirectory setter
		/// also write to it.
		/// </summary>
		readonly ConcurrentDictionary<string, string> environment;
		//

		readonly CancellationTokenSource processingCanceledTokenSource;
		/// <summary>
		/// Cancelled near the end of DoStopSubsytem. ExecuteAsync and Execute wait on its token, so
		/// nested commands are abandoned once the shell stops.
		/// </summary>
		readonly CancellationTokenSource stopCanceledTokenSource;
		/// <summary>
		/// Written by the processing loop and passed to connection.Close. It stays null if the loop
		/// was cancelled or failed.
		/// </summary>
		int? processingExitCode;
		readonly SshChannelWriteStreamAccounter ioAccounter;
		IChannelConnection? connection;

		/// <summary>
		/// Initializes a new instance of the <see cref="Shell"/> class.
		/// </summary>
		/// <param name="session">The SSH session.</param>
		/// <param name="shellType">The shell type to emulate.</param>
		/// <param name="userName">The name of the user.</param>
		/// <param name="executeArgumentChannel">Optional. The initial 'execute' channel.</param>
		public Shell(SshSessionContext session, ShellType shellType, string userName, IncomingChannel? executeArgumentChannel = null)
			: this(session, shellType, userName, new SshChannelReadStream(128 * 1024, null, ChannelStreamKind.ShellInput), executeArgumentChannel)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Shell"/> class.
		/// </summary>
		/// <param name="session">The SSH session.</param>
		/// <param name="shellType">The shell type to emulate.</param>
		/// <param name="userName">The name of the user.</param>
		/// <param name="stdInReadStream">The stream to read from.</param>
		/// <param name="executeArgumentChannel">Optional. The initial 'execute' channel.</param>
		Shell(SshSessionContext session, ShellType shellType, string userName, SshChannelReadStream stdInReadStream, IncomingChannel? executeArgumentChannel = null)
			: base(stdInReadStream, LogWriterAdapter.Create(session))
		{
			// Keeps the same read stream the base class received, so GetShellInputStream hands out
			// the stream the base feeds.
			this.stdInReadStream = stdInReadStream;
			this.stdInReadStream.SetOwner(this);

			this.environment = new ConcurrentDictionary<string, string>();

			this.server = session;
			this.userName = userName;
			this.shellType = shellType;

			// A missing file system is replaced by NullFileSystem, so later code never checks
			// fileSystem for null.
			this.fileSystem = session.GetFileSystem();
			if (this.fileSystem == null)
				this.fileSystem = new NullFileSystem();

			this.currentDirectory = session.GetDefaultDirectory();
			// HOME keeps the session default even if the checks below move the working directory
			// to root.
			this.environment["HOME"] = this.currentDirectory;

			// If the default directory is missing or not a directory, the shell starts in "/". For
			// example, a default of "/home/u" with no such directory gives PWD "/" but HOME
			// "/home/u". If the default is already "/", it is kept unchanged.
			var firstFile = this.fileSystem.GetFileInfo(this.currentDirectory);
			if (firstFile == null || firstFile.Type != ItemType.Directory)
			{
				if (this.currentDirectory != "/")
				{
					this.fileSystem.GetFileInfo("/");
					this.currentDirectory = "/";
				}
			}

			this.environment["USER"] = this.server.Username;
			// Each value comes from a session parameter, with the literal default used when the
			// parameter is absent.
			this.environment["SHELL"] = this.server.GetRequiredParameter(SshParameters.ShellProgram, "bash");
			this.environment["HOSTNAME"] = this.server.GetRequiredParameter(SshParameters.ShellHostName, "localhost");
			this.environment["PWD"] = this.currentDirectory;
			this.environment["OSTYPE"] = this.server.GetRequiredParameter(SshParameters.ShellOperatingSystem, "Rebex Virtual Shell");
			this.environment["OSVERSION"] = this.server.GetRequiredParameter(SshParameters.ShellOperatingSystemVersion, "1.0");

			this.processingCanceledTokenSource = new CancellationTokenSource();
			this.stopCanceledTokenSource = new CancellationTokenSource();

			// The exit code task starts as the completed null task until DoRunSubsystemLoop
			// replaces it.
			this.processDataTask = TaskFromNothing;

			this.ioAccounter = new SshChannelWriteStreamAccounter();
			this.ioAccounter.Initialize();

			// When a channel is given here, InitializeStreamsCore ignores its execute argument and
			// logs nothing.
			this.subsystemDataChannel = executeArgumentChannel;
		}

		/// <inheritdoc/>
		public override string SubsystemName
		{
			get { return "shell"; }
		}

		/// <inheritdoc/>
		public override Type SubsystemClass
		{
			get { return this.GetType(); }
		}

		public IChannelConnection? Connection
		{
			get { return this.connection; }
		}

		/// <inheritdoc/>
		protected override async ValueTask UpdateShell()
		{
			// Reads the field once, so a concurrent change cannot slip in between the null check
			// and the call.
			var connection = this.connection;
			if (connection != null)
				await connection.DataArrived().ConfigureAwait(false);
		}

		/// <summary>
		/// Called when the remote peer requests for a resizing of the terminal window.
		/// </summary>
		/// <param name="terminalType">The type of the terminal.</param>
		/// <param name="columns">Width of the terminal in characters.</param>
		/// <param name="rows">Height of the terminal in characters.</param>
		protected override void ResizeTerminal(string terminalType, int columns, int rows)
		{
			// The values are always stored. They reach the terminal only if processDataChannel
			// already exists; otherwise InitializeStreamsCore replays them.
			this.terminalName = terminalType;
			this.columns = columns;
			this.rows = rows;
			this.ResizeTerminal();
		}

		void ResizeTerminal()
		{
			// Nothing happens before InitializeStreamsCore creates the outgoing channel. This
			// includes the TERM, COLUMNS and ROWS environment entries, which are only updated when
			// the channel is notified.
			var table = this.processDataChannel;
			if (table != null)
			{
				table.TerminalResized(this.terminalName!, this.columns, this.rows);

				this.environment["TERM"] = this.terminalName;
				this.environment["COLUMNS"] = this.columns.ToString();
				this.environment["ROWS"] = this.rows.ToString();
			}
		}

		/// <inheritdoc/>
		protected override ValueTask InitializeStreamsCore(IChannelConnection connection, string execute)
		{
			// The connection field marks initialization, so a second call throws instead of
			// replacing the channel.
			if (this.connection != null)
				throw new InvalidOperationException(ShellAlreadyInitializedMessage);

			this.connection = connection;
			this.environment["SSH_CLIENT"] = connection.ClientAddress;

			// A null execute string means an interactive shell request. Any other value is logged
			// as an exec command.
			if (this.subsystemDataChannel == null)
			{
				if (execute == null)
					server.Log(LogLevel.Info, "Starting 'shell' subsystem.");
				else
					server.Log(LogLevel.Info, "Starting 'exec' subsystem for: {0}.", execute);

				this.subsystemDataChannel = new ShellCommandChannel(this, server, execute);
			}

			// A pseudo-terminal channel is set up only if a size request arrived before
			// initialization, and it immediately receives those stored dimensions.
			if (this.terminalName != null)
			{
				this.processDataChannel = new OutgoingChannel(this);
				this.ResizeTerminal();
			}

			return default;
		}

		/// <inheritdoc/>
		protected override ValueTask DoRunSubsystemLoop()
		{
			// Requires InitializeStreamsCore to have run, and refuses to start once the lifecycle
			// is closing.
			if (this.connection == null)
				throw new InvalidOperationException(OutgoingChannelNotSetMessage);

			if (this.Lifecycle.IsClosing)
				throw new InvalidOperationException(ShellAlreadyStoppedMessage);

			// Starts the loop without awaiting it. Stop logic later waits on the stored task.
			this.processDataTask = TaskHelper.Run<int?>(this.RunProcessingLoop);
			return default;
		}

		/// <inheritdoc/>
		bool IShellPlugin.EndOfShellInput
		{
			get { return this.Lifecycle.IsClosing; }
		}

		/// <inheritdoc/>
		System.IO.Stream IShellPlugin.GetShellInputStream()
		{
			if (this.Lifecycle.IsClosing)
				throw new InvalidOperationException(ShellAlreadyStoppedMessage);

			return stdInReadStream;
		}

		/// <inheritdoc/>
		System.IO.Stream IShellPlugin.GetShellOutputStream()
		{
			// Double-checked creation under initLock, so concurrent callers share one stream. The
			// connection and closing checks happen only on first creation, after which the cached
			// stream is returned even while closing.
			if (this.stdOutWriteStream == null)
			{
				lock (initLock)
				{
					if (this.connection == null)
						throw new InvalidOperationException(OutgoingChannelNotSetMessage);

					if (this.Lifecycle.IsClosing)
						throw new InvalidOperationException(ShellAlreadyStoppedMessage);

					if (this.stdOutWriteStream == null)
						this.stdOutWriteStream = new SshChannelWriteStream(this.connection, this, this.ioAccounter, ChannelStreamKind.Shell, -1);
				}
			}

			return this.stdOutWriteStream;
		}

		/// <inheritdoc/>
		System.IO.Stream IShellPlugin.GetShellErrorStream()
		{
			if (this.stdErrWriteStream == null)
			{
				lock (initLock)
				{
					if (this.connection == null)
						throw new InvalidOperationException(OutgoingChannelNotSetMessage);

					if (this.Lifecycle.IsClosing)
						throw new InvalidOperationException(ShellAlreadyStoppedMessage);

					if (this.stdErrWriteStream == null)
						this.stdErrWriteStream = new SshChannelWriteStream(this.connection, this, this.ioAccounter, ChannelStreamKind.Shell, 2);
				}
			}

			return this.stdErrWriteStream;
		}

		/// <inheritdoc/>
		protected override async ValueTask DoStopSubsytem(StopSubsystemReason reason)
		{
			var subsystemDataChannel = this.subsystemDataChannel;

			// Any nested command is interrupted first, whatever the stop reason.
			var sdc = this.executingChannel;
			if (sdc != null)
			{
				try
				{
					sdc.Interrupt();
				}
				catch (Exception e)
				{
					this.server.Log(LogLevel.Error, "Shell.DoStopSshChannelSubsystemCore encountered an error: {0}", e);
					this.server.NotifyError(this.connection, e);
				}
			}

			// RunProcessingLoopAsync requests the SubsystemFinished reason itself after its work
			// ends, so in that case the command channel is not interrupted and the processing task
			// is not waited on.
			if (reason != StopSubsystemReason.SubsystemFinished && subsystemDataChannel != null)
			{
				try
				{
					this.subsystemDataChannel.Interrupt();
				}
				catch (Exception e)
				{
					this.server.Log(LogLevel.Error, "Shell.DoStopSshChannelSubsystemCore encountered an error: {0}", e);
					this.server.NotifyError(this.connection, e);
				}

				// Stopping happens in two stages. First the channel is cancelled and the loop gets
				// up to one second; a timeout is only reported through NotifyError. Then the
				// processing token is cancelled and the task awaited until it ends.
				if (!this.processDataTask.IsCompleted)
				{
					try
					{
						this.subsystemDataChannel.Cancel();
						await this.processDataTask.WaitAsync(TimeSpan.FromMilliseconds(ProcessingTimeoutInMs)).ConfigureAwait(false);
					}
					catch (System.TimeoutException e)
					{
						server.NotifyError(this.connection, e);
					}
					catch (Exception e)
					{
						server.Log(LogLevel.Error, "Shell.DoStopSshChannelSubsystemCore encountered an error: {0}", e);
						server.NotifyError(this.connection, e);
					}

					try
					{
						// Cancelling this token makes the WaitAsync calls in
						// RunProcessingLoopAsync throw OperationCanceledException. The loop
						// catches that, so this await completes.
						this.processingCanceledTokenSource.Cancel();
						await this.processDataTask.ConfigureAwait(false);
					}
					catch (Exception e)
					{
						server.Log(LogLevel.Error, "Shell.DoStopSshChannelSubsystemCore encountered an error: {0}", e);
						server.NotifyError(this.connection, e);
					}
				}
			}

			// The nested command is cancelled after the main channel has been handled. Failures
			// are only logged, not reported.
			if (sdc != null)
			{
				try
				{
					sdc.Cancel();
				}
				catch (Exception e)
				{
					server.Log(LogLevel.Error, "Shell.DoStopSshChannelSubsystemCore encountered an error: {0}", e);
				}
			}

			// Releases any ExecuteAsync or Execute call still waiting on a nested command.
			this.stopCanceledTokenSource.Cancel();

			SshChannelReadStream? stdInReadStream;
			SshChannelWriteStream? stdOutWriteStream;
			SshChannelWriteStream? stdErrWriteStream;

			// Snapshot taken under the same lock as lazy creation, so a stream created
			// concurrently is either fully seen or not seen.
			lock (this.initLock)
			{
				stdInReadStream = this.stdInReadStream;
				stdOutWriteStream = this.stdOutWriteStream;
				stdErrWriteStream = this.stdErrWriteStream;
			}

			// Each stream is stopped in its own try, so one failure does not keep the others open.
			if (stdInReadStream != null)
			{
				try
				{
					await stdInReadStream.StopIoAsync().ConfigureAwait(false);
				}
				catch (Exception e)
				{
					server.Log(LogLevel.Error, "DoStopSshChannelSubsystemCore encountered an error: {0}", e);
				}
			}

			if (stdOutWriteStream != null)
			{
				try
				{
					await stdOutWriteStream.StopIoAsync().ConfigureAwait(false);
				}
				catch (Exception e)
				{
					server.Log(LogLevel.Error, "DoStopSshChannelSubsystemCore encountered an error: {0}", e);
				}
			}

			if (stdErrWriteStream != null)
			{
				try
				{
					await stdErrWriteStream.StopIoAsync().ConfigureAwait(false);
				}
				catch (Exception e)
				{
					server.Log(LogLevel.Error, "DoStopSshChannelSubsystemCore encountered an error: {0}", e);
				}
			}

			// Closes the channel with the recorded exit code, or null if none was produced.
			var connection = this.connection;
			try
			{
				if (connection != null)
					await connection.Close(this.processingExitCode).ConfigureAwait(false);
			}
			catch (Exception e)
			{
				// An SshException reporting that the connection is already closed is ignored. Any
				// other error is logged.
				if (!(e is SshException sshException) || !sshException.ConnectionClosed)
				{
					server.Log(LogLevel.Error, "Error while closing SSH channel: {0}", e);
				}
			}
		}

		/// <inheritdoc/>
		protected override async ValueTask DisposeAsyncCore()
		{
			// The base class is disposed first, then the token sources and the streams this class
			// created.
			await base.DisposeAsyncCore().ConfigureAwait(false);

			this.processingCanceledTokenSource.Dispose();
			this.stopCanceledTokenSource.Dispose();

			if (this.stdInReadStream != null)
				await this.stdInReadStream.DisposeAsync().ConfigureAwait(false);

			if (this.stdOutWriteStream != null)
				await this.stdOutWriteStream.DisposeAsync().ConfigureAwait(false);

			if (this.stdErrWriteStream != null)
				await this.stdErrWriteStream.DisposeAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// A parameterless entry point for TaskHelper.Run that binds the processing token.
		/// </summary>
		Task<int?> RunProcessingLoop()
		{
			return this.RunProcessingLoopAsync(this.processingCanceledTokenSource.Token);
		}

		async Task<int?> RunProcessingLoopAsync(CancellationToken cancellationToken)
		{
			server.Log(LogLevel.Info, "Shell.RunProcessingLoopAsync started.");

			// Stays null unless the command channel's execute task completes without cancellation
			// or error.
			int? exitCode = null;
			try
			{
				try
				{
					// Command execution waits until the base class signals that initialization has
					// finished.
					await this.InitializedTask.ConfigureAwait(false);
					await this.subsystemDataChannel.BeginRunningExecuteTaskAsync(cancellationToken).WaitAsync(cancellationToken).ConfigureAwait(false);
					exitCode = await this.subsystemDataChannel.ExecuteTask.WaitAsync(cancellationToken).ConfigureAwait(false);
				}
				catch (OperationCanceledException)
				{
					server.Log(LogLevel.Info, "Shell.RunProcessingLoopAsync canceled.");
				}
				catch (Exception e)
				{
					server.Log(LogLevel.Error, "Shell.RunProcessingLoopAsync failed with error: {0}", e);
					server.NotifyError(this.connection, e);
				}
			}
			finally
			{
				// Stored before StopSubsystem runs, so DoStopSubsytem can pass it to
				// connection.Close.
				this.processingExitCode = exitCode;
			}

			try
			{
				// The loop ends the subsystem itself once the command finishes. Errors here are
				// logged at Info level and reported.
				await this.StopSubsystem(StopSubsystemReason.SubsystemFinished).ConfigureAwait(false);
				server.Log(LogLevel.Info, "Shell.RunProcessingLoopAsync finished.");
			}
			catch (Exception e)
			{
				server.Log(LogLevel.Info, "Shell.RunProcessingLoopAsync failed when calling Stop: {0}", e);
				server.NotifyError(this.connection, e);
			}

			return exitCode;
		}

		string IShellPlugin.UserName => this.userName;

		string IShellPlugin.SessionUserName => this.server.Username;

		Encoding IShellPlugin.Encoding => this.server.GetEncoding();

		/// <inheritdoc/>
		string IShellPlugin.WorkingDirectory
		{
			get { return this.currentDirectory; }
			// Keeps PWD in step with the working directory. HOME is left untouched.
			set
			{
				this.currentDirectory = value;
				this.environment["PWD"] = value;
			}
		}

		IVirtualFileSystem IShellPlugin.FileSystem => this.fileSystem;

		IDictionary<string, string> IShellPlugin.Environment => this.environment;

		OutgoingChannel? IShellPlugin.OutgoingChannel => this.processDataChannel;

		/// <inheritdoc/>
		bool IShellPlugin.HasTerminal => this.terminalName != null;

		/// <inheritdoc/>
		bool IShellPlugin.ProcessCommandInternally(string command)
		{
			// In Scp mode every command is handled internally; otherwise only the exact string
			// "exit" is.
			if (this.shellType == ShellType.Scp)
				return true;

			return command == "exit";
		}

		async Task<int> IShellPlugin.ExecuteAsync(IncomingChannel channel, CancellationToken cancellationToken)
		{
			// A linked token source is created only when the caller's token can be cancelled.
			// Otherwise the shared stop source is used directly and is not disposed afterwards.
			cancellationToken.ThrowIfCancellationRequested();

			CancellationTokenSource cancellationSource = stopCanceledTokenSource;
			cancellationSource.Token.ThrowIfCancellationRequested();
			if (cancellationToken.CanBeCanceled)
				cancellationSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationSource.Token, cancellationToken);

			try
			{
				// Exposed so DoStopSubsytem can interrupt this command, then cleared when the call
				// finishes.
				this.executingChannel = channel;

				await channel.BeginRunningExecuteTaskAsync(cancellationSource.Token).ConfigureAwait(false);

				return await channel.ExecuteTask.WaitAsync(cancellationSource.Token).ConfigureAwait(false);
			}
			finally
			{
				if (cancellationSource != this.stopCanceledTokenSource)
					cancellationSource.Dispose();

				this.executingChannel = null;
			}
		}

		/// <summary>
		/// Blocking variant of ExecuteAsync. It waits only on the stop token, then reads the result
		/// from the finished task. Errors are logged and rethrown.
		/// </summary>
		int IShellPlugin.Execute(IncomingChannel channel)
		{
			try
			{
				CancellationTokenSource cancellationSource = stopCanceledTokenSource;
				this.executingChannel = channel;

				channel.BeginRunningExecuteTask();

				SyncHelper.Wait(channel.ExecuteTask.WaitAsync(cancellationSource.Token));

				return SyncHelper.GetResult(channel.ExecuteTask);
			}
			catch (Exception e)
			{
				server.Log(LogLevel.Error, "Shell.Execute encountered an error: {0}", e);
				throw;
			}
			finally
			{
				this.executingChannel = null;
			}
		}

		void IShellPlugin.HandleException(Exception error)
		{
			server.NotifyError(this.connection, error);
		}

		void IShellPlugin.DoLog(LogLevel level, string msg)
		{
			server.Log(level, msg);
		}

		/// <summary>
		/// Routes the base class's log output into the session log. The object type, id and area
		/// are dropped, and buffer payloads are never written.
		/// </summary>
		class LogWriterAdapter : ILogWriter
		{
			readonly SshSessionContext context;
			LogLevel level;

			public static TypedLogWriter Create(SshSessionContext context)
			{
				if (context == null)
					throw new ArgumentNullException("context");

				// The fixed id 0 and the Shell type label each entry. A null context is rejected
				// here, before any logging.
				return new TypedLogWriter(typeof(Shell), 0, new LogWriterAdapter(context));
			}

			LogWriterAdapter(SshSessionContext context)
			{
				this.context = context;
				// Starts at Debug. The Level setter can change it, but the Write methods do not
				// read it.
				this.Level = LogLevel.Debug;
			}

			public LogLevel Level
			{
				get { return this.level; }
				set { this.level = value; }
			}

			void ILogWriter.Write(LogLevel level, Type objectType, int objectId, string area, string message)
			{
				this.context.Log(level, "{0}", message);
			}

			void ILogWriter.Write(LogLevel level, Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length)
			{
				this.context.Log(level, "{0} [data not logged]", message);
			}
		}
	}
}
