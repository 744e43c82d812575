/*
 * Runs an SSH shell or exec channel on top of a command interpreter. Start builds a 128 KiB
 * buffer; client input goes into its writing side, and commands read from its other side. Run then
 * launches the ShellCommand interpreter and hooks its Ended event. Output and error streams are
 * created on first request, each with a 16 KiB buffer and a sender thread that copies the buffered
 * data to the channel. A count of live senders, guarded by syncObject, lets the last sender send
 * EOF plus any known exit status; if no sender is counted when the interpreter ends, the end
 * handler sends the status itself. OnClose cancels the running work, closes all buffers, and
 * aborts whatever has not ended within one second.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Rebex.Commands;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Servers;

namespace Rebex.Net.Protocols
{
	
	/// <summary>
	/// The SSH layer drives this class through IChannelCallback, and the commands it runs use it
	/// through ITerminalSession.
	/// </summary>
	internal class ShellSession : IChannelCallback, ITerminalSession
	{
		/// <summary>
		/// Milliseconds OnClose waits for the interpreter to end after Cancel before it aborts it.
		/// </summary>
		private const int ShellCancelTimeout = 1000;
		
		/// <summary>
		/// Falls back to an in-memory file system when the session supplies none. It also falls
		/// back to "/" as the current directory when the home path is not an existing directory.
		/// HOME is set before that check, so it keeps the original home path either way, while PWD
		/// gets the path actually used.
		/// </summary>
		public ShellSession(ISessionContext session, ShellType shellType)
		{
			this.session = session;
			this.shellType = shellType;
			this.fileProvider = session.GetFileSystem();
			if (this.fileProvider == null)
			{
				this.fileProvider = new InMemoryFileSystem();
			}
			this.currentDir = session.GetHomeDirectory();
			this.environment["HOME"] = this.currentDir;
			ItemInfo item = this.fileProvider.GetItemInfo(this.currentDir);
			if (item == null || item.Type != FSItemType.Directory)
			{
				this.currentDir = "/";
			}
			this.environment["USER"] = this.session.UserName;
			this.environment["SHELL"] = this.session.GetSetting(SessionSetting.Shell, "bash");
			this.environment["HOSTNAME"] = this.session.GetSetting(SessionSetting.HostName, "localhost");
			this.environment["PWD"] = this.currentDir;
			this.environment["OSTYPE"] = this.session.GetSetting(SessionSetting.OSType, "Rebex Virtual Shell");
			this.environment["OSVERSION"] = this.session.GetSetting(SessionSetting.OSVersion, "1.0");
		}
		
		public ISessionContext Session
		{
			get
			{
				return this.session;
			}
		}

		string IChannelCallback.Name
		{
			get
			{
				return "shell";
			}
		}

		/// <summary>
		/// Reports the free space left in the input buffer that client data is written into. This
		/// is only valid after Start has created outputBuffer.
		/// </summary>
		int IChannelCallback.InputWindow
		{
			get
			{
				return this.outputBuffer.AvailableSpace;
			}
		}

		IChannel ITerminalSession.Channel
		{
			get
			{
				return this.channel;
			}
		}

		/// <summary>
		/// Stores the terminal type and size. These reach TerminalControl and the environment only
		/// once TerminalControl exists: either here, on a call after Start, or in Start itself for
		/// a call made before it.
		/// </summary>
		void IChannelCallback.SetTerminal(string terminalType, int columns, int rows)
		{
			this.terminalType = terminalType;
			this.terminalWidth = columns;
			this.terminalHeight = rows;
			this.SetShellType();
		}
		
		/// <summary>
		/// An Scp shell type allows every command; any other shell type allows only "exit".
		/// </summary>
		bool ITerminalSession.IsCommandAllowed(string name)
		{
			if (this.shellType == ShellType.Scp)
			{
				return true;
			}
			if (name == "exit")
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Runs a nested command synchronously. It is recorded as currentCommand so OnClose can
		/// cancel it, Wait(-1) waits without a timeout, and the field is cleared even if Execute or
		/// Wait throws.
		/// </summary>
		int ITerminalSession.RunCommand(ICommand command)
		{
			int exitCode;
			try
			{
				this.currentCommand = command;
				command.Execute();
				command.Wait(-1);
				exitCode = command.ExitCode;
			}
			finally
			{
				this.currentCommand = null;
			}
			return exitCode;
		}
		
		/// <summary>
		/// Must run before Run. It wires up the channel, creates the input buffer and its two
		/// streams, and builds the interpreter from the given command line, which is null for a
		/// plain shell.
		/// </summary>
		void IChannelCallback.Start(IChannel channel, string shellCommand)
		{
			this.channel = channel;
			this.environment["SSH_CLIENT"] = this.channel.RemoteEndPointString;
			// stdOutput is the side OnDataReceived writes client bytes into; inputOutput is the
			// side GetInputStream hands to commands.
			this.outputBuffer = new MemoryIOChannel(131072);
			this.outputBuffer.OnDataAvailable += this.OutputBuffer_OnDataAvailable;
			this.stdOutput = this.outputBuffer.Stream;
			this.inputOutput = this.outputBuffer.InputStream;
			// The null check keeps a repeated Start from replacing an existing interpreter.
			if (this.shellCommandLine == null)
			{
				if (shellCommand == null)
				{
					this.session.Log(LogLevel.Info, "Starting 'shell' subsystem.", new object[0]);
				}
				else
				{
					this.session.Log(LogLevel.Info, "Starting 'exec' subsystem for: {0}.", new object[]
					{
						shellCommand
					});
				}
				this.shellCommandLine = new ShellCommand(this, shellCommand);
			}
			// TerminalControl is created only if SetTerminal ran before Start.
			if (this.terminalType != null)
			{
				this.terminalControl = new TerminalControl(this);
				this.SetShellType();
			}
		}

		/// <summary>
		/// Ended is subscribed before Execute, so an interpreter that finishes at once still
		/// triggers exit status delivery.
		/// </summary>
		void IChannelCallback.Run()
		{
			this.shellCommandLine.Ended += this.ShellCommands_OnEnded;
			this.shellCommandLine.Execute();
		}
		
		Stream ITerminalSession.GetInputStream()
		{
			return this.inputOutput;
		}

		/// <summary>
		/// Creates the output buffer and its sender thread on the first call only; later calls
		/// return the same stream. Each buffer raises blockedOutputBuffers once, matching the
		/// single decrement its sender makes when it stops.
		/// </summary>
		Stream ITerminalSession.GetOutputStream()
		{
			Monitor.Enter(this.syncObject);
			Stream result;
			try
			{
				if (this.stdOutputBuffer == null)
				{
					this.blockedOutputBuffers++;
					this.stdOutputBuffer = new MemoryIOChannel(16384);
					this.sendOutputThread = new Thread(new ThreadStart(this.StdOutput_Receiving));
					// A null name on the calling thread yields just ".OutputSender", since string
					// concatenation treats null as empty.
					this.sendOutputThread.Name = Thread.CurrentThread.Name + ".OutputSender";
					this.sendOutputThread.Start();
				}
				result = this.stdOutputBuffer.Stream;
			}
			finally
			{
				Monitor.Exit(this.syncObject);
			}
			return result;
		}

		/// <summary>
		/// Works like GetOutputStream, but for the error buffer, whose sender writes channel data
		/// of type 2.
		/// </summary>
		Stream ITerminalSession.GetErrorStream()
		{
			Monitor.Enter(this.syncObject);
			Stream result;
			try
			{
				if (this.errorOutputBuffer == null)
				{
					this.blockedOutputBuffers++;
					this.errorOutputBuffer = new MemoryIOChannel(16384);
					this.sendErrorThread = new Thread(new ThreadStart(this.StdError_Receiving));
					this.sendErrorThread.Name = Thread.CurrentThread.Name + ".ErrorSender";
					this.sendErrorThread.Start();
				}
				result = this.errorOutputBuffer.Stream;
			}
			finally
			{
				Monitor.Exit(this.syncObject);
			}
			return result;
		}
		
		/// <summary>
		/// Wakes the channel whenever data lands in the input buffer.
		/// </summary>
		private void OutputBuffer_OnDataAvailable(object sender, EventArgs e)
		{
			this.channel.WakeUp();
		}
		
		/// <summary>
		/// Sender loop: reads up to 16 KiB at a time from a buffer and writes it to the channel, as
		/// plain data when stream is null or as typed data otherwise. It stops at end of data, on
		/// disposal, after cancellation, or on either timeout, and then always runs the sender
		/// count bookkeeping.
		/// </summary>
		private void ReceiveOutput(int? stream, Stream source)
		{
			byte[] buffer = new byte[16384];
			bool stopped = false;
			try
			{
				for (;;)
				{
					int count;
					try
					{
						count = source.Read(buffer, 0, buffer.Length);
					}
					catch (ObjectDisposedException)
					{
						break;
					}
					if (count == 0)
					{
						break;
					}
					// The timer restarts for each chunk, so both timeouts measure time spent on
					// this chunk alone. Integer subtraction keeps elapsed correct across a
					// TickCount wraparound.
					int tickCount = Environment.TickCount;
					int offset = 0;
					for (;;)
					{
						int written;
						if (stream == null)
						{
							written = this.channel.Write(buffer, offset, count);
						}
						else
						{
							written = this.channel.Write(stream.Value, buffer, offset, count);
						}
						// written is compared with the bytes still pending. For example, 16384
						// bytes with 10000 accepted moves offset to 10000 and count to 6384 for
						// the next pass.
						if (written == count)
						{
							break;
						}
						offset += written;
						count -= written;
						if (this.canceled)
						{
							stopped = true;
							break;
						}
						int elapsed = Environment.TickCount - tickCount;
						// After 180000 ms (3 minutes) without draining one chunk, sending stops.
						if (elapsed > 180000)
						{
							this.session.Log(LogLevel.Warning, "Timed out while sending data, closing channel.", new object[0]);
							stopped = true;
							break;
						}
						// When no bytes were accepted, the loop gives up after 5 seconds if EOF
						// was already sent on the channel; otherwise it sleeps 1 ms and retries.
						if (written == 0)
						{
							if (elapsed > 5000 && this.channel.EofSent)
							{
								this.session.Log(LogLevel.Warning, "Timed out while sending data through half-closed channel.", new object[0]);
								stopped = true;
								break;
							}
							Thread.Sleep(1);
						}
					}
					if (stopped)
					{
						break;
					}
				}
				// Under the lock, this sender leaves the count and takes a snapshot of
				// returnStatus. Only the sender that brings the count to zero sends EOF, and it
				// adds the exit status only if the interpreter had already ended.
				bool last;
				int? status;
				Monitor.Enter(this.syncObject);
				try
				{
					this.blockedOutputBuffers--;
					last = (this.blockedOutputBuffers == 0);
					status = this.returnStatus;
				}
				finally
				{
					Monitor.Exit(this.syncObject);
				}
				if (last)
				{
					this.channel.SendEof();
					if (status != null)
					{
						this.channel.SendExitStatus(status);
					}
				}
			}
			catch (Exception e)
			{
				this.session.OnInternalError(this.channel, e);
			}
		}
		
		/// <summary>
		/// Writes client input into the input buffer under a lock on the stream, so it cannot
		/// interleave with OnEof or OnClose setting stdInEof. Input that arrives after EOF is
		/// dropped.
		/// </summary>
		void IChannelCallback.OnDataReceived(byte[] buffer, int offset, int count)
		{
			ArrayUtil.CheckBounds(buffer, offset, count);
			bool flag = false;
			try
			{
				Monitor.Enter(this.stdOutput, ref flag);
				if (!this.stdInEof)
				{
					this.stdOutput.Write(buffer, offset, count);
				}
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(this.stdOutput);
				}
			}
		}

		/// <summary>
		/// Marks input as ended under the same lock, then closes the writing side so readers reach
		/// end of data.
		/// </summary>
		void IChannelCallback.OnEof()
		{
			bool flag = false;
			try
			{
				Monitor.Enter(this.stdOutput, ref flag);
				this.stdInEof = true;
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(this.stdOutput);
				}
			}
			this.stdOutput.Close();
		}

		/// <summary>
		/// Shutdown order: stop input, cancel the nested command and the interpreter, wait up to
		/// ShellCancelTimeout, then close the input buffer and any output buffers so the sender
		/// threads stop. Finally it aborts both only if the interpreter did not end in time.
		/// </summary>
		void IChannelCallback.OnClose()
		{
			bool flag = false;
			try
			{
				Monitor.Enter(this.stdOutput, ref flag);
				this.stdInEof = true;
				// canceled makes sender threads abandon a chunk after a partial write instead of
				// retrying.
				this.canceled = true;
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(this.stdOutput);
				}
			}
			this.stdOutput.Close();
			// Copying to a local keeps a concurrent RunCommand, which clears the field in its
			// finally, from turning this into a null dereference.
			ICommand command = this.currentCommand;
			if (command != null)
			{
				command.Cancel();
			}
			this.shellCommandLine.Cancel();
			bool ended = this.shellCommandLine.Wait(ShellCancelTimeout);
			this.outputBuffer.Close();
			bool locked = false;
			try
			{
				Monitor.Enter(this.syncObject, ref locked);
				if (this.stdOutputBuffer != null)
				{
					this.stdOutputBuffer.Close();
				}
				if (this.errorOutputBuffer != null)
				{
					this.errorOutputBuffer.Close();
				}
			}
			finally
			{
				if (locked)
				{
					Monitor.Exit(this.syncObject);
				}
			}
			if (!ended)
			{
				if (command != null)
				{
					command.Abort();
				}
				this.shellCommandLine.Abort();
			}
		}
		
		/// <summary>
		/// Runs when the interpreter finishes. It closes the writing sides of both output buffers
		/// so each sender's reads reach end of data, and stores the exit code for the last sender
		/// to send. If no sender is counted at that moment, this handler sends the exit status
		/// itself, without EOF.
		/// </summary>
		private void ShellCommands_OnEnded(object sender, EventArgs e)
		{
			bool last;
			bool locked = false;
			try
			{
				Monitor.Enter(this.syncObject, ref locked);
				if (this.stdOutputBuffer != null)
				{
					this.stdOutputBuffer.Stream.Close();
				}
				if (this.errorOutputBuffer != null)
				{
					this.errorOutputBuffer.Stream.Close();
				}
				this.returnStatus = new int?(this.shellCommandLine.ExitCode);
				last = (this.blockedOutputBuffers == 0);
			}
			finally
			{
				if (locked)
				{
					Monitor.Exit(this.syncObject);
				}
			}
			if (last)
			{
				this.channel.SendExitStatus(new int?(this.shellCommandLine.ExitCode));
			}
		}

		/// <summary>
		/// The setter stores the value as given and keeps PWD in step with it.
		/// </summary>
		string ITerminalSession.CurrentDirectory
		{
			get
			{
				return this.currentDir;
			}
			set
			{
				this.currentDir = value;
				this.environment["PWD"] = value;
			}
		}

		IFileSystem ITerminalSession.FileSystem
		{
			get
			{
				return this.fileProvider;
			}
		}

		Dictionary<string, string> ITerminalSession.Environment
		{
			get
			{
				return this.environment;
			}
		}

		TerminalControl ITerminalSession.Terminal
		{
			get
			{
				return this.terminalControl;
			}
		}

		/// <summary>
		/// Thread body of the output sender; it writes plain channel data.
		/// </summary>
		private void StdOutput_Receiving()
		{
			this.ReceiveOutput(null, this.stdOutputBuffer.InputStream);
		}

		/// <summary>
		/// Thread body of the error sender; it writes channel data of type 2.
		/// </summary>
		private void StdError_Receiving()
		{
			this.ReceiveOutput(2, this.errorOutputBuffer.InputStream);
		}
		
		/// <summary>
		/// Copies the stored terminal type and size into TerminalControl and into TERM, COLUMNS and
		/// ROWS. It has no effect until Start has created TerminalControl.
		/// </summary>
		private void SetShellType()
		{
			if (this.terminalControl != null)
			{
				this.terminalControl.SetTerminal(this.terminalType, this.terminalWidth, this.terminalHeight);
				this.environment["TERM"] = this.terminalType;
				this.environment["COLUMNS"] = this.terminalWidth.ToString();
				this.environment["ROWS"] = this.terminalHeight.ToString();
			}
		}

		
		private readonly ISessionContext session;
		
		private readonly ShellType shellType;
		
		/// <summary>
		/// Guards creation of the output buffers, blockedOutputBuffers and returnStatus.
		/// </summary>
		private readonly object syncObject = new object();
		
		/// <summary>
		/// 128 KiB buffer carrying client input to commands; its free space is the reported input
		/// window.
		/// </summary>
		private MemoryIOChannel outputBuffer;
		
		private Stream stdOutput;
		
		private Stream inputOutput;
		
		/// <summary>
		/// Number of sender threads not yet finished; guarded by syncObject.
		/// </summary>
		private int blockedOutputBuffers;
		
		private MemoryIOChannel stdOutputBuffer;
		
		private MemoryIOChannel errorOutputBuffer;
		
		/// <summary>
		/// The interpreter's exit code, null until it ends; the last sender reads it.
		/// </summary>
		private int? returnStatus;
		
		private IChannel channel;
		
		private TerminalControl terminalControl;
		
		private Thread sendErrorThread;
		
		private Thread sendOutputThread;
		
		/// <summary>
		/// Set by OnClose; sender threads check it after a partial write.
		/// </summary>
		private bool canceled;
		
		/// <summary>
		/// True after EOF or close, after which client input is discarded. It is accessed while
		/// holding the lock on stdOutput.
		/// </summary>
		private bool stdInEof;
		
		private string terminalType;
		
		private int terminalWidth;
		
		private int terminalHeight;
		
		private readonly IFileSystem fileProvider;
		
		/// <summary>
		/// Top-level interpreter created in Start and run by Run.
		/// </summary>
		private ICommand shellCommandLine;
		
		/// <summary>
		/// Nested command currently inside RunCommand, kept so OnClose can cancel or abort it.
		/// </summary>
		private ICommand currentCommand;

		private string currentDir;

		private readonly Dictionary<string, string> environment = new Dictionary<string, string>();
	}
}
