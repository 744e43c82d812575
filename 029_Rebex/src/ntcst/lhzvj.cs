/*
 * Base class for a subsystem that runs over an SSH channel: it keeps a read stream and a logger,
 * runs a start/stop lifecycle through two completion sources, and pushes incoming channel data
 * into the read stream. Starting runs the derived start hook and then completes the start task
 * with success or with the exception. StopAsync, the stop-request handler and DisposeAsync all go
 * through xckpx, where only the caller that wins stopState.pnfek runs the derived stop hook. A
 * failed data write calls that stop hook directly. The remaining hooks let derived classes supply
 * initialization and other per-channel work.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net;

namespace ntcst
{
	internal abstract class lhzvj : ucowh, IAsyncDisposable, asjzb
	{
		/// <summary>
		/// Records why a stop was requested; values are passed to the stop hook jtpmw and appear in
		/// log messages.
		/// </summary>
		protected enum qnbae
		{
			rcmiq,     // None
			iihjg,       // Dispose requested stop
			ldjqc,        // StopAsync requested stop
			jzfsq,         // [Sub]system requested stop
			rvrhw,         // Stop requested by SshChannelReadStream
			uoaom,        // Stop requested by SshChannelWriteStream
			wozio         // Stop requested by Connection
		}

		public bool sbhfd
		{
			get
			{
				return this.eofReceived;
			}

			private set
			{
				this.eofReceived = value;
			}
		}

		/// <summary>
		/// The same stream is stored twice, as its own type for disposal and for ucowh.rzjzy, and
		/// as mulih for data and end-of-file calls.
		/// </summary>
		protected lhzvj(SshChannelReadStream receiver, vxeqi logger)
		{
			if (receiver == null)
			{
				throw new ArgumentNullException("receiver");
			}
			if (logger == null)
			{
				throw new ArgumentNullException("logger");
			}
			this.receiver = receiver;
			this.receiveBuffer = receiver;
			this.logger = logger;
			this.stopState = new impqd();
			this.stopCompletion = new egcxi<djzuz>();
			this.startCompletion = new egcxi<djzuz>();
			this.id = gtymo<lhzvj>.kbpau();
		}

		protected void wytxh(wktdp level, string message)
		{
			this.logger.clcjn(level, "SSH", message);
		}

		/// <summary>
		/// Calls to this method are removed unless SSH_CHECKED_BUILD is defined; the level check
		/// skips formatting when the level is below the logger's threshold btuqs.
		/// </summary>
		[Conditional("SSH_CHECKED_BUILD")]
		protected void jbebo<TA1>(wktdp level, string message, TA1 arg)
		{
			if (this.logger == null)
			{
				return;
			}
			if (level < this.logger.btuqs)
			{
				return;
			}
			wytxh(level, iifix.pwsfm(message, arg));
		}

		[Conditional("SSH_CHECKED_BUILD")]
		protected void rgghz(wktdp level, string message)
		{
			if (this.logger == null)
			{
				return;
			}
			if (level < this.logger.btuqs)
			{
				return;
			}
			wytxh(level, message);
		}

		protected abstract void rleao(string text, int first, int second);

		protected abstract ValueTask iazhs(yhbkd channel, string argument);

		protected abstract ValueTask ctvwc();

		protected abstract ValueTask jtpmw(qnbae reason);

		protected abstract ValueTask tkdir();

		/// <summary>
		/// A caller that loses the pnfek race awaits the first stop's completion, except a jzfsq
		/// caller, which returns at once. The winner's exceptions from jtpmw are logged, not
		/// rethrown, and the finally block always completes both sources so suuwv awaiters are
		/// released even on failure.
		/// </summary>
		protected virtual async ValueTask xckpx(qnbae reason)
		{
			if (!this.stopState.pnfek())
			{
				if (reason != qnbae.jzfsq)
				{
					await this.stopCompletion.blekm.ConfigureAwait(false);
				}
				return;
			}
			try
			{
				await jtpmw(reason).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				suqze.xgyff((auegz)this.logger, ErrorLevel, "SSH", "SshChannelSubsystem.DoStopAsync finished with error: {0}", ex);
			}
			finally
			{
				this.startCompletion.yeada();
				this.stopCompletion.meghd(djzuz.ghipp);
			}
		}

		public virtual string ebhwh
		{
			get
			{
				return "SshChannelSubsystem";
			}
		}

		public virtual int nslzg
		{
			get
			{
				return this.id;
			}
		}

		public virtual Type lhvou
		{
			get
			{
				return typeof(deazj);
			}
		}

		public Task jqfsy
		{
			get
			{
				return this.startCompletion.blekm;
			}
		}

		public Task suuwv
		{
			get
			{
				return this.stopCompletion.blekm;
			}
		}

		int ucowh.rzjzy
		{
			get
			{
				return this.receiver.mhsov;
			}
		}

		public vxeqi oxbok
		{
			get
			{
				return this.logger;
			}
		}

		public impqd eekes
		{
			get
			{
				return this.stopState;
			}
		}

		public async Task fxpjw(yhbkd channel, string argument)
		{
			if (channel == null)
			{
				throw new ArgumentNullException("channel");
			}
			this.oxbok.clcjn(InfoLevel, "SSH", "SshChannelSubsystem.InitializeAsync called.");
			await iazhs(channel, argument).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// May run only once: a completed start task makes a second call throw. A failure is not
		/// rethrown; it faults the task exposed by jqfsy.
		/// </summary>
		public async Task aamly()
		{
			if (startCompletion.blekm.IsCompleted)
			{
				throw new InvalidOperationException(InvalidLifecycleMessage);
			}
			try
			{
				oxbok.clcjn(InfoLevel, "SSH", "SshChannelSubsystem.StartAsync called.");
				await ctvwc().ConfigureAwait(false);
				startCompletion.meghd(djzuz.ghipp);
			}
			catch(Exception ex)
			{
				oxbok.clcjn(InfoLevel, "SSH", iifix.pwsfm("SshChannelSubsystem.StartAsync failed with exception.", ex));
				startCompletion.bjvoe(ex);
			}
			finally
			{
				oxbok.clcjn(InfoLevel, "SSH", "SshChannelSubsystem.StartAsync finished.");
			}
		}

		/// <summary>
		/// Marks end-of-file and signals the receive buffer before stopping with reason ldjqc; any
		/// exception is logged at debug level and swallowed.
		/// </summary>
		public async Task qavrs()
		{
			try
			{
				this.oxbok.clcjn(InfoLevel, "SSH", "SshChannelSubsystem.StopAsync called.");
				this.sbhfd = true;
				this.receiveBuffer.bqkjn();
				await this.xckpx(qnbae.ldjqc).ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (Exception ex)
			{
				suqze.xgyff((auegz)this.oxbok, DebugLevel, "SSH", "StopAsync method failed with exception: {0}", ex);
			}
			finally
			{
				this.oxbok.clcjn(InfoLevel, "SSH", "SshChannelSubsystem.StopAsync finished.");
			}
		}

		/// <summary>
		/// Does nothing once disposal has begun or when sender is null. The reason comes from the
		/// exact runtime type, so a stream subclass maps to wozio; for example an
		/// SshChannelWriteStream sender stops with uoaom.
		/// </summary>
		async Task asjzb.sxcfe(object sender)
		{
			if (this.disposed > 0)
			{
				return;
			}
			try
			{
				if (sender != null)
				{
					qnbae reason = qnbae.wozio;
					Type type = sender.GetType();
					if (type == typeof(SshChannelWriteStream))
					{
						reason = qnbae.uoaom;
					}
					else if (type == typeof(SshChannelReadStream))
					{
						reason = qnbae.rvrhw;
					}
					this.oxbok.clcjn(InfoLevel, "SSH", iifix.pwsfm("IStopRequestHandler.StopAsync called. Request source: {0}", reason));
					await this.xckpx(reason).ConfigureAwait(continueOnCapturedContext: false);
				}
			}
			catch (Exception ex)
			{
				suqze.xgyff((auegz)this.oxbok, DebugLevel, "SSH", "IStopRequestHandler.StopAsync failed with exception: {0}", ex);
			}
			finally
			{
				this.oxbok.clcjn(InfoLevel, "SSH", "IStopRequestHandler.StopAsync finished.");
			}
		}

		ValueTask asjzb.jqpgo()
		{
			return tkdir();
		}

		/// <summary>
		/// A not-yet-completed start only logs an error; the flag is still set and bqkjn still
		/// called, and a false result is only logged.
		/// </summary>
		Task ucowh.nmgmv()
		{
			this.oxbok.clcjn(InfoLevel, "SSH", "SshChannelSubsystem.EndOfFileAsync called.");
			if (!this.startCompletion.blekm.IsCompleted)
				this.oxbok.clcjn(ErrorLevel, "SSH", "Ssh Channel EOF received in invalid state. EOF ignored.");
			this.sbhfd = true;
			if (!this.receiveBuffer.bqkjn())
				this.oxbok.clcjn(InfoLevel, "SSH", "SshChannelSubsystem.EndOfFileAsync - receive buffer rejected EndOfFile request.");
			this.oxbok.clcjn(InfoLevel, "SSH", "SshChannelSubsystem.EndOfFileAsync finished.");
			return lsvcx.ocbhu;
		}

		void ucowh.egbdu(string text, int first, int second)
		{
			rleao(text, first, second);
		}

		/// <summary>
		/// Empty data and data arriving after a stop request are dropped. A false result from fkwoa
		/// logs the byte count giwle. If writing throws, jtpmw runs directly with jzfsq, without
		/// the pnfek check in xckpx, and the error goes to oievp.zfdzu once that task finishes.
		/// </summary>
		public ValueTask qdfhd(fdobv<byte> data)
		{
			if (data.hyocr)
			{
				this.oxbok.clcjn(InfoLevel, "SSH", "SshChannelSubsystem.ProcessAsync received empty data. Data ignored.");
				return lsvcx.dxpjj;
			}
			if (this.stopState.qiych)
			{
				this.oxbok.clcjn(InfoLevel, "SSH", "SshChannelSubsystem Stop requested. Data in Process method ignored.");
				return lsvcx.dxpjj;
			}
			Exception error = null;
			try
			{
				if (!this.receiveBuffer.fkwoa(data))
				{
					suqze.ztqke((auegz)this.oxbok, InfoLevel, "SSH", "SshChannelSubsystem.ProcessAsync - discarded {0} bytes.", data.giwle);
				}
			}
			catch (Exception ex)
			{
				error = ex;
				suqze.ztqke((auegz)this.oxbok, ErrorLevel, "SSH", "An error occurred while running SshChannelSubsystem.ProcessAsync method: {0}", ex);
			}
			if (error != null)
			{
				return crnfj.unnda(crnfj.xrilh(jtpmw(qnbae.jzfsq).AsTask(), new Action<Task>(task => oievp.zfdzu(error))));
			}
			return lsvcx.dxpjj;
		}

		/// <summary>
		/// Compiled only into DEBUG builds; checks the disposal counter.
		/// </summary>
		[Conditional("DEBUG")]
		protected void zjkug()
		{
			if (this.disposed > 0)
			{
				throw new ObjectDisposedException("SshChannelSubsystem");
			}
		}

		/// <summary>
		/// The counter is raised before stopping so that the stop-request handler returns early
		/// from then on. A second call runs gwtkr again, and there xckpx only waits on the existing
		/// stop.
		/// </summary>
		public async ValueTask DisposeAsync()
		{
			oxbok.clcjn(InfoLevel, "SSH", "SshChannelSubsystem.DisposeAsync called.");
			Interlocked.Increment(ref disposed);
			await gwtkr().ConfigureAwait(false);
			GC.SuppressFinalize(this);
			oxbok.clcjn(InfoLevel, "SSH", "SshChannelSubsystem.DisposeAsync finished.");
		}

		/// <summary>
		/// Stops the subsystem before disposing the read stream; derived classes may override to
		/// add teardown.
		/// </summary>
		protected virtual async ValueTask gwtkr()
		{
			await xckpx(qnbae.iihjg).ConfigureAwait(false);
			await ((Stream)receiver).DisposeAsync().ConfigureAwait(false);
		}

		private const string InvalidLifecycleMessage = "Invalid SshChannelSubsystem lifecycle. Start method must be called exactly once.";

		private const wktdp DebugLevel = (wktdp)10;
		private const wktdp InfoLevel = (wktdp)20;
		private const wktdp ErrorLevel = (wktdp)40;

		private const int StateSet = 1;
		private const int StateClear = 0;

		private readonly vxeqi logger;

		private readonly egcxi<djzuz> stopCompletion;

		private readonly egcxi<djzuz> startCompletion;

		private readonly int id;

		private readonly SshChannelReadStream receiver;

		private readonly mulih receiveBuffer;

		/// <summary>
		/// Raised with Interlocked by DisposeAsync; any value above zero means disposal has
		/// started.
		/// </summary>
		private int disposed;

		private readonly impqd stopState;

		/// <summary>
		/// Set by StopAsync and the end-of-file handler; the shown code never clears it.
		/// </summary>
		private bool eofReceived;
	}
}
