/*
 * Runs a command or shell for one session channel and relays bytes between the channel and the
 * process through in-memory pipes. Terminal settings may arrive first through wtrfl; kasub then
 * binds the channel and creates the input pipe and main process, and qtscj starts it, while pvjlu
 * feeds incoming data into the input pipe. Output and error pipes are created lazily when
 * requested, each drained by a background thread that forwards data to the channel. activeWriters
 * and exitCode, guarded by syncRoot, decide whether the exit handler or the last finishing pump
 * sends the exit status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Rebex.IO;

namespace grcdc
{
	/// <summary>
	/// Command session that pipes process input and output through a channel.
	/// </summary>
	internal class ShellSession : ydmtz, fccli
	{
		private const int StopTimeout = 1000;

		private const int JoinTimeout = 1000;

		private readonly object syncRoot;

		private readonly string sessionName;

		private readonly mpmla context;

		private readonly iozww mode;

		private zgoyb inputPipe;

		private Stream inputWriter;

		private Stream inputReader;

		private zgoyb outputPipe;

		private zgoyb errorPipe;

		private int activeWriters;

		private int? exitCode;

		private pgsvb channel;

		private cftuq terminal;

		private sssou mainProcess;

		private sssou currentProcess;

		private Thread errorThread;

		private Thread outputThread;

		private bool closing;

		private bool inputClosed;

		private string terminalType;

		private int terminalWidth;

		private int terminalHeight;

		private readonly phvhi fileSystem;

		private string currentDirectory;

		private readonly Dictionary<string, string> environment;

		public mpmla Context
		{
			get
			{
				return context;
			}
		}

		string fccli.lhuxh
		{
			get
			{
				return sessionName;
			}
		}

		string ydmtz.imsgn
		{
			get
			{
				return cf.cu(26853);
			}
		}

		int ydmtz.smwat
		{
			get
			{
				return inputPipe.bnxnu;
			}
		}

		pgsvb fccli.rqlzm
		{
			get
			{
				return channel;
			}
		}

		/// <summary>
		/// Values are stored even before kasub; UpdateTerminal ignores them until a terminal
		/// exists, and kasub applies them when it creates one.
		/// </summary>
		void ydmtz.wtrfl(string type, int width, int height)
		{
			terminalType = type;
			terminalWidth = width;
			terminalHeight = height;
			UpdateTerminal();
		}

		private void UpdateTerminal()
		{
			if (terminal == null)
			{
				return;
			}
			terminal.lzjxl(terminalType, terminalWidth, terminalHeight);
			environment[cf.cu(26863)] = terminalType;
			environment[cf.cu(26858)] = terminalWidth.ToString();
			environment[cf.cu(26866)] = terminalHeight.ToString();
		}

		void ydmtz.kasub(pgsvb sessionChannel, string command)
		{
			channel = sessionChannel;
			environment[cf.cu(31166)] = channel.gjxry;
			// The input pipe buffers 131072 bytes and calls OnInputConsumed, which calls
			// channel.vrwmz.
			inputPipe = new zgoyb(131072);
			inputPipe.rvhbm(OnInputConsumed);
			inputWriter = inputPipe.avtfz;
			inputReader = inputPipe.qdszd;
			// The main process is created only once, so a second kasub keeps the first command; a
			// null command is logged with a different message.
			if (mainProcess == null)
			{
				if (command == null)
				{
					context.yadxg(scnxi.Debug, cf.cu(26877), Array.Empty<object>());
				}
				else
				{
					context.yadxg(scnxi.Debug, cf.cu(26769), new object[1] { command });
				}
				mainProcess = new kjkax(this, command);
			}
			if (terminalType != null)
			{
				terminal = new cftuq(this);
				UpdateTerminal();
			}
		}

		void ydmtz.qtscj()
		{
			// Needs kasub first, since mainProcess is created there; the exit handler is attached
			// before Execute so an early exit still reaches it.
			mainProcess.Ended += OnProcessExited;
			mainProcess.Execute();
		}

		Stream fccli.iwnqy()
		{
			return inputReader;
		}

		Stream fccli.hhnzs()
		{
			lock (syncRoot)
			{
				// Pipe and pump thread are created once under syncRoot, and each creation counts
				// one active writer that the pump releases when it finishes.
				if (outputPipe == null)
				{
					activeWriters++;
					outputPipe = new zgoyb(16384);
					outputThread = new Thread(PumpStandardOutput);
					outputThread.IsBackground = true;
					outputThread.Name = Thread.CurrentThread.Name + cf.cu(26813);
					outputThread.Start();
				}
				return outputPipe.avtfz;
			}
		}

		Stream fccli.ybzce()
		{
			lock (syncRoot)
			{
				if (errorPipe == null)
				{
					activeWriters++;
					errorPipe = new zgoyb(16384);
					errorThread = new Thread(PumpStandardError);
					errorThread.IsBackground = true;
					errorThread.Name = Thread.CurrentThread.Name + cf.cu(26703);
					errorThread.Start();
				}
				return errorPipe.avtfz;
			}
		}

		string fccli.zxlpt
		{
			get
			{
				return currentDirectory;
			}
			set
			{
				currentDirectory = value;
				environment[cf.cu(26830)] = value;
			}
		}

		phvhi fccli.stxqn
		{
			get
			{
				return fileSystem;
			}
		}

		Dictionary<string, string> fccli.fdzjm
		{
			get
			{
				return environment;
			}
		}

		cftuq fccli.mkbqg
		{
			get
			{
				return terminal;
			}
		}

		bool fccli.foxmj
		{
			get
			{
				return terminalType != null;
			}
		}

		bool fccli.ibqfn(string command)
		{
			// Every command passes in mode rylou; otherwise only one fixed command string does.
			if (mode == iozww.rylou)
			{
				return true;
			}
			if (command == cf.cu(28689))
			{
				return true;
			}
			return false;
		}

		int fccli.jqtnp(sssou process)
		{
			// The nested process is published in currentProcess so mukvm can cancel or abort it;
			// Wait(-1) has no limit, and the field is cleared even if Execute or Wait throws.
			try
			{
				currentProcess = process;
				process.Execute();
				process.Wait(-1);
				return process.ExitCode;
			}
			finally
			{
				currentProcess = null;
			}
		}

		public ShellSession(mpmla context, iozww mode, string sessionName)
		{
			syncRoot = new object();
			environment = new Dictionary<string, string>();
			this.context = context;
			this.sessionName = sessionName;
			this.mode = mode;
			fileSystem = context.rdxtf();
			if (fileSystem == null)
			{
				fileSystem = new tzmio();
			}
			currentDirectory = context.qgyek();
			// This entry keeps the context's directory even if it is replaced below, while the
			// later entry gets the final value.
			environment[cf.cu(30508)] = currentDirectory;
			btvtd item = fileSystem.oenvy(currentDirectory);
			if (item == null || item.ivqvg != ItemType.Directory)
			{
				currentDirectory = cf.cu(30809);
			}
			environment[cf.cu(30519)] = this.context.eoqas;
			environment[cf.cu(30514)] = this.context.mquys<string>(mzqza.pxwac, cf.cu(30524));
			environment[cf.cu(26823)] = this.context.mquys<string>(mzqza.ppobx, cf.cu(32761));
			environment[cf.cu(26830)] = currentDirectory;
			environment[cf.cu(26826)] = this.context.mquys<string>(mzqza.tdyjh, cf.cu(32655));
			environment[cf.cu(26835)] = this.context.mquys<string>(mzqza.emnwq, cf.cu(26841));
		}

		private void OnInputConsumed(object sender, EventArgs e)
		{
			channel.vrwmz();
		}

		private void PumpOutput(int? dataType, Stream source)
		{
			// Copies one pipe to the channel until end of stream or disposal; a null dataType
			// sends through zpqqj, otherwise through vffgl with that type.
			byte[] buffer = new byte[16384];
			bool finished = false;
			try
			{
				while (true)
				{
					int count;
					try
					{
						count = source.Read(buffer, 0, buffer.Length);
					}
					catch (ObjectDisposedException)
					{
						finished = true;
						break;
					}
					if (count == 0)
					{
						finished = true;
						break;
					}
					int start = Environment.TickCount;
					int offset = 0;
					while (true)
					{
						int sent;
						if (dataType.HasValue)
						{
							sent = channel.vffgl(dataType.Value, buffer, offset, count);
						}
						else
						{
							sent = channel.zpqqj(buffer, offset, count);
						}
						if (sent == count)
						{
							break;
						}
						// Partial sends advance the window: 16384 bytes with 10000 sent leaves
						// 6384 from offset 10000.
						offset += sent;
						count -= sent;
						if (closing)
						{
							finished = true;
							break;
						}
						int elapsed = Environment.TickCount - start;
						// The 180000 ms limit counts from the start of this buffer, not from the
						// last progress.
						if (elapsed > 180000)
						{
							context.yadxg(scnxi.Info, cf.cu(26706), Array.Empty<object>());
							finished = true;
							break;
						}
						if (sent == 0)
						{
							// After 5000 ms the pump gives up on a zero send only if channel.dwlau
							// is set; otherwise it retries every millisecond.
							if (elapsed > 5000 && channel.dwlau)
							{
								context.yadxg(scnxi.Info, cf.cu(26627), Array.Empty<object>());
								finished = true;
								break;
							}
							Thread.Sleep(1);
						}
					}
					if (finished)
					{
						break;
					}
				}
				if (!finished)
				{
					return;
				}
				bool last;
				int? code;
				lock (syncRoot)
				{
					// Only the last pump to finish calls channel.ncyfr and, if the process already
					// exited, sends its exit code; otherwise OnProcessExited sends it.
					activeWriters--;
					last = activeWriters == 0;
					code = exitCode;
				}
				if (!last)
				{
					return;
				}
				channel.ncyfr();
				if (code.HasValue)
				{
					channel.ztdvk(code);
				}
			}
			catch (Exception ex)
			{
				context.tnhzv(channel, ex);
			}
		}

		void ydmtz.pvjlu(byte[] buffer, int offset, int count)
		{
			lqvle.yqmdq(buffer, offset, count);
			Stream input = inputWriter;
			// Locking on the writer orders this write against nkxea and mukvm, which set
			// inputClosed under the same lock before closing the stream.
			lock (input)
			{
				if (!inputClosed)
				{
					inputWriter.Write(buffer, offset, count);
				}
			}
		}

		void ydmtz.nkxea()
		{
			Stream input = inputWriter;
			lock (input)
			{
				inputClosed = true;
			}
			inputWriter.Close();
		}

		void ydmtz.mukvm()
		{
			Stream input = inputWriter;
			lock (input)
			{
				inputClosed = true;
				// Setting closing makes pumps blocked on a full channel stop instead of retrying.
				closing = true;
			}
			inputWriter.Close();
			sssou process = currentProcess;
			if (process != null)
			{
				process.Cancel();
			}
			mainProcess.Cancel();
			// Processes get 1000 ms to stop after Cancel; if the main process has not stopped by
			// then, both are aborted once every pipe has had kijdq called.
			bool stopped = mainProcess.Wait(1000);
			inputPipe.kijdq();
			lock (syncRoot)
			{
				if (outputPipe != null)
				{
					outputPipe.kijdq();
				}
				if (errorPipe != null)
				{
					errorPipe.kijdq();
				}
			}
			if (stopped)
			{
				return;
			}
			if (process != null)
			{
				process.Abort();
			}
			mainProcess.Abort();
		}

		private void OnProcessExited(object sender, EventArgs e)
		{
			bool last;
			lock (syncRoot)
			{
				// Closing the write ends lets each pump read end of stream and finish; if no pipe
				// was created or all pumps are done, the exit code is sent here.
				if (outputPipe != null)
				{
					outputPipe.avtfz.Close();
				}
				if (errorPipe != null)
				{
					errorPipe.avtfz.Close();
				}
				exitCode = mainProcess.ExitCode;
				last = activeWriters == 0;
			}
			if (last)
			{
				channel.ztdvk(mainProcess.ExitCode);
			}
		}

		private void PumpStandardOutput()
		{
			PumpOutput(null, outputPipe.qdszd);
		}

		private void PumpStandardError()
		{
			PumpOutput(2, errorPipe.qdszd);
		}
	}
}
