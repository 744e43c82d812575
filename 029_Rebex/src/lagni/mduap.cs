using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace lagni
{
	/// <summary>
	/// Processes SSH channel subsystem.
	/// </summary>
	[SuppressMessage("Design", "CA1063:Implement IDisposable Correctly")]
	internal abstract class mduap : mbpbc, yrtwy, dtjic
	{
		private const string InvalidLifecycleMessage = "Invalid SshChannelSubsystem lifecycle. Start method must be called exactly once.";
		private const int FlagSet = 1;

		private const int FlagClear = 0;

		private readonly zdxhe logger;
		private readonly int protocolId;
		private readonly SshChannelReadStream channel;
		private readonly lhuns receiver;
		private readonly dvmob<vyykz> stopped;
		private readonly dvmob<vyykz> initialized;
		private int disposeCount;
		private readonly smszp writePipeline;

		/// <summary>
		/// Gets a value indicating whether the end of incoming data was signalled.
		/// </summary>
		public bool vdsfg { get; private set; }

		protected abstract void wpgnh (string signal, int status, int lineno);
		protected abstract Task pquoo (qcfml channel, string args);
		protected abstract Task qryyi ();
		protected abstract Task bufwu (tdozx reason);
		protected abstract Task qddur ();

		protected mduap (SshChannelReadStream receiver, zdxhe logger)
		{
			if (receiver == null)
				throw new ArgumentNullException ("receiver");
			if (logger == null)
				throw new ArgumentNullException ("logger");

			this.receiver = receiver;
			this.channel = receiver;
			this.logger = logger;
			this.writePipeline = new smszp ();
			this.stopped = new dvmob<vyykz> ();
			this.initialized = new dvmob<vyykz> ();
			// Each instance gets a fresh identifier from xklnl<mduap>, which faxrz exposes.
			this.protocolId = xklnl<mduap>.qlhrc ();
		}

		/// <summary>
		/// Logs a message in the SSH category.
		/// </summary>
		/// <param name="level">Log entry level</param>
		/// <param name="message">Log message</param>
		protected void mzahd (LogLevel level, string message)
		{
			logger.qnuoq (level, "SSH", message);
		}

		/// <summary>
		/// Logs log entry with parameters.
		/// </summary>
		/// <typeparam name="T2">Type of the message argument</typeparam>
		/// <param name="level">Log entry level</param>
		/// <param name="message">Log message</param>
		/// <param name="argument">Message argument to use</param>
		[Conditional ("SSH_CHECKED_BUILD")]
		protected void xzjpu<T2> (LogLevel level, string message, T2 argument)
		{
			// The method is marked Conditional, so it compiles only with SSH_CHECKED_BUILD. The
			// level check avoids formatting messages that would be filtered out anyway.
			if (logger == null)
				return;

			if (level < logger.Level)
				return;

			mzahd (level, adgom.uaohe (message, argument));
		}

		/// <summary>
		/// Logs log entry checked build
		/// </summary>
		[Conditional ("SSH_CHECKED_BUILD")]
		protected void qetzt (LogLevel level, string message)
		{
			if (logger == null)
				return;

			if (level < logger.Level)
				return;

			mzahd (level, message);
		}

		/// <summary>
		/// Stops the subsystem processing.
		/// </summary>
		protected virtual Task hdwmr (tdozx reason)
		{
			// Only the first caller whose writePipeline.zijzf() returns true runs bufwu and
			// completes the stopped task. Later callers wait for that task instead, so the stop
			// work runs once.
			return StopCoreAsync();
			async Task StopCoreAsync()
			{
				if (writePipeline.zijzf ())
				{
					try
					{
						await ltlue.qmzbh (bufwu (reason), false);
					}
					catch (Exception ex)
					{
						dahha.hgrzr (logger, LogLevel.Error, "SSH",
							          "SshChannelSubsystem.DoStopAsync finished with error: {0}", ex);
					}
					finally
					{
						initialized.ddjsp ();
						stopped.vjgnv (vyykz.rqihx);
					}
				}
				else if (reason != tdozx.swzna)
				{
					await ltlue.aratg (stopped.zcpmj, false);
				}
			}
		}

		/// <summary>
		/// gets protocol name.
		/// </summary>
		public virtual string gdajx => "SshChannelSubsystem";

		/// <summary>
		/// gets protocol identifier.
		/// </summary>
		public virtual int faxrz => protocolId;

		/// <summary>
		/// gets the type of channel object to be processed by this process object
		/// </summary>
		public virtual Type vpbyj => typeof (SshChannel);

		/// <summary>
		/// gets task, that completes when subsystem is initialized
		/// </summary>
		public Task fvjrf => initialized.zcpmj;

		/// <summary>
		/// gets task that completes, when subsystem processing stops
		/// </summary>
		public Task rvfwr => stopped.zcpmj;

		int mbpbc.gfltj => channel.llauw;

		/// <summary>
		/// Logger
		/// </summary>
		public zdxhe ffeeh => logger;

		/// <summary>
		/// Write queue
		/// </summary>
		public smszp oiveu => writePipeline;

		/// <summary>
		/// Asynchronously runs initialization methods of the SSH subsystem process.
		/// </summary>
		/// <param name="channel">An SSH channel.</param>
		/// <param name="args">Process arguments.</param>
		/// <returns>A task.</returns>
		public Task hlwxk (qcfml channel, string args)
		{
			return InitializeAsyncInternal();
			async Task InitializeAsyncInternal()
			{
				if (channel == null)
					throw new ArgumentNullException ("channel");

				logger.qnuoq (LogLevel.Info, "SSH", "SshChannelSubsystem.InitializeAsync called.");
				await ltlue.qmzbh (pquoo (channel, args), false);
			}
		}

		/// <summary>
		/// Asynchronously runs starting methods of the SSH subsystem process.
		/// </summary>
		/// throws InvalidOperationException in case when subsystem is used in unexpected state
		public Task saief ()
		{
			return StartAsyncInternal();
			async Task StartAsyncInternal()
			{
				// If initialized has already completed, saief was called before or a stop has run,
				// so calling Start a second time is rejected.
				if (initialized.zcpmj.IsCompleted)
					throw new InvalidOperationException (InvalidLifecycleMessage);

				try
				{
					logger.qnuoq (LogLevel.Info, "SSH", "SshChannelSubsystem.StartAsync called.");
					await ltlue.qmzbh (qryyi (), false);
					initialized.vjgnv (vyykz.rqihx);
				}
				catch (Exception ex)
				{
					logger.qnuoq (LogLevel.Info, "SSH",
						          adgom.uaohe ("SshChannelSubsystem.StartAsync failed with exception.", ex));
					initialized.pnzgd (ex);
				}
				finally
				{
					logger.qnuoq (LogLevel.Info, "SSH", "SshChannelSubsystem.StartAsync finished.");
				}
			}
		}

		/// <summary>
		/// process input data asynchronous
		/// </summary>
		/// <param name="bytes">input data</param>
		/// <returns>a task, that runs an asynchronous operation</returns>
		public Task awnff (lqewi<byte> bytes)
		{
			if (bytes.iawts)
			{
				logger.qnuoq (LogLevel.Info, "SSH", "SshChannelSubsystem.ProcessAsync received empty data. Data ignored.");
				return gqifz.nazqk;
			}

			// Once a stop is pending on writePipeline, incoming data is dropped instead of being
			// passed to the receiver.
			if (writePipeline.kkhin)
			{
				logger.qnuoq (LogLevel.Info, "SSH", "SshChannelSubsystem Stop requested. Data in Process method ignored.");
				return gqifz.nazqk;
			}

			// The exception is captured and handled outside the catch block. Then the subsystem is
			// stopped with reason swzna, and the continuation hands the original exception back to
			// the caller.
			Exception exc = null;
			try
			{
				// If sjeav returns false, the receiver did not accept the bytes. That is only
				// logged as discarded, not treated as an error.
				if (!receiver.sjeav (bytes))
				{
					dahha.wijya (logger, LogLevel.Info, "SSH",
						          "SshChannelSubsystem.ProcessAsync - discarded {0} bytes.", bytes.sqbbo);
				}
			}
			catch (Exception e)
			{
				exc = e;
				dahha.wijya (logger, LogLevel.Error, "SSH",
					          "An error occurred while running SshChannelSubsystem.ProcessAsync method: {0}", e);
			}

			if (exc != null)
			{
				return ltlue.tgivz (ltlue.nvzlt (ltlue.dxmry (bufwu (tdozx.swzna)),
					task => gyqxi.bebtn (exc)));
			}

			return gqifz.nazqk;
		}

		/// <summary>
		/// Handles the end of incoming data signalled by the remote side.
		/// </summary>
		/// <returns>a task, that runs an asynchronous operation</returns>
		Task mbpbc.dvtbd ()
		{
			logger.qnuoq (LogLevel.Info, "SSH", "SshChannelSubsystem.EndOfFileAsync called.");

			// EOF that arrives before Start completes is logged as an error. Processing still goes
			// on and marks the end of data.
			if (!initialized.zcpmj.IsCompleted)
				logger.qnuoq (LogLevel.Error, "SSH", "Ssh Channel EOF received in invalid state. EOF ignored.");

			vdsfg = true;
			
			if (!receiver.pwzcs())
				logger.qnuoq(LogLevel.Info, "SSH",
					"SshChannelSubsystem.EndOfFileAsync - receive buffer rejected EndOfFile request.");
			
			logger.qnuoq (LogLevel.Info, "SSH", "SshChannelSubsystem.EndOfFileAsync finished.");

			return gqifz.yyvnn;
		}

		/// <summary>
		/// Stops the subsystem on protocol request.
		/// </summary>
		public Task hoidm ()
		{
			return StopAsyncInternal();
			async Task StopAsyncInternal()
			{
				try
				{
					logger.qnuoq (LogLevel.Info, "SSH", "SshChannelSubsystem.StopAsync called.");

					// The end of data is marked and signalled to the receiver before stopping, so
					// readers see EOF ahead of the stop.
					vdsfg = true;
					receiver.pwzcs ();
					await ltlue.qmzbh (hdwmr (tdozx.gewgn), false);
				}
				catch (Exception ex)
				{
					dahha.hgrzr (logger, LogLevel.Debug, "SSH",
						          "StopAsync method failed with exception: {0}", ex);
				}
				finally
				{
					logger.qnuoq (LogLevel.Info, "SSH", "SshChannelSubsystem.StopAsync finished.");
				}
			}
		}

		/// <summary>
		/// Starts asynchronous DisposeAsync
		/// </summary>
		public Task DisposeAsync ()
		{
			return DisposeAsyncInternal();
			async Task DisposeAsyncInternal()
			{
				logger.qnuoq (LogLevel.Info, "SSH", "SshChannelSubsystem.DisposeAsync called.");

				// Once disposeCount is above zero, later stop requests through dtjic.pbgvr return
				// early, and iihux throws in DEBUG builds.
				Interlocked.Increment (ref disposeCount);
				await ltlue.qmzbh (nzfsq (), false);
				
				GC.SuppressFinalize (this);
				
				logger.qnuoq (LogLevel.Info, "SSH", "SshChannelSubsystem.DisposeAsync finished.");
			}
		}

		/// <summary>
		/// Stops the subsystem and disposes the channel stream.
		/// </summary>
		protected virtual async Task nzfsq ()
		{
			// The subsystem is stopped before the channel stream is disposed, so bufwu still has a
			// live channel to work with.
			await ltlue.qmzbh (hdwmr (tdozx.wuukn),
				false);

			await ltlue.qmzbh (this.channel.DisposeAsync(),
				false);
		}

		void mbpbc.cejzn (string p0, int p1, int p2)
		{
			wpgnh (p0, p1, p2);
		}

		Task dtjic.rglqc ()
		{
			return qddur();
		}

		/// <summary>
		/// Leads to an asynchronous stop of the subsystem.
		/// Source of a request is the object passed as the reason.
		/// </summary>
		Task dtjic.pbgvr (object reason)
		{
			return HandleStopRequestAsync();
			async Task HandleStopRequestAsync()
			{
				if (disposeCount > 0)
					return;

				try
				{
					// A reason of any type other than the two channel stream types maps to qtlox.
					// A null reason returns without stopping.
					tdozx sourceType = tdozx.qtlox;

					if (reason == null)
						return;

					Type rawType = reason.GetType ();

					if (rawType == typeof (SshChannelWriteStream))
					{
						sourceType = tdozx.aoroi;
					}
					else
					if (rawType == typeof (SshChannelReadStream))
					{
						sourceType = tdozx.vwjui;
					}

					logger.qnuoq (LogLevel.Info, "SSH",
						adgom.uaohe ("IStopRequestHandler.StopAsync called. Request source: {0}", sourceType));

					await ltlue.qmzbh (hdwmr (sourceType), false);
				}
				catch (Exception ex)
				{
					dahha.hgrzr (logger, LogLevel.Debug, "SSH",
						          "IStopRequestHandler.StopAsync failed with exception: {0}", ex);
				}
				finally
				{
					logger.qnuoq (LogLevel.Info, "SSH", "IStopRequestHandler.StopAsync finished.");
				}
			}
		}

		/// <summary>
		/// Throws an exception if there are multiple dispose calls in progress.
		/// </summary>
		[Conditional ("DEBUG")]
		protected void iihux()
		{
			if (this.disposeCount > 0)
				throw new ObjectDisposedException ("SshChannelSubsystem");
		}

		protected enum tdozx
		{
			xpndu = 0,
			wuukn = 1,
			gewgn = 2,
			swzna = 3,
			vwjui = 4,
			aoroi = 5,
			qtlox = 6
		}
	}
}
