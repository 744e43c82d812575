/*
 * Runs a shell or exec session over a channel: client input goes through one pipe to the running
 * process, while output and error each get their own pipe, drained by a background thread that
 * forwards the bytes to the channel. The expected order is optional terminal setup (nryyh), then
 * puooq, which creates the input pipe and main process, then cweci, which starts the process. The
 * exit code is sent by whichever finishes last, the process-exit handler or the last sender
 * thread; they coordinate through activeSenders and exitCode under syncRoot. zsgkp cancels
 * everything, waits up to one second and then aborts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Rebex.Net.Servers;

namespace wvwnv {
internal class VirtualShellChannel : izjmk, pczks {
	private const int StopTimeout = 1000;
	private const int KillTimeout = 1000;
	private readonly object syncRoot;
	private readonly string name;
	private readonly zruuv server;
	private readonly ShellType shellType;
	private tirks inputPipe;
	private Stream inputWriter;
	private Stream inputReader;
	private tirks outputPipe;
	private tirks errorPipe;
	private int activeSenders;
	private Nullable<int> exitCode;
	private udegh channel;
	private ocewb terminal;
	private sfrxn mainProcess;
	private sfrxn childProcess;
	private Thread errorThread;
	private Thread outputThread;
	private bool aborted;
	private bool inputClosed;
	private string terminalType;
	private int columns;
	private int rows;
	private readonly gtqyn fileSystem;
	private string currentDirectory;
	private readonly Dictionary<string, string> environment;
	public VirtualShellChannel(zruuv server, ShellType shellType, string name) {
		syncRoot = new object();
		environment = new Dictionary<string, string>();
		this.server = server;
		this.name = name;
		this.shellType = shellType;
		fileSystem = server.alhuz();
		if(fileSystem == null) {
			fileSystem = new ornfz();
		}

		currentDirectory = server.oknxu();
		// HOME is set before the check, so it keeps the server's path even when the working
		// directory falls back to "/".
		environment["HOME"] = currentDirectory;
		ifuyx homeItem = fileSystem.wmbxv(currentDirectory);
		if(homeItem == null || homeItem.owkud != Rebex.IO.ItemType.Directory) {
			currentDirectory = "/";
		}

		environment["USER"] = this.server.dfsqu;
		environment["SHELL"] = this.server.cvbhz<string>(ccdkf.crhdk, "bash");
		environment["HOSTNAME"] = this.server.cvbhz<string>(ccdkf.jyaps, "localhost");
		environment["PWD"] = currentDirectory;
		environment["OSTYPE"] = this.server.cvbhz<string>(ccdkf.ntnle, "Rebex Virtual Shell");
		environment["OSVERSION"] = this.server.cvbhz<string>(ccdkf.zshgo, "1.0");
	}

	public zruuv Server { get { return this.server; } }
	string pczks.qwtnr { get { return this.name; } }
	string izjmk.dwgli { get { return "shell"; } }
	/// <summary>
	/// This reads inputPipe, so it is only valid after puooq has run.
	/// </summary>
	int izjmk.vtowk { get { return this.inputPipe.qeola; } }
	udegh pczks.smjaq { get { return this.channel; } }
	/// <summary>
	/// This may run before puooq; UpdateTerminal then does nothing until puooq creates the terminal
	/// and calls it again.
	/// </summary>
	void izjmk.nryyh(string terminalType, int columns, int rows) {
		this.terminalType = terminalType;
		this.columns = columns;
		this.rows = rows;
		this.UpdateTerminal();
	}

	private void UpdateTerminal() {
		if(this.terminal != null) {
			this.terminal.ixgqk(this.terminalType, this.columns, this.rows);
			this.environment["TERM"] = this.terminalType;
			this.environment["COLUMNS"] = this.columns.ToString();
			this.environment["ROWS"] = this.rows.ToString();
		}
	}

	void izjmk.puooq(udegh channel, string command) {
		this.channel = channel;
		this.environment["SSH_CLIENT"] = this.channel.trphk;
		this.inputPipe = new tirks(131072);
		this.inputPipe.canir(delegate(object sender, EventArgs e) {
			this.channel.jnahd();
		});

		this.inputWriter = this.inputPipe.flswx;
		this.inputReader = this.inputPipe.jsoou;
		// Only the first call creates the main process; a null command means an interactive shell,
		// otherwise the command is passed to xziqb.
		if(this.mainProcess == null) {
			if(command == null) {
				this.server.nbbib(Rebex.LogLevel.Debug, "Starting 'shell' subsystem.", new object[0]);
			} else {
				this.server.nbbib(Rebex.LogLevel.Debug, "Starting 'exec' subsystem for: {0}.", new object[] {
					command
				});
			}

			this.mainProcess = new xziqb(this, command);
		}

		// A terminal is created only if nryyh set a terminal type before this call.
		if(this.terminalType != null) {
			this.terminal = new ocewb(this);
			this.UpdateTerminal();
		}
	}

	void izjmk.cweci() {
		// Closing the write ends makes the sender threads read end-of-stream and finish. The exit
		// code is recorded together with the sender count under the lock, so if senders are still
		// running, the last of them sends the code instead.
		this.mainProcess.vchbo += delegate(object sender, EventArgs e) {
			bool noSenders;
			object obj = this.syncRoot;
			lock(obj) {
				if(this.outputPipe != null) {
					this.outputPipe.flswx.Close();
				}

				if(this.errorPipe != null) {
					this.errorPipe.flswx.Close();
				}

				this.exitCode = new int?(this.mainProcess.ExitCode);
				noSenders = this.activeSenders == 0;
			}

			if(noSenders) {
				this.channel.tpiek(new int?(this.mainProcess.ExitCode));
			}
		};
		// The exit handler is attached before Execute is called; mainProcess exists only after
		// puooq.
		this.mainProcess.Execute();
	}

	Stream pczks.bptpi() {
		return this.inputReader;
	}

	/// <summary>
	/// The first call creates the output pipe and its sender thread and counts one more active
	/// sender; later calls return the same write end.
	/// </summary>
	Stream pczks.pdsdy() {
		object obj = this.syncRoot;
		lock(obj) {
			if(this.outputPipe == null) {
				this.activeSenders++;
				this.outputPipe = new tirks(16384);
				this.outputThread = new Thread(delegate() {
					// No data type selects the plain ulkao send path, while the error pipe passes
					// 2 to wtuem.
					this.SendData(default(Nullable<int>), this.outputPipe.jsoou);
				});

				this.outputThread.IsBackground = true;
				this.outputThread.Name = Thread.CurrentThread.Name + ".OutputSender";
				this.outputThread.Start();
			}

			return this.outputPipe.flswx;
		}
	}

	Stream pczks.bpysv() {
		object obj = this.syncRoot;
		lock(obj) {
			if(this.errorPipe == null) {
				this.activeSenders++;
				this.errorPipe = new tirks(16384);
				this.errorThread = new Thread(delegate() {
					this.SendData(new int?(2), this.errorPipe.jsoou);
				});

				this.errorThread.IsBackground = true;
				this.errorThread.Name = Thread.CurrentThread.Name + ".ErrorSender";
				this.errorThread.Start();
			}

			return this.errorPipe.flswx;
		}
	}

	/// <summary>
	/// Forwards a stream to the channel in chunks of up to 16384 bytes, resending the remainder
	/// after partial sends. For example, if 10000 of 16384 bytes are accepted, the next call sends
	/// 6384 bytes from offset 10000. The loop ends on end-of-stream, a disposed stream, abort,
	/// three minutes spent on one chunk, or five seconds with nothing accepted while channel.fmrzs
	/// is true.
	/// </summary>
	private void SendData(Nullable<int> dataType, Stream source) {
		byte[] array = new byte[16384];
		bool flag = false;
		try {
			for(; ; ) {
				int num;
				try {
					num = source.Read(array, 0, array.Length);
				} catch(ObjectDisposedException) {
					flag = true;
					break;
				}

				if(num == 0) {
					flag = true;
					break;
				}

				// The timer restarts for every chunk, so the 180000 ms limit applies per chunk,
				// not to the whole stream.
				int tickCount = Environment.TickCount;
				int offset = 0;
				for(; ; ) {
					int sent;
					if(dataType.HasValue) {
						sent = this.channel.wtuem(dataType.Value, array, offset, num);
					} else {
						sent = this.channel.ulkao(array, offset, num);
					}

					if(sent == num) {
						break;
					}

					offset += sent;
					num -= sent;
					if(this.aborted) {
						flag = true;
						break;
					}

					int elapsed = Environment.TickCount - tickCount;
					if(elapsed > 180000) {
						this.server.nbbib(Rebex.LogLevel.Info, "Timed out while sending data, closing channel.", new object[0]);
						flag = true;
						break;
					}

					if(sent == 0) {
						if(elapsed > 5000 && this.channel.fmrzs) {
							this.server.nbbib(Rebex.LogLevel.Info, "Timed out while sending data through half-closed channel.", new object[0]);
							flag = true;
							break;
						}

						// The 1 ms sleep happens only when nothing was accepted, so the retry loop
						// does not spin.
						Thread.Sleep(1);
					}
				}

				if(flag) {
					break;
				}
			}

			if(flag) {
				bool lastSender;
				Nullable<int> nullable;
				object obj = this.syncRoot;
				// Only the last sender calls bcyvb, and it sends the exit code only if the process
				// has already exited; otherwise the exit handler sends it.
				lock(obj) {
					this.activeSenders--;
					lastSender = this.activeSenders == 0;
					nullable = this.exitCode;
				}

				if(lastSender) {
					this.channel.bcyvb();
					if(nullable.HasValue) {
						this.channel.tpiek(nullable);
					}
				}
			}
		} catch(Exception ex) {
			this.server.lqqit(this.channel, ex);
		}
	}

	/// <summary>
	/// Writing under the inputWriter lock keeps a write from interleaving with a close; input that
	/// arrives after a close is dropped.
	/// </summary>
	void izjmk.lmdvr(byte[] buffer, int offset, int count) {
		arrsu.kakla(buffer, offset, count);
		object obj = this.inputWriter;
		lock(obj) {
			if(!this.inputClosed) {
				this.inputWriter.Write(buffer, offset, count);
			}
		}
	}

	void izjmk.gfudk() {
		object obj = this.inputWriter;
		lock(obj) {
			// The flag is set under the lock before the stream is closed, so no later write
			// reaches a closed stream.
			this.inputClosed = true;
		}

		this.inputWriter.Close();
	}

	/// <summary>
	/// Setting aborted also stops the sender loops. The child is copied to a local because bgzdh
	/// clears the field. Processes are cancelled first, all pipes are closed after a wait of up to
	/// 1000 ms, and Abort is used only if the main process has not finished by then.
	/// </summary>
	void izjmk.zsgkp() {
		object obj = this.inputWriter;
		lock(obj) {
			this.inputClosed = true;
			this.aborted = true;
		}

		this.inputWriter.Close();
		sfrxn child = this.childProcess;
		if(child != null) {
			child.Cancel();
		}

		this.mainProcess.Cancel();
		bool flag = this.mainProcess.Wait(1000);
		this.inputPipe.sydmu();
		obj = this.syncRoot;
		lock(obj) {
			if(this.outputPipe != null) {
				this.outputPipe.sydmu();
			}

			if(this.errorPipe != null) {
				this.errorPipe.sydmu();
			}
		}

		if(!flag) {
			if(child != null) {
				child.Abort();
			}

			this.mainProcess.Abort();
		}
	}

	string pczks.rjcmk {
		get {
			return this.currentDirectory;
		}
		set {
			this.currentDirectory = value;
			// PWD is kept in step with the current directory.
			this.environment["PWD"] = value;
		}
	}

	gtqyn pczks.bjzdr { get { return this.fileSystem; } }
	Dictionary<string, string> pczks.ffbpx { get { return this.environment; } }
	ocewb pczks.ajtyr { get { return this.terminal; } }
	bool pczks.hsfam { get { return this.terminalType != null; } }
	bool pczks.ptqal(string command) {
		// In an Scp shell every command satisfies this; otherwise only the exact command "exit"
		// does.
		return this.shellType == ShellType.Scp || command == "exit";
	}

	/// <summary>
	/// Runs the child synchronously and waits with no timeout. The field lets zsgkp cancel the
	/// child meanwhile, and the finally clears it even if Execute or Wait throws.
	/// </summary>
	int pczks.bgzdh(sfrxn process) {
		int result;
		try {
			this.childProcess = process;
			process.Execute();
			process.Wait(-1);
			result = process.ExitCode;
		} finally {
			this.childProcess = null;
		}

		return result;
	}
}
}
