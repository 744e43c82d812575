/*
 * Runs an SSH "shell" channel subsystem. It keeps per-session state (current directory,
 * environment variables, terminal size) and hands input, output and error streams over the channel
 * to a command processor through the zlfyl members. hslvg must run first: it stores the outgoing
 * channel and creates a default bavck processor if none was given. nayow then starts
 * RunProcessingLoopAsync, which runs the processor, records its exit code and then stops the
 * channel. eaveo stops the running command and the processor, shuts the streams and closes the
 * channel with the recorded exit status. cgepx then disposes the token sources and streams.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.IO;
using Rebex.IO.FileSystemProviders;


namespace ityul
{
	/// <summary>
	/// Basic interactive shell implementation based on <see cref="idheg"/> (a SSH protocol channel).
	/// </summary>
	internal class axbbh
		: idheg, zlfyl
	{
		// string constants
		private const string ChannelNotSetMessage = "IOutgoingChannel is not set. Call InitializeAsync first.";
		private const string StopRequestedMessage = "Invalid lifecycle. Shell stop requested.";
		private const string AlreadyInitializedMessage = "Invalid lifecycle. Shell already initialized.";


		// stop timeout
		private const int StopTimeout = 1000;  // [ms]


		// synchronization
		private readonly object syncRoot;


		// states

		private readonly string originalUserName;

		/// <summary>
		/// Session context that supplies the file system, home directory, user name, encoding,
		/// configured values and logging.
		/// </summary>
		private readonly uvssn context;
		private readonly ShellType shellType;



		#region channels

		/// <summary>
		/// Created by the public constructor with a 131072-byte buffer and owned by this shell.
		/// </summary>
		private readonly SshChannelReadStream reader;

		/// <summary>
		/// Both writers stay null until first requested through qdldz or dglfo, which create them
		/// under syncRoot.
		/// </summary>
		private SshChannelWriteStream writer;
		private SshChannelWriteStream errorWriter;

		#endregion


		// subsystem processing

		private eigfx terminal;

		/// <summary>
		/// Starts as CompletedProcessing, so eaveo's IsCompleted check treats a shell whose loop
		/// never started as already exited.
		/// </summary>
		private zqpvy<int?> processingTask;
		private pzppf processor;
		/// <summary>
		/// Set while dwkde or jrioo runs a command and reset to null afterwards, so eaveo can stop
		/// that command.
		/// </summary>
		private pzppf currentCommand;


		// terminal information

		private String terminalType;
		private int columns;
		private int rows;


		// environment variables

		private readonly djuim fileSystem;
		/// <summary>
		/// The xkecc setter keeps this in step with the PWD environment entry.
		/// </summary>
		private string currentDirectory;
		private readonly axats<String, String> environment;


		// stopping 

		private readonly fitpf stopSource;
		/// <summary>
		/// stopSource cancels the processing loop; executeSource is cancelled by eaveo to end the
		/// waits in dwkde and jrioo.
		/// </summary>
		private readonly fitpf executeSource;


		// remote exit status

		private int? exitStatus;


		/// <summary>
		/// Shared by the output and error writers.
		/// </summary>
		private readonly dqdia outputControl;


		/// <summary>
		/// Set once by hslvg; a second call throws.
		/// </summary>
		private guldy outgoingChannel;




		/// <summary>
		/// Delegates to the private constructor with a new read stream, which becomes the
		/// base-class input.
		/// </summary>
		public axbbh(uvssn p0, ShellType p1, string p2, pzppf p3 = null)
			: this(p0, p1, p2, new SshChannelReadStream(131072, null, vywsq.jkfec), p3)
		{

		}
		/// <summary>
		/// Builds the initial environment. The file system falls back to kbnhc when the context
		/// yields none. The check below keeps HOME at the configured path but moves the current
		/// directory to "/" when that path is not an existing directory, e.g. a missing "/home/u"
		/// gives HOME="/home/u" and PWD="/".
		/// </summary>
		private axbbh(uvssn p0, ShellType p1, string p2, SshChannelReadStream p3 = null, pzppf p4 = null)
			: base(p3, ShellLogWriter.Create(p0))
		{
			syncRoot = new object();

			reader = p3;
			p3.SetOwner(this);

			environment = new axats<string, string>();
			context = p0;
			originalUserName = p2;
			shellType = p1;

			fileSystem = p0.ylijq();
			if (fileSystem == null)
			{
				fileSystem = new kbnhc();
			}

			currentDirectory = p0.axonr();

			environment["HOME"] = currentDirectory;
			// home directory might not exist, default to root, and don't fail
			pwtjz home_stat = fileSystem.errce(currentDirectory);
			if (home_stat == null || home_stat.dqjqb != Rebex.IO.ItemType.Directory)
			{
				if (currentDirectory != "/")
				{
					fileSystem.errce("/");
					currentDirectory = "/";
				}
			}

			environment["USER"] = context.kjpie;
			// Each eyrkg call reads a configured value and uses the second argument when it is not
			// set.
			environment["SHELL"] = context.eyrkg(evhjm.goddz, "bash");
			environment["HOSTNAME"] = context.eyrkg(evhjm.htaca, "localhost");
			environment["PWD"] = currentDirectory;

			environment["OSTYPE"] = context.eyrkg(evhjm.pgwgq, "Rebex Virtual Shell");
			environment["OSVERSION"] = context.eyrkg(evhjm.yhfrr, "1.0");

			stopSource = new fitpf();
			executeSource = new fitpf();
			processingTask = CompletedProcessing;

			outputControl = new dqdia();
			outputControl.rtudo();

			processor = p4;
		}



		#region idheg
		public override string rqslv
		{
			get { return "shell"; }
		}


		public override Type kssep
		{
			get { return GetType(); }
		}




		public guldy qwgjc
		{
			get { return outgoingChannel; }
		}


		/// <summary>
		/// Awaits the channel's gjiyj only when a channel has been set; otherwise it does nothing.
		/// </summary>
		protected override async yrpio yxbej()
		{
			guldy channel = outgoingChannel;
			if (channel != null)
			{
				await tmirz.zamqo(channel.gjiyj(), false);
			}
		}


		/// <summary>
		/// Stores the PTY parameters. They are applied only if a terminal object already exists; if
		/// this arrives after hslvg, terminal is still null and the values are only stored.
		/// </summary>
		protected override void cgtgq(string p0, int p1, int p2)
		{
			terminalType = p0;
			columns = p1;
			rows = p2;

			ApplyTerminalSettings();
		}


		/// <summary>
		/// TERM, COLUMNS and ROWS are written only together with a live terminal, so the
		/// environment matches what the terminal was given.
		/// </summary>
		private void ApplyTerminalSettings()
		{
			// if subsystem processor is set
			eigfx subsys = terminal;
			if (subsys != null)
			{
				subsys.abzlg(terminalType, columns, rows);

				environment["TERM"] = terminalType;
				environment["COLUMNS"] = columns.ToString();
				environment["ROWS"] = rows.ToString();
			}
		}


		/// <summary>
		/// p1 is the command text for exec, or null for an interactive shell. Both branches
		/// construct bavck with it and differ only in the log message. A processor passed to the
		/// constructor is kept as is.
		/// </summary>
		protected override yrpio hslvg(guldy p0, string p1)
		{
			if (outgoingChannel != null)
			{
				throw new InvalidOperationException(AlreadyInitializedMessage);
			}
			outgoingChannel = p0;

			environment["SSH_CLIENT"] = p0.iuxlk;

			if (processor == null)
			{
				// no processing method was provided
				if (p1 != null)
				{
					context.mlwiy(LogLevel.Debug, "Starting 'exec' subsystem for: {0}.", p1);
					processor = new bavck(this, context, p1);
				}
				else
				{
					context.ypshl(LogLevel.Debug, "Starting 'shell' subsystem.");
					processor = new bavck(this, context, p1);
				}
			}
			// A terminal is created here only when a PTY request was seen before this call.
			if (terminalType != null)
			{
				// already received PTY request
				terminal = new eigfx(this);
				ApplyTerminalSettings();
			}

			return prepw.vcurh;
		}


		/// <summary>
		/// Requires hslvg to have run and no stop to be pending. It starts the loop on a new task,
		/// passing the stop token so eaveo can cancel it.
		/// </summary>
		protected override yrpio nayow()
		{
			if (outgoingChannel == null)
			{
				throw new InvalidOperationException(ChannelNotSetMessage);
			}
			if (jptzp.yvydb)
			{
				throw new InvalidOperationException(StopRequestedMessage);
			}

			processingTask = prepw.pjdnv<int?>(() => RunProcessingLoopAsync(stopSource.tduts));

			return prepw.vcurh;
		}


		/// <summary>
		/// The same flag that apxdc, qdldz and dglfo check before handing out a stream.
		/// </summary>
		bool zlfyl.hxvot
		{
			get { return jptzp.yvydb; }
		}

		Stream zlfyl.apxdc()
		{
			if (jptzp.yvydb)
			{
				throw new InvalidOperationException(StopRequestedMessage);
			}

			return reader;
		}

		/// <summary>
		/// Double-checked locking: the unlocked null test avoids the lock once the writer exists,
		/// and the second test inside the lock stops two callers from each creating one. The error
		/// writer below differs only in its last constructor argument.
		/// </summary>
		Stream zlfyl.qdldz()
		{
			if (writer == null)
			{
				lock (syncRoot)
				{
					if (outgoingChannel == null)
					{
						throw new InvalidOperationException(ChannelNotSetMessage);
					}
					if (jptzp.yvydb)
					{
						throw new InvalidOperationException(StopRequestedMessage);
					}

					if (writer == null)
					{
						writer = new SshChannelWriteStream(outgoingChannel, this, outputControl, vywsq.Default, -1);
					}
				}
			}

			return writer;
		}

		Stream zlfyl.dglfo()
		{
			if (errorWriter == null)
			{
				lock (syncRoot)
				{
					if (outgoingChannel == null)
					{
						throw new InvalidOperationException(ChannelNotSetMessage);
					}
					if (jptzp.yvydb)
					{
						throw new InvalidOperationException(StopRequestedMessage);
					}

					if (errorWriter == null)
					{
						errorWriter = new SshChannelWriteStream(outgoingChannel, this, outputControl, vywsq.Default, 2);
					}
				}
			}

			return errorWriter;
		}


		// called by the base class to stop the channel
		protected override async yrpio eaveo(sjztq p0)
		{
			// Steps run in this order: interrupt the current command; stop the processor unless
			// the reason is zlhcu (the reason the loop passes when it ends on its own); finish the
			// command; cancel executeSource; stop the streams; close the channel. Failures at each
			// step are logged and the remaining steps still run.
			SshChannelReadStream currentReader;
			SshChannelWriteStream currentWriter;
			SshChannelWriteStream currentErrorWriter;

			guldy channel;

			pzppf consumer = processor;
			pzppf command = currentCommand;
			if (command != null)
			{
				try
				{
					// stop input consumer
					command.ejvia();
				}
				catch (Exception ex)
				{
					context.mlwiy(LogLevel.Error, "Shell.DoStopSshChannelSubsystemCore encountered an error: {0}", ex);
					context.updso(outgoingChannel, ex);
				}
			}


			// When the loop is still running, the processor gets StopTimeout (1000 ms) to finish
			// after wxolz. After that the stop token is cancelled and the task is awaited with no
			// limit.
			if (p0 != sjztq.zlhcu && consumer != null)
			{
				try
				{
					processor.ejvia();
				}
				catch (Exception ex)
				{
					context.mlwiy(LogLevel.Error, "Shell.DoStopSshChannelSubsystemCore encountered an error: {0}", ex);
					context.updso(outgoingChannel, ex);
				}

				if (processingTask.IsCompleted)
				{
					// already exited
				}
				else
				{
					try
					{
						processor.wxolz();
						// A timeout is passed to updso but is not logged as an error, and the
						// forced stop below follows.
						await tmirz.ymuij<int?>(
							lwnlm.nosxc<int?>(processingTask, TimeSpan.FromMilliseconds(StopTimeout))
							, false);
					}
					catch (TimeoutException ex)
					{
						// (ignore on timeout)
						context.updso(outgoingChannel, ex);
					}
					catch (Exception ex)
					{
						context.mlwiy(LogLevel.Error, "Shell.DoStopSshChannelSubsystemCore encountered an error: {0}", ex);
						context.updso(outgoingChannel, ex);
					}


					// request the processing loop to stop
					try
					{
						stopSource.owjsk();
						await tmirz.ymuij<int?>(processingTask, false);
					}
					catch (Exception ex)
					{
						context.mlwiy(LogLevel.Error, "Shell.DoStopSshChannelSubsystemCore encountered an error: {0}", ex);
						context.updso(outgoingChannel, ex);
					}
				}
			}


			if (command != null)
			{
				try
				{
					command.wxolz();
				}
				catch (Exception ex)
				{
					context.mlwiy(LogLevel.Error, "Shell.DoStopSshChannelSubsystemCore encountered an error: {0}", ex);
				}
			}


			// Ends any command wait still pending in dwkde or jrioo.
			executeSource.owjsk();


			// Reads the stream fields under the same lock that qdldz and dglfo use when creating
			// writers.
			lock (syncRoot)
			{
				currentReader = reader;
				currentWriter = writer;
				currentErrorWriter = errorWriter;
			}


			if (currentReader != null)
			{
				try
				{
					await tmirz.zamqo(currentReader.StopIoAsync(), false);
				}
				catch (Exception ex)
				{
					context.mlwiy(LogLevel.Error, "DoStopSshChannelSubsystemCore encountered an error: {0}", ex);
				}
			}


			if (currentWriter != null)
			{
				try
				{
					await tmirz.zamqo(currentWriter.StopIoAsync(), false);
				}
				catch (Exception ex)
				{
					context.mlwiy(LogLevel.Error, "DoStopSshChannelSubsystemCore encountered an error: {0}", ex);
				}
			}
			if (currentErrorWriter != null)
			{
				try
				{
					await tmirz.zamqo(currentErrorWriter.StopIoAsync(), false);
				}
				catch (Exception ex)
				{
					context.mlwiy(LogLevel.Error, "DoStopSshChannelSubsystemCore encountered an error: {0}", ex);
				}
			}


			// close the channel output

			channel = outgoingChannel;
			try
			{
				if (channel != null)
				{
					int? status = exitStatus;
					// exitStatus is null when the loop never produced an exit code, such as after
					// cancellation or failure.
					await tmirz.zamqo(channel.ldcpl(status), false);
				}
			}
			catch (Exception ex)
			{
				// ignore the exception only if the channel is closed (already broken)
				SshException sshEx = ex as SshException;
				// Only an SshException with tfwgo set goes unlogged; all other exceptions are
				// logged.
				if (sshEx == null || !sshEx.tfwgo)
				{
					// log all other kinds of errors
					context.mlwiy(LogLevel.Error, "Error while closing SSH channel: {0}", ex);
				}
			}
		}


		/// <summary>
		/// The base cleanup runs first, then the token sources and any streams that were created
		/// are disposed.
		/// </summary>
		protected override async yrpio cgepx()
		{
			await tmirz.zamqo(base.cgepx(), false);

			stopSource.Dispose();
			executeSource.Dispose();

			if (reader != null)
			{
				await tmirz.zamqo(((ioipk)reader).jocad(), false);
			}
			if (writer != null)
			{
				await tmirz.zamqo(((ioipk)writer).jocad(), false);
			}
			if (errorWriter != null)
			{
				await tmirz.zamqo(((ioipk)errorWriter).jocad(), false);
			}
		}
		#endregion

		#region zlfyl

		string zlfyl.qlnup
		{
			get { return originalUserName; }
		}

		string zlfyl.pvxzu
		{
			get { return context.kjpie; }
		}

		Encoding zlfyl.iforb
		{
			get { return context.qrelz(); }
		}

		string zlfyl.xkecc
		{
			get
			{
				return currentDirectory;
			}
			set
			{
				currentDirectory = value;
				environment["PWD"] = value;
			}
		}

		djuim zlfyl.vlzom
		{
			get { return fileSystem; }
		}

		IDictionary<string, string> zlfyl.yqhlg
		{
			get { return environment; }
		}

		eigfx zlfyl.dombf
		{
			get { return terminal; }
		}

		/// <summary>
		/// True once a PTY request has supplied a terminal type.
		/// </summary>
		bool zlfyl.snzud
		{
			get { return terminalType != null; }
		}


		/// <summary>
		/// For ShellType.Scp every command matches; otherwise only the exact text "exit" does.
		/// </summary>
		bool zlfyl.zmbis(string p0)
		{
			if (shellType == ShellType.Scp)
			{
				return true;
			}

			if (p0 == "exit")
			{
				return true;
			}

			return false;
		}


		/// <summary>
		/// Both the caller's token and the execute token are checked before anything runs. If the
		/// caller's token can be cancelled, the two are linked, so either one ends the wait. Only
		/// that linked source is disposed in finally, never the shared executeSource.
		/// </summary>
		async zqpvy<int> zlfyl.dwkde(pzppf p0, zrbod p1)
		{
			p1.koamj();

			fitpf dependency = executeSource;
			dependency.tduts.koamj();

			if (p1.nwvpl)
			{
				// combine with the caller's cancellation
				dependency = fitpf.nekyg(new zrbod[] { dependency.tduts, p1 });
			}
			try
			{
				currentCommand = p0;

				await tmirz.zamqo(p0.dxvxu(dependency.tduts), false);

				return await tmirz.ymuij<int>(
					lwnlm.gokds<int>(p0.ezixs, dependency.tduts)
					, false);
			}
			finally
			{
				if (dependency != executeSource)
				{
					dependency.Dispose();
				}

				currentCommand = null;
			}
		}


		/// <summary>
		/// A synchronous form of dwkde. It starts the command with wlvqc, blocks until ezixs
		/// completes or executeSource is cancelled, then returns the result. Errors are logged and
		/// rethrown.
		/// </summary>
		int zlfyl.jrioo(pzppf p0)
		{
			try
			{
				fitpf source = executeSource;

				// process the request
				currentCommand = p0;
				p0.wlvqc();

				tmirz.cmhtu(lwnlm.gokds<int>(p0.ezixs, source.tduts));
				return tmirz.mnlee<int>(p0.ezixs);
			}
			catch (Exception ex)
			{
				context.mlwiy(LogLevel.Error, "Shell.Execute encountered an error: {0}", ex);
				throw;
			}
			finally
			{
				currentCommand = null;
			}
		}


		void zlfyl.glxqu(Exception p0)
		{
			context.updso(outgoingChannel, p0);
		}


		void zlfyl.pwcza(LogLevel p0, string p1)
		{
			context.ypshl(p0, p1);
		}

		#endregion


		/// <summary>
		/// An already-completed task with a null result.
		/// </summary>
		private static readonly zqpvy<int?> CompletedProcessing
			= prepw.hvgly<int?>(null);


		/// <summary>
		/// Start shell processing loop that keeps getting the exit code until stopped or the remote process exits.
		/// </summary>
		private async zqpvy<int?> RunProcessingLoopAsync(zrbod p0)
		{
			// Waits for feitc, runs the processor bounded by the stop token, then awaits its exit
			// code. Cancellation leaves the code null, and other errors are logged and reported.
			// The finally block stores the result in exitStatus before the loop stops the channel
			// itself with reason zlhcu, so eaveo has the status when it closes the channel.
			context.ypshl(LogLevel.Debug, "Shell.RunProcessingLoopAsync started.");

			int? exit_code = null;

			try
			{
				await tmirz.zamqo(feitc, false);

				await tmirz.zamqo(
					lwnlm.yecny(processor.dxvxu(p0), p0)
					, false);

				exit_code = await tmirz.ymuij<int>(
					lwnlm.gokds<int>(processor.ezixs, p0)
					, false);
			}
			catch (OperationCanceledException)
			{
				// (ignore on cancel)
				context.ypshl(LogLevel.Debug, "Shell.RunProcessingLoopAsync canceled.");
			}
			catch (Exception ex)
			{
				context.mlwiy(LogLevel.Error, "Shell.RunProcessingLoopAsync failed with error: {0}", ex);
				context.updso(outgoingChannel, ex);
			}
			finally
			{
				exitStatus = exit_code;
			}


			// stop the shell on exit
			try
			{
				await tmirz.zamqo(qmpeh(sjztq.zlhcu), false);

				context.ypshl(LogLevel.Debug, "Shell.RunProcessingLoopAsync finished.");
			}
			catch (Exception ex)
			{
				context.mlwiy(LogLevel.Debug, "Shell.RunProcessingLoopAsync failed when calling Stop: {0}", ex);
				context.updso(outgoingChannel, ex);
			}

			return exit_code;
		}


		/// <summary>
		/// Routes the base channel's log output to the session context. Overloads that carry binary
		/// data log only the message text.
		/// </summary>
		private class ShellLogWriter : ILogWriter
		{
			private readonly uvssn owner;
			private LogLevel level;

			/// <summary>
			/// Rejects a null context and wraps the writer in vedye for axbbh with object id 0.
			/// </summary>
			public static vedye Create(uvssn context)
			{
				if (context == null)
				{
					throw new ArgumentNullException("context");
				}

				return new vedye(typeof(axbbh), 0, new ShellLogWriter(context));
			}

			private ShellLogWriter(uvssn context)
			{
				owner = context;
				Level = LogLevel.Verbose;
			}

			public LogLevel Level
			{
				get { return level; }
				set { level = value; }
			}

			void ILogWriter.Write(LogLevel level, Type objectType, int objectId, string area, string message)
			{
				owner.mlwiy(level, "{0}", message);
			}

			void ILogWriter.Write(LogLevel level, Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length)
			{
				owner.mlwiy(level, "{0} [data not logged]", message);
			}
		}
	}
}
