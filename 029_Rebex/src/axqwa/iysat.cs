/*
 * Base for an SSH channel subsystem that takes channel data, end-of-file, stop and dispose
 * requests and drives a derived class through its initialize, start and stop hooks. Incoming bytes
 * go into the read stream, which also serves as the receive buffer, until a stop is requested.
 * Start may run once and reports its outcome through tspbn. StopAsync, dispose and the streams'
 * stop requests all go through mnuyn, where the caller that wins the stopState gate runs yyrxo
 * with its reason and completes dbpai.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;

namespace axqwa
{
	internal abstract class iysat : scyyl, IAsyncDisposable, mygga
	{
		/// <summary>
		/// Stop reason passed to mnuyn and yyrxo: rulmj from dispose, auwbn from tiiyl, nfmmi after
		/// a buffer failure in bgpxw, edxeo or tbcsi when the read or write stream asks to stop,
		/// aslod for any other source.
		/// </summary>
		protected enum qdieq
		{
			jmdur,
			rulmj,
			auwbn,
			nfmmi,
			edxeo,
			tbcsi,
			aslod
		}

		private const string InvalidLifecycleMessage = "Invalid SshChannelSubsystem lifecycle. Start method must be called exactly once.";

		private const int DisposedFlag = 1;

		private const int NotDisposedFlag = 0;

		private readonly tzfbb logger;

		private readonly int instanceId;

		private readonly SshChannelReadStream receiveStream;

		private readonly cpfuc receiveBuffer;

		private readonly idjnp<npjsp> stopCompletion;

		private readonly idjnp<npjsp> startCompletion;

		/// <summary>
		/// Raised by DisposeAsync before stopping, so iqxhm ignores stop requests that arrive
		/// during or after disposal.
		/// </summary>
		private int disposeCount;

		private readonly coxsv stopState;

		private bool endOfFileReceived;

		public bool ggndt
		{
			get
			{
				return endOfFileReceived;
			}
			private set
			{
				endOfFileReceived = value;
			}
		}

		public virtual string quudy => "SshChannelSubsystem";

		public virtual int czadk => instanceId;

		public virtual Type rormn => typeof(SshChannel);

		int scyyl.ijbga => receiveStream.gtvtg;

		public tzfbb mpjbx => logger;

		public coxsv ltwtu => stopState;

		public Task tspbn => startCompletion.ewqrq;

		public Task dbpai => stopCompletion.ewqrq;

		protected iysat(SshChannelReadStream p0, tzfbb p1)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("receiver");
			}
			if (p1 == null)
			{
				throw new ArgumentNullException("logger");
			}
			receiveStream = p0;
			// The one read stream object is both the exposed stream and the buffer that bgpxw
			// fills.
			receiveBuffer = p0;
			logger = p1;
			stopState = new coxsv();
			stopCompletion = new idjnp<npjsp>();
			startCompletion = new idjnp<npjsp>();
			instanceId = adbay<iysat>.tszog();
		}

		public async Task ihjqf(yihyh p0, string p1)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("channel");
			}
			mpjbx.bezyd(LogLevel.Debug, "SSH", "SshChannelSubsystem.InitializeAsync called.");
			await ekjeq(p0, p1).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Throws if the start task has already finished. A failure in ayive is not rethrown here
		/// but stored in tspbn, so callers must observe that task.
		/// </summary>
		public async Task ophvf()
		{
			if (startCompletion.ewqrq.IsCompleted)
			{
				throw new InvalidOperationException(InvalidLifecycleMessage);
			}
			try
			{
				mpjbx.bezyd(LogLevel.Debug, "SSH", "SshChannelSubsystem.StartAsync called.");
				await ayive().ConfigureAwait(continueOnCapturedContext: false);
				startCompletion.vjpxf(npjsp.ugjnu);
			}
			catch (Exception ex)
			{
				mpjbx.bezyd(LogLevel.Debug, "SSH", kmhqr.zqksg("SshChannelSubsystem.StartAsync failed with exception.", ex));
				startCompletion.hzqmt(ex);
			}
			finally
			{
				mpjbx.bezyd(LogLevel.Debug, "SSH", "SshChannelSubsystem.StartAsync finished.");
			}
		}

		/// <summary>
		/// Returns a completed task without touching the buffer when the data is empty or a stop
		/// has already been requested.
		/// </summary>
		public ValueTask bgpxw(cvgth<byte> p0)
		{
			if (p0.fezlr)
			{
				mpjbx.bezyd(LogLevel.Debug, "SSH", "SshChannelSubsystem.ProcessAsync received empty data. Data ignored.");
				return gqagr.fikjo;
			}
			if (stopState.gigke)
			{
				mpjbx.bezyd(LogLevel.Debug, "SSH", "SshChannelSubsystem Stop requested. Data in Process method ignored.");
				return gqagr.fikjo;
			}
			Exception ex = null;
			try
			{
				if (!receiveBuffer.adard(p0))
				{
					rprsj.ldiot(mpjbx, LogLevel.Debug, "SSH", "SshChannelSubsystem.ProcessAsync - discarded {0} bytes.", p0.adlty);
				}
			}
			catch (Exception ex2)
			{
				ex = ex2;
				rprsj.ldiot(mpjbx, LogLevel.Error, "SSH", "An error occurred while running SshChannelSubsystem.ProcessAsync method: {0}", ex2);
			}
			if (ex != null)
			{
				// After a buffer exception the returned task calls yyrxo with nfmmi directly,
				// bypassing the stopState gate in mnuyn. It then passes the exception to
				// ttmgl.zpfyg.
				return srqwm.rxxcz(srqwm.hpifc(yyrxo(qdieq.nfmmi).AsTask(), delegate
				{
					ttmgl.zpfyg(ex);
				}));
			}
			return gqagr.fikjo;
		}

		Task scyyl.vijqp()
		{
			mpjbx.bezyd(LogLevel.Debug, "SSH", "SshChannelSubsystem.EndOfFileAsync called.");
			// An EOF that arrives before start completes is only logged. The flag is still set and
			// the buffer is still told that input has ended.
			if (!startCompletion.ewqrq.IsCompleted)
			{
				mpjbx.bezyd(LogLevel.Error, "SSH", "Ssh Channel EOF received in invalid state. EOF ignored.");
			}
			ggndt = true;
			if (!receiveBuffer.rxxxt())
			{
				mpjbx.bezyd(LogLevel.Debug, "SSH", "SshChannelSubsystem.EndOfFileAsync - receive buffer rejected EndOfFile request.");
			}
			mpjbx.bezyd(LogLevel.Debug, "SSH", "SshChannelSubsystem.EndOfFileAsync finished.");
			return gqagr.pczik;
		}

		public async Task tiiyl()
		{
			try
			{
				mpjbx.bezyd(LogLevel.Debug, "SSH", "SshChannelSubsystem.StopAsync called.");
				// End of input is marked before stopping, so it stays in place even if the stop
				// fails. Such failures are logged at verbose level and swallowed.
				ggndt = true;
				receiveBuffer.rxxxt();
				await mnuyn(qdieq.auwbn).ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (Exception ex)
			{
				rprsj.htdbt(mpjbx, LogLevel.Verbose, "SSH", "StopAsync method failed with exception: {0}", ex);
			}
			finally
			{
				mpjbx.bezyd(LogLevel.Debug, "SSH", "SshChannelSubsystem.StopAsync finished.");
			}
		}

		public async ValueTask DisposeAsync()
		{
			mpjbx.bezyd(LogLevel.Debug, "SSH", "SshChannelSubsystem.DisposeAsync called.");
			Interlocked.Increment(ref disposeCount);
			await upcex().ConfigureAwait(continueOnCapturedContext: false);
			GC.SuppressFinalize(this);
			mpjbx.bezyd(LogLevel.Debug, "SSH", "SshChannelSubsystem.DisposeAsync finished.");
		}

		protected abstract void tfwsc(string p0, int p1, int p2);

		void scyyl.feihq(string p0, int p1, int p2)
		{
			tfwsc(p0, p1, p2);
		}

		protected void dmhyc(LogLevel p0, string p1)
		{
			logger.bezyd(p0, "SSH", p1);
		}

		/// <summary>
		/// Calls to this and to wacpp are dropped unless SSH_CHECKED_BUILD is defined where they
		/// are made. The level check skips formatting for levels below the logger's.
		/// </summary>
		[Conditional("SSH_CHECKED_BUILD")]
		protected void zrzci<TA1>(LogLevel p0, string p1, TA1 p2)
		{
			if (logger != null && p0 >= logger.Level)
			{
				dmhyc(p0, kmhqr.zqksg(p1, p2));
			}
		}

		[Conditional("SSH_CHECKED_BUILD")]
		protected void wacpp(LogLevel p0, string p1)
		{
			if (logger != null && p0 >= logger.Level)
			{
				dmhyc(p0, p1);
			}
		}

		/// <summary>
		/// When brevr returns true, this call runs yyrxo and logs any failure instead of rethrowing
		/// it. It then calls fnyav on the start completion and completes the stop task even if
		/// yyrxo failed. Other callers wait on the stop task, except with nfmmi, which returns at
		/// once.
		/// </summary>
		protected virtual async ValueTask mnuyn(qdieq p0)
		{
			if (stopState.brevr())
			{
				try
				{
					await yyrxo(p0).ConfigureAwait(continueOnCapturedContext: false);
				}
				catch (Exception ex)
				{
					rprsj.htdbt(logger, LogLevel.Error, "SSH", "SshChannelSubsystem.DoStopAsync finished with error: {0}", ex);
				}
				finally
				{
					startCompletion.fnyav();
					stopCompletion.vjpxf(npjsp.ugjnu);
				}
				return;
			}
			if (p0 != qdieq.nfmmi)
			{
				await stopCompletion.ewqrq.ConfigureAwait(continueOnCapturedContext: false);
			}
		}

		protected abstract ValueTask ekjeq(yihyh p0, string p1);

		protected abstract ValueTask ayive();

		/// <summary>
		/// Stops with rulmj first, so the derived stop runs before the read stream is disposed.
		/// </summary>
		protected virtual async ValueTask upcex()
		{
			await mnuyn(qdieq.rulmj).ConfigureAwait(continueOnCapturedContext: false);
			await ((Stream)receiveStream).DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
		}

		protected abstract ValueTask yyrxo(qdieq p0);

		ValueTask mygga.tvmbu()
		{
			return jrgja();
		}

		/// <summary>
		/// The exact runtime type picks the reason, so a subclass of either stream falls to aslod.
		/// A null source requests no stop at all.
		/// </summary>
		async Task mygga.iqxhm(object p0)
		{
			if (disposeCount > 0)
			{
				return;
			}
			try
			{
				qdieq p = qdieq.aslod;
				if (p0 != null)
				{
					Type type = p0.GetType();
					if (type == typeof(SshChannelWriteStream))
					{
						p = qdieq.tbcsi;
					}
					else if (type == typeof(SshChannelReadStream))
					{
						p = qdieq.edxeo;
					}
					mpjbx.bezyd(LogLevel.Debug, "SSH", kmhqr.zqksg("IStopRequestHandler.StopAsync called. Request source: {0}", p));
					await mnuyn(p).ConfigureAwait(continueOnCapturedContext: false);
				}
			}
			catch (Exception ex)
			{
				rprsj.htdbt(mpjbx, LogLevel.Verbose, "SSH", "IStopRequestHandler.StopAsync failed with exception: {0}", ex);
			}
			finally
			{
				mpjbx.bezyd(LogLevel.Debug, "SSH", "IStopRequestHandler.StopAsync finished.");
			}
		}

		protected abstract ValueTask jrgja();

		/// <summary>
		/// Compiled in only for DEBUG callers; throws once DisposeAsync has begun.
		/// </summary>
		[Conditional("DEBUG")]
		protected void kbiho()
		{
			if (disposeCount > 0)
			{
				throw new ObjectDisposedException("SshChannelSubsystem");
			}
		}
	}
}
