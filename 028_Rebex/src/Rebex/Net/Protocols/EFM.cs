/*
 * Runs a shell session over an SSH channel through two in-memory pipes. QF creates the pipes and
 * the shell command, NF starts that command on the input pipe's reader and launches a sender
 * thread, PF copies channel data into the input pipe, and SendLoop copies the output pipe to the
 * channel until it ends, then stops the commands and reports an exit code. ZF and EF close input
 * from the channel side. Commands run through HF share the same pipes, current directory and
 * variables, and inputWriter is the lock guarding inputClosed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
namespace Rebex.Net.Protocols
{
	internal class EFM : Rebex.Net.Protocols.Ssh.BZA, Rebex.Commands.TNA
	{
		private object syncRoot;
		private HZA host;
		private Rebex.Net.Servers.ShellType shellType;
		private Rebex.IO.VZA inputPipe;
		private Rebex.IO.VZA outputPipe;
		private Stream inputWriter;
		private Stream inputReader;
		private Stream outputWriter;
		private Stream outputReader;
		private const int ExitWaitTimeout = 1000;
		private Rebex.Net.Protocols.Ssh.UEA channel;
		private Rebex.Commands.FPA terminal;
		private Rebex.Commands.CNA shellCommand;
		private Rebex.Commands.CNA currentCommand;
		private Thread senderThread;
		/// <summary>
		/// Set by EF; SendLoop checks it to stop retrying a partial send.
		/// </summary>
		private bool closed;
		/// <summary>
		/// Once true, PF drops incoming data; it is written only under the inputWriter lock.
		/// </summary>
		private bool inputClosed;
		private string terminalType;
		private int columns;
		private int rows;
		private const int CloseWaitTimeout = 1000;
		private byte[] sendBuffer;
		private Rebex.IO.SPA fileSystem;
		private string currentDirectory;
		private Dictionary<string, string> variables;
		public EFM(HZA server, Rebex.Net.Servers.ShellType type)
			: base()
		{
			syncRoot = new object();
			sendBuffer = new byte[16384];
			variables = new Dictionary<string, string>();
			host = server;
			shellType = type;
			fileSystem = server.C();
			if (fileSystem == null)
			{
				fileSystem = new Rebex.Net.Servers.VPA();
			}
			currentDirectory = server.T();
			// HOME is taken before the directory check, so if the home path is missing or not a
			// directory, HOME keeps it while the current directory and PWD become "/".
			variables["HOME"] = currentDirectory;
			Rebex.IO.JPA info = fileSystem.MD(currentDirectory);
			if (info == null || info.O != Rebex.IO.CPA.Directory)
			{
				currentDirectory = "/";
			}
			variables["USER"] = host.Q;
			variables["SHELL"] = host.O(UFM.I, "bash");
			variables["HOSTNAME"] = host.O(UFM.D, "localhost");
			variables["PWD"] = currentDirectory;
			variables["OSTYPE"] = host.O(UFM.A, "Rebex Virtual Shell");
			variables["OSVERSION"] = host.O(UFM.M, "1.0");
		}
		public HZA BF
		{
			get
			{
				return host;
			}
		}
		string Rebex.Net.Protocols.Ssh.BZA.TF
		{
			get
			{
				return "shell";
			}
		}
		int Rebex.Net.Protocols.Ssh.BZA.WF
		{
			get
			{
				return inputPipe.Q;
			}
		}
		Rebex.Net.Protocols.Ssh.UEA Rebex.Commands.TNA.LF
		{
			get
			{
				return channel;
			}
		}
		/// <summary>
		/// Before QF the values are only stored, and QF creates a terminal only when terminalType
		/// is set; after QF they reach the terminal at once only if one already exists.
		/// </summary>
		void Rebex.Net.Protocols.Ssh.BZA.JF(string term, int width, int height)
		{
			terminalType = term;
			columns = width;
			rows = height;
			ApplyTerminalSettings();
		}
		private void ApplyTerminalSettings()
		{
			if (terminal != null)
			{
				terminal.Q(terminalType, columns, rows);
				variables["TERM"] = terminalType;
				variables["COLUMNS"] = columns.ToString();
				variables["ROWS"] = rows.ToString();
			}
		}
		void Rebex.Net.Protocols.Ssh.BZA.QF(Rebex.Net.Protocols.Ssh.UEA sessionChannel, string commandLine)
		{
			channel = sessionChannel;
			variables["SSH_CLIENT"] = channel.KD;
			// The input pipe holds 131072 bytes, and each L event it raises calls channel.BD
			// through OnInputConsumed.
			inputPipe = new Rebex.IO.VZA(131072);
			inputPipe.L += OnInputConsumed;
			inputWriter = inputPipe.T;
			this.inputReader = inputPipe.J;
			outputPipe = new Rebex.IO.VZA(16384);
			outputWriter = outputPipe.T;
			outputReader = outputPipe.J;
			// The shell command is created once, so a later QF keeps it while replacing the pipes;
			// a null commandLine is logged as the 'shell' subsystem, any other as 'exec', and both
			// go to IPA.
			if (shellCommand == null)
			{
				if (commandLine == null)
				{
					host.FD(Rebex.LogLevel.Debug, "Starting 'shell' subsystem.", new object[0x0]);
				}
				else
				{
					host.FD(Rebex.LogLevel.Debug, "Starting 'exec' subsystem for: {0}.", new object[] {commandLine});
				}
				shellCommand = new Rebex.Commands.IPA(this, commandLine);
			}
			if (terminalType != null)
			{
				terminal = new EFM.ShellTerminal(this);
				ApplyTerminalSettings();
			}
		}
		void Rebex.Net.Protocols.Ssh.BZA.NF()
		{
			// Subscribed before XF so a finish signalled during or right after XF still closes the
			// output pipe.
			shellCommand.Q += OnCommandFinished;
			if (terminal != null)
			{
				shellCommand.XF(this.inputReader, terminal.T, terminal.T);
			}
			else
			{
				shellCommand.XF(this.inputReader, outputWriter, outputWriter);
			}
			senderThread = new Thread(SendLoop);
			senderThread.Name = Thread.CurrentThread.Name + ".Sender";
			senderThread.Start();
		}
		private void OnInputConsumed(object sender, EventArgs e)
		{
			channel.BD();
		}
		/// <summary>
		/// Runs on its own thread; only the end of the output pipe, a stalled send or EF's closed
		/// flag set closing, and an unexpected exception is logged with closing left false, so the
		/// shutdown block then does not run.
		/// </summary>
		private void SendLoop()
		{
			bool closing = false;
			try
			{
				for (; ; )
				{
					int count;
					try
					{
						count = outputReader.Read(sendBuffer, 0, sendBuffer.Length);
					}
					catch (ObjectDisposedException)
					{
						closing = true;
						break;
					}
					if (count == 0)
					{
						closing = true;
						break;
					}
					int startTicks = Environment.TickCount;
					int offset = 0;
					for (; ; )
					{
						// XD may accept fewer bytes than offered: with count 16384 and sent 4096,
						// offset becomes 4096 and count 12288 for the next try.
						int sent = channel.XD(sendBuffer, offset, count);
						if (sent == count)
						{
							break;
						}
						offset += sent;
						count -= sent;
						if (closed)
						{
							closing = true;
							break;
						}
						int elapsed = Environment.TickCount - startTicks;
						if (elapsed > 180000)
						{
							host.FD(Rebex.LogLevel.Info, "Timed out while sending data, closing channel.", new object[0x0]);
							closing = true;
							break;
						}
						if (sent == 0)
						{
							// When nothing was sent and VD is true, the wait is capped at 5000 ms;
							// otherwise the loop sleeps 1 ms rather than spin.
							if (elapsed > 5000 && channel.VD)
							{
								host.FD(Rebex.LogLevel.Info, "Timed out while sending data through half-closed channel.", new object[0x0]);
								closing = true;
								break;
							}
							Thread.Sleep(1);
						}
					}
					if (closing)
					{
						break;
					}
				}
			}
			catch (Exception ex)
			{
				host.DD(channel, ex);
			}
			try
			{
				if (closing)
				{
					channel.GD();
					// Read once so LF and GF target the same command even if HF clears
					// currentCommand meanwhile.
					Rebex.Commands.CNA command = currentCommand;
					if (command != null)
					{
						command.LF();
					}
					shellCommand.LF();
					bool finished = shellCommand.BF(ExitWaitTimeout);
					// Setting inputClosed under the lock before SD is called on the pipes makes a
					// concurrent PF drop its data instead of writing.
					lock (inputWriter)
					{
						inputClosed = true;
					}
					inputPipe.SD();
					outputPipe.SD();
					// A command that did not finish within ExitWaitTimeout gets GF and the channel
					// gets a null exit code; otherwise RF is passed as the exit code.
					if (!finished)
					{
						if (command != null)
						{
							command.GF();
						}
						shellCommand.GF();
						channel.LD(null);
					}
					else
					{
						channel.LD(shellCommand.RF);
					}
				}
			}
			catch (Rebex.Net.Protocols.Ssh.AFM sshError)
			{
				if (sshError.R != Rebex.Net.Protocols.Ssh.Packets.ODM.O)
				{
					host.DD(channel, sshError);
				}
			}
			catch (Exception error)
			{
				host.DD(channel, error);
			}
		}
		void Rebex.Net.Protocols.Ssh.BZA.PF(byte[] buffer, int offset, int count)
		{
			// Under the lock, the inputClosed check and the write cannot interleave with ZF, EF or
			// SendLoop closing input.
			Rebex.CU.J(buffer, offset, count);
			lock (inputWriter)
			{
				if (!inputClosed)
				{
					inputWriter.Write(buffer, offset, count);
				}
			}
		}
		void Rebex.Net.Protocols.Ssh.BZA.ZF()
		{
			lock (inputWriter)
			{
				inputClosed = true;
			}
			inputWriter.Close();
		}
		void Rebex.Net.Protocols.Ssh.BZA.EF()
		{
			Rebex.Commands.CNA command;
			bool finished;
			lock (inputWriter)
			{
				inputClosed = true;
				closed = true;
			}
			inputWriter.Close();
			command = currentCommand;
			if (command != null)
			{
				command.LF();
			}
			shellCommand.LF();
			finished = shellCommand.BF(CloseWaitTimeout);
			inputPipe.SD();
			outputPipe.SD();
			if (!finished)
			{
				if (command != null)
				{
					command.GF();
				}
				shellCommand.GF();
			}
		}
		/// <summary>
		/// Closing the output writer is how the end of the shell command reaches SendLoop, whose
		/// read ending starts the shutdown.
		/// </summary>
		private void OnCommandFinished(object sender, EventArgs e)
		{
			outputWriter.Close();
		}
		string Rebex.Commands.TNA.KF
		{
			get
			{
				return currentDirectory;
			}
			set
			{
				currentDirectory = value;
				variables["PWD"] = value;
			}
		}
		Rebex.IO.SPA Rebex.Commands.TNA.GF
		{
			get
			{
				return fileSystem;
			}
		}
		Dictionary<string, string> Rebex.Commands.TNA.YF
		{
			get
			{
				return variables;
			}
		}
		Rebex.Commands.FPA Rebex.Commands.TNA.OF
		{
			get
			{
				return terminal;
			}
		}
		/// <summary>
		/// Whether the shell runs a command: under Scp (the full shell) every one; otherwise only "exit".
		/// </summary>
		bool Rebex.Commands.TNA.CF(string command)
		{
			if (shellType == Rebex.Net.Servers.ShellType.Scp)
			{
				return true;
			}
			if (command == "exit")
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Runs a nested command on the same streams as the shell and waits with -1; the finally
		/// clears currentCommand even when XF or BF throws, so later shutdowns do not target a
		/// command that has returned.
		/// </summary>
		int Rebex.Commands.TNA.HF(Rebex.Commands.CNA command)
		{
			try
			{
				currentCommand = command;
				if (terminal != null)
				{
					command.XF(this.inputReader, terminal.T, terminal.T);
				}
				else
				{
					command.XF(this.inputReader, outputWriter, outputWriter);
				}
				command.BF(-1);
				return command.RF;
			}
			finally
			{
				currentCommand = null;
			}
		}
		/// <summary>
		/// Bytes the FPA base passes to O land in the shell's output pipe, and C closes that pipe
		/// just as OnCommandFinished does.
		/// </summary>
		private sealed class ShellTerminal : Rebex.Commands.FPA
		{
			private EFM owner;
			public ShellTerminal(EFM shell)
				: base()
			{
				owner = shell;
			}
			protected override void O(byte[] buffer, int offset, int count)
			{
				owner.outputWriter.Write(buffer, offset, count);
			}
			protected override void C()
			{
				owner.outputWriter.Close();
			}
		}
	}
}
