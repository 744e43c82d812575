/*
 * Runs a shell or a single command on an SSH channel. Client data from Receive goes into an input
 * pipe that the interpreter reads. Interpreter output, written directly or through
 * ChannelTerminal, goes into an output pipe, and SendLoop forwards it to the channel on its own
 * thread. Initialize must run before Start, and SetTerminal must come before Initialize for a
 * terminal to exist. Shutdown starts either in SendLoop when output ends or in Close; each path
 * interrupts the interpreters and aborts any that have not exited within one second.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Rebex.Commands;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Net.Servers;

namespace Rebex.Net.Protocols
{
	// SSH channel running the virtual shell or a single command.
	internal class ShellChannel : IChannelApplication, IShellContext
	{
		private const int CloseTimeout = 1000;
		private const int AbortTimeout = 1000;
		private readonly object syncRoot = new object();
		private readonly IShellHost host;
		private readonly ShellType shellType;
		private CAC inputPipe;
		private CAC outputPipe;
		private Stream inputWriter;
		private Stream inputReader;
		private Stream outputWriter;
		private Stream outputReader;
		private IChannelTransport channel;
		private TSC terminal;
		/// <summary>
		/// nestedInterpreter is set only while RunInterpreter runs, so the shutdown paths copy it
		/// to a local before they interrupt it.
		/// </summary>
		private ICommandInterpreter interpreter, nestedInterpreter;
		/// <summary>
		/// Only SendLoop uses this buffer, so it needs no locking.
		/// </summary>
		private byte[] sendBuffer = new byte[16384];
		private Thread senderThread;
		/// <summary>
		/// inputClosed is written under a lock on inputWriter so that Receive never writes once
		/// shutdown has begun; aborted makes SendLoop stop retrying a partial send after Close.
		/// </summary>
		private bool aborted, inputClosed;
		private string terminalType;
		private int columns, rows;
		private readonly IShellFileStorage fileSystem;
		private string currentDirectory;
		private readonly Dictionary<string, string> variables = new Dictionary<string, string>();

		/// <summary>
		/// Uses a KSC storage when the host returns none, and uses "/" as the working directory
		/// when the home path is not an existing directory.
		/// </summary>
		public ShellChannel(IShellHost host, ShellType shellType)
		{
			this.host = host;
			this.shellType = shellType;
			fileSystem = host.GetFileSystem();
			if (fileSystem == null)
			{
				fileSystem = new KSC();
			}
			// HOME keeps the host's home path even if the check below falls back to "/", while PWD
			// gets the final value.
			currentDirectory = host.GetHomeDirectory();
			variables["HOME"] = currentDirectory;
			MBC info = fileSystem.GetItemInfo(currentDirectory);
			if (info == null || info.D != StorageItemType.Directory)
			{
				currentDirectory = "/";
			}
			variables["USER"] = this.host.UserName;
			variables["SHELL"] = this.host.GetSetting(ShellSetting.Shell, "bash");
			variables["HOSTNAME"] = this.host.GetSetting(ShellSetting.HostName, "localhost");
			variables["PWD"] = currentDirectory;
			variables["OSTYPE"] = this.host.GetSetting(ShellSetting.OsType, "Rebex Virtual Shell");
			variables["OSVERSION"] = this.host.GetSetting(ShellSetting.OsVersion, "1.0");
		}

		public IShellHost Host => host;

		string IChannelApplication.ChannelType => "shell";

		/// <summary>
		/// Reads inputPipe, so it is valid only after Initialize.
		/// </summary>
		int IChannelApplication.ReceiveWindowSize => inputPipe.Z;

		IChannelTransport IShellContext.Channel => channel;

		/// <summary>
		/// Only stores the values and refreshes any existing terminal; the terminal is created in
		/// Initialize, so a first call made after Initialize changes nothing visible.
		/// </summary>
		void IChannelApplication.SetTerminal(string terminalType, int columns, int rows)
		{
			this.terminalType = terminalType;
			this.columns = columns;
			this.rows = rows;
			UpdateTerminal();
		}

		/// <summary>
		/// Pushes the type and size into the terminal and mirrors them into variables; for example,
		/// 80 columns by 24 rows gives COLUMNS "80" and ROWS "24".
		/// </summary>
		private void UpdateTerminal()
		{
			if (terminal != null)
			{
				terminal.Z(terminalType, columns, rows);
				variables["TERM"] = terminalType;
				variables["COLUMNS"] = columns.ToString();
				variables["ROWS"] = rows.ToString();
			}
		}

		/// <summary>
		/// Creates both pipes, creates the LSC interpreter unless one already exists, and creates a
		/// terminal if SetTerminal supplied a type.
		/// </summary>
		void IChannelApplication.Initialize(IChannelTransport channel, string command)
		{
			this.channel = channel;
			variables["SSH_CLIENT"] = this.channel.ClientInfo;
			inputPipe = new CAC(131072);
			// Each time input is consumed, OnInputConsumed calls channel.AdjustWindow.
			inputPipe.L += OnInputConsumed;
			inputWriter = inputPipe.I;
			inputReader = inputPipe.R;
			outputPipe = new CAC(16384);
			outputWriter = outputPipe.I;
			outputReader = outputPipe.R;
			if (interpreter == null)
			{
				if (command == null)
				{
					host.Log(LogLevel.Debug, "Starting 'shell' subsystem.");
				}
				else
				{
					host.Log(LogLevel.Debug, "Starting 'exec' subsystem for: {0}.", command);
				}
				interpreter = new LSC(this, command);
			}
			if (terminalType != null)
			{
				terminal = new ChannelTerminal(this);
				UpdateTerminal();
			}
		}

		/// <summary>
		/// Subscribes to Exited before starting, so even a very fast exit still closes the output
		/// writer; the sender thread is named after the calling thread plus ".Sender".
		/// </summary>
		void IChannelApplication.Start()
		{
			interpreter.Exited += OnInterpreterExited;
			if (terminal != null)
			{
				// With a terminal, both output and error go through ChannelTerminal, which writes
				// into outputWriter; without one, both go straight to outputWriter.
				interpreter.Start(inputReader, terminal.I, terminal.I);
			}
			else
			{
				interpreter.Start(inputReader, outputWriter, outputWriter);
			}
			senderThread = new Thread(SendLoop);
			senderThread.Name = Thread.CurrentThread.Name + ".Sender";
			senderThread.Start();
		}

		private void OnInputConsumed(object sender, EventArgs e)
		{
			channel.AdjustWindow();
		}

		/// <summary>
		/// Copies output to the channel until the pipe ends or is disposed, and then shuts the
		/// session down.
		/// </summary>
		private void SendLoop()
		{
			bool closed = false;
			try
			{
				while (true)
				{
					int count;
					try
					{
						count = outputReader.Read(sendBuffer, 0, sendBuffer.Length);
					}
					catch (ObjectDisposedException)
					{
						closed = true;
						break;
					}
					if (count == 0)
					{
						closed = true;
						break;
					}
					// Timing restarts for each chunk: one chunk may take up to 180000 ms, or only
					// 5000 ms when the half-closed channel keeps accepting nothing.
					int tickCount = Environment.TickCount;
					int offset = 0;
					while (true)
					{
						// Send may take only part of the chunk; for example, offering 16384 bytes
						// and sending 10000 leaves offset 10000 and count 6384 for the next try.
						int sent = channel.Send(sendBuffer, offset, count);
						if (sent == count)
						{
							break;
						}
						offset += sent;
						count -= sent;
						if (aborted)
						{
							closed = true;
							break;
						}
						int elapsed = Environment.TickCount - tickCount;
						if (elapsed > 180000)
						{
							host.Log(LogLevel.Info, "Timed out while sending data, closing channel.");
							closed = true;
							break;
						}
						// When nothing was accepted, the loop sleeps 1 ms before retrying instead
						// of spinning.
						if (sent == 0)
						{
							if (elapsed > 5000 && channel.IsHalfClosed)
							{
								host.Log(LogLevel.Info, "Timed out while sending data through half-closed channel.");
								closed = true;
								break;
							}
							Thread.Sleep(1);
						}
					}
					if (closed)
					{
						break;
					}
				}
			}
			catch (Exception ex)
			{
				// An unexpected failure is reported but leaves closed false, so the shutdown block
				// below is skipped.
				host.OnError(channel, ex);
			}
			try
			{
				if (closed)
				{
					// Sends EOF, interrupts the nested and then the outer interpreter, waits up to
					// one second, and blocks further input before it closes the pipes.
					channel.SendEof();
					ICommandInterpreter nested = nestedInterpreter;
					if (nested != null)
					{
						nested.Interrupt();
					}
					interpreter.Interrupt();
					bool exited = interpreter.WaitForExit(1000);
					// Uses the same lock as Receive, so no incoming write overlaps the pipe close.
					lock (inputWriter)
					{
						inputClosed = true;
					}
					inputPipe.CW();
					outputPipe.CW();
					// If the interpreters are still running they are aborted and the exit is sent
					// without a status; otherwise the outer interpreter's ExitCode is sent.
					if (!exited)
					{
						if (nested != null)
						{
							nested.Abort();
						}
						interpreter.Abort();
						channel.Exit(default(int?));
					}
					else
					{
						channel.Exit(interpreter.ExitCode);
					}
				}
			}
			catch (ZWG ex)
			{
				if (ex.M != XWG.D)
				{
					host.OnError(channel, ex);
				}
			}
			catch (Exception ex)
			{
				host.OnError(channel, ex);
			}
		}

		/// <summary>
		/// Each chunk goes to RPC.R first; data arriving after the input was closed is dropped.
		/// </summary>
		void IChannelApplication.Receive(byte[] buffer, int offset, int count)
		{
			RPC.R(buffer, offset, count);
			lock (inputWriter)
			{
				if (!inputClosed)
				{
					inputWriter.Write(buffer, offset, count);
				}
			}
		}

		/// <summary>
		/// Marks the input closed under the lock before closing the writer, so a concurrent Receive
		/// skips its write instead of writing to a closed stream.
		/// </summary>
		void IChannelApplication.EndOfInput()
		{
			lock (inputWriter)
			{
				inputClosed = true;
			}
			inputWriter.Close();
		}

		/// <summary>
		/// Follows the same interrupt, wait and abort order as SendLoop and also sets aborted,
		/// which makes a SendLoop stuck on a partial send give up; it sends no EOF and no exit
		/// status itself.
		/// </summary>
		void IChannelApplication.Close()
		{
			lock (inputWriter)
			{
				inputClosed = true;
				aborted = true;
			}
			inputWriter.Close();
			ICommandInterpreter nested = nestedInterpreter;
			if (nested != null)
			{
				nested.Interrupt();
			}
			interpreter.Interrupt();
			bool flag = interpreter.WaitForExit(1000);
			inputPipe.CW();
			outputPipe.CW();
			if (!flag)
			{
				if (nested != null)
				{
					nested.Abort();
				}
				interpreter.Abort();
			}
		}

		/// <summary>
		/// Closing outputWriter is how an interpreter exit reaches SendLoop, whose read then ends
		/// with 0 or with ObjectDisposedException.
		/// </summary>
		private void OnInterpreterExited(object sender, EventArgs e)
		{
			outputWriter.Close();
		}

		string IShellContext.CurrentDirectory
		{
			get
			{
				return currentDirectory;
			}
			set
			{
				// The setter also updates PWD, so the variable follows the working directory.
				currentDirectory = value;
				variables["PWD"] = value;
			}
		}

		IShellFileStorage IShellContext.FileSystem => fileSystem;

		Dictionary<string, string> IShellContext.Variables => variables;

		TSC IShellContext.Terminal => terminal;

		/// <summary>
		/// In an SCP shell every command ends the session; otherwise only the exact text "exit"
		/// does, so "exit 1" does not.
		/// </summary>
		bool IShellContext.EndsSession(string command)
		{
			if (shellType == ShellType.Scp)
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
		/// Runs a nested interpreter on the session's input and output, blocking with no timeout
		/// until it exits; the finally clears nestedInterpreter even if Start throws.
		/// </summary>
		int IShellContext.RunInterpreter(ICommandInterpreter nested)
		{
			int result;
			try
			{
				nestedInterpreter = nested;
				if (terminal != null)
				{
					nested.Start(inputReader, terminal.I, terminal.I);
				}
				else
				{
					nested.Start(inputReader, outputWriter, outputWriter);
				}
				nested.WaitForExit(-1);
				result = nested.ExitCode;
			}
			finally
			{
				nestedInterpreter = null;
			}
			return result;
		}

		/// <summary>
		/// Terminal whose D writes into outputWriter and whose T closes it, so terminal output
		/// reaches SendLoop in the same way as plain output.
		/// </summary>
		private class ChannelTerminal : TSC
		{
			private readonly ShellChannel owner;

			public ChannelTerminal(ShellChannel owner)
			{
				this.owner = owner;
			}

			protected override void D(byte[] buffer, int offset, int count)
			{
				owner.outputWriter.Write(buffer, offset, count);
			}

			protected override void T()
			{
				owner.outputWriter.Close();
			}
		}
	}
}
