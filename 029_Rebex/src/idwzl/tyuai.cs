using bcxzt = Rebex.Unit;
using System;
using System.Diagnostics;
using System.Threading;
using Rebex;
using Rebex.Net;

namespace idwzl
{
	/// <summary>
	/// Base implementation of a channel handler for use as an SSH channel subsystem.
	/// </summary>
	internal abstract class tyuai : rkysm, dfofa, zmoqf
	{
		/// <summary>
		/// Also thrown when start runs after a stop, because the stop step cancels the start
		/// completion.
		/// </summary>
		private const string InvalidLifecycleMessage = "Invalid SshChannelSubsystem lifecycle. Start method must be called exactly once.";

		/// <summary>
		/// These two constants are not read by any code in this class.
		/// </summary>
		private const int FlagSet = 1;

		private const int FlagClear = 0;

		private readonly ldhut logger;

		private readonly int instanceId;

		private readonly SshChannelReadStream readStream;

		private readonly qwcof receiver;

		private readonly clydx<bcxzt> stopCompletion;

		private readonly clydx<bcxzt> startCompletion;

		private int disposeCount;

		private readonly qnulh stopState;

		private bool inputClosed;

		protected abstract void hmcvd(string text, int value1, int value2);

		/// <summary>
		/// When overridden in a derived class, it is the responsibility of the derived class to implement actions to initialize channel
		/// handler after the instance of this class is created and all its methods are ready for use.
		/// </summary>
		/// <remarks>
		/// When this method is called, handler class may communicate with the client using the channel</remarks>
		/// <param name="channel">Channel associated with this handler.</param>
		/// <param name="configuration">The configuration string depends on the used application</param>
		protected abstract uasit isibg(hapfl channel, string configuration);

		/// <summary>
		/// This method is called when processing of client requests should be started.
		/// </summary>
		protected abstract uasit wggak();

		/// <summary>
		/// Called in a situation in which the task of the handler implementation can be stopped gracefully.
		/// </summary>
		protected abstract uasit fnyjx(eysov reason);

		/// <summary>
		/// Runs asynchronous actions necessary to dispose class 
		/// </summary>
		protected abstract uasit tuhnw();

		public bool vebmb
		{
			get
			{
				return inputClosed;
			}
			private set
			{
				inputClosed = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the subsystem.
		/// </summary>
		/// <param name="receiver">Read stream with which this instance should be tied.</param>
		/// <param name="logger">Logger used by this instance.</param>
		protected tyuai(SshChannelReadStream receiver, ldhut logger)
		{
			if (receiver == null)
			{
				throw new ArgumentNullException("receiver");
			}
			if (logger == null)
			{
				throw new ArgumentNullException("logger");
			}
			// The same object is kept under two interface views, as the stream that gets disposed
			// and as the receiver that takes incoming data.
			readStream = receiver;
			this.receiver = receiver;
			this.logger = logger;
			stopState = new qnulh();
			stopCompletion = new clydx<bcxzt>();
			startCompletion = new clydx<bcxzt>();
			// A per-type counter gives each instance its id, which the type identifier property
			// reports.
			instanceId = vquee<tyuai>.eeoml();
		}

		/// <summary>
		/// Logs a message with "SSH" filter name and the specified debug level.
		/// </summary>
		/// <param name="level">Log level.</param>
		/// <param name="message">Text to log.</param>
		protected void wdqbw(LogLevel level, string message)
		{
			logger.tbmai(level, "SSH", message);
		}

		/// <summary>
		/// Logs a message with "SSH" filter name and the specified debug level. Allows to format message with one parameter.
		/// </summary>
		/// <typeparam name="TA1">Type of message parameter.</typeparam>
		/// <param name="level">Log level.</param>
		/// <param name="message">Text to log.</param>
		/// <param name="argument">Parameter for text formatting.</param>
		[Conditional("SSH_CHECKED_BUILD")]
		protected void ilrxg<TA1>(LogLevel level, string message, TA1 argument)
		{
			// Returning before formatting keeps the cost of building the message off paths the
			// logger would drop anyway.
			if (logger == null || level < logger.Level)
			{
				return;
			}
			wdqbw(level, buqhy.hzwmp(message, argument));
		}

		/// <summary>
		/// Logs a message with "SSH" filter name and the specified debug level.
		/// </summary>
		/// <param name="level">Log level.</param>
		/// <param name="message">Text to log.</param>
		[Conditional("SSH_CHECKED_BUILD")]
		protected void bwooh(LogLevel level, string message)
		{
			if (logger != null && level >= logger.Level)
			{
				wdqbw(level, message);
			}
		}

		/// <summary>
		/// Stops the handler for the specified reason. Only the first call runs the stop; later calls wait until it has finished.
		/// </summary>
		protected virtual async uasit wqyqk(eysov reason)
		{
			// Only the first caller gets past this check and runs the stop. A later caller with
			// the error reason returns at once, because that call can come from inside the data
			// path and waiting there could block it.
			if (!stopState.gdbqo())
			{
				if (reason != eysov.dlqzg)
				{
					await cibgh.gkcfi<bcxzt>(stopCompletion.rwslw, false);
				}
				return;
			}
			try
			{
				await cibgh.qxheh(fnyjx(reason), false);
			}
			catch (Exception exception)
			{
				nfitb.acecr(logger, LogLevel.Error, "SSH", "SshChannelSubsystem.DoStopAsync finished with error: {0}", exception);
			}
			finally
			{
				// Cancelling the start completion ends waits on the main processing task when the
				// stop comes before start has finished; after start has finished this is expected
				// to change nothing.
				startCompletion.cunss();
				// Signalled in finally, so callers waiting on the stop task are released even when
				// the derived stop step throws.
				stopCompletion.nitcy(bcxzt.Value);
			}
		}

		/// <summary>
		/// Gets the name of the class.
		/// </summary>
		/// <returns>
		/// Returns "SshChannelSubsystem".
		/// </returns>
		public virtual string mavaq
		{
			get
			{
				return "SshChannelSubsystem";
			}
		}

		/// <summary>
		/// Gets the unique type identifier of this instance.
		/// </summary>
		/// <remarks>
		/// This value uniquely identifies the class instance within the current process and can be used, for example, for easy hashing.
		/// </remarks>
		public virtual int udbui
		{
			get
			{
				return instanceId;
			}
		}

		/// <summary>
		/// Obtains the value indicating type of the object.
		/// </summary>
		public virtual Type tahbz
		{
			get
			{
				return typeof(SshChannel);
			}
		}

		/// <summary>
		/// Gets a task, which will be completed when the main handler processing finishes.
		/// </summary>
		public uasit bscij
		{
			get
			{
				return startCompletion.rwslw;
			}
		}

		/// <summary>
		/// Gets task which will be completed when all of expected connection-handling operation finish. This value indicates that
		/// all processing with the remote connection is over and the class can be possibly disposed.
		/// </summary>
		public uasit bwgsh
		{
			get
			{
				return stopCompletion.rwslw;
			}
		}

		int rkysm.odkdn
		{
			get
			{
				return readStream.xysen;
			}
		}

		/// <summary>
		/// Gets the logger used by this instance.
		/// </summary>
		public ldhut msuys
		{
			get
			{
				return logger;
			}
		}

		/// <summary>
		/// Gets the "stop" state of this instance.
		/// </summary>
		public qnulh zfbjs
		{
			get
			{
				return stopState;
			}
		}

		/// <summary>
		/// Initializes the entity when it is created.
		/// </summary>
		/// <param name="channel">Channel associated with the entity. Must not be null.</param>
		/// <param name="config">Additional config string. Can be specified when the entity is created. May be
		///  null.</param>
		public async uasit xevjp(hapfl channel, string config)
		{
			if (channel == null)
			{
				throw new ArgumentNullException("channel");
			}
			msuys.tbmai(LogLevel.Info, "SSH", "SshChannelSubsystem.InitializeAsync called.");
			// The channel is passed to the derived setup step before start, and the client may
			// already be talked to at this point.
			await cibgh.qxheh(isibg(channel, config), false);
		}

		/// <summary>
		/// Starts running the entity.
		/// </summary>
		public async uasit xjqps()
		{
			// A second start finds the completion already set and throws, which makes start a
			// one-time call.
			if (startCompletion.rwslw.IsCompleted)
			{
				throw new InvalidOperationException(InvalidLifecycleMessage);
			}
			try
			{
				msuys.tbmai(LogLevel.Info, "SSH", "SshChannelSubsystem.StartAsync called.");
				await cibgh.qxheh(wggak(), false);
				startCompletion.nitcy(bcxzt.Value);
			}
			catch (Exception exception)
			{
				msuys.tbmai(LogLevel.Info, "SSH", buqhy.hzwmp("SshChannelSubsystem.StartAsync failed with exception.", exception));
				// A start failure is stored in the main processing task rather than rethrown, so
				// callers see it through that task.
				startCompletion.tmcpx(exception);
			}
			finally
			{
				msuys.tbmai(LogLevel.Info, "SSH", "SshChannelSubsystem.StartAsync finished.");
			}
		}

		/// <summary>
		/// Passes data received from the client to the read stream.
		/// </summary>
		/// <param name="data">Data received from the client.</param>
		public uasit qdodd(supgy<byte> data)
		{
			// Empty data is dropped before the stop check, so it is never passed to the receiver.
			if (data.ffiau)
			{
				msuys.tbmai(LogLevel.Info, "SSH", "SshChannelSubsystem.ProcessAsync received empty data. Data ignored.");
				return dwxsl.xyvaa;
			}
			// Once a stop has been requested, incoming data is dropped and is not buffered.
			if (stopState.rafix)
			{
				msuys.tbmai(LogLevel.Info, "SSH", "SshChannelSubsystem Stop requested. Data in Process method ignored.");
				return dwxsl.xyvaa;
			}
			Exception error = null;
			try
			{
				// A false return means the receiver refused the data. The bytes are counted in the
				// log but nothing is thrown.
				if (!receiver.vogtd(data))
				{
					nfitb.qdsgh(msuys, LogLevel.Info, "SSH", "SshChannelSubsystem.ProcessAsync - discarded {0} bytes.", data.gecka);
				}
			}
			catch (Exception e)
			{
				error = e;
				nfitb.qdsgh(msuys, LogLevel.Error, "SSH", "An error occurred while running SshChannelSubsystem.ProcessAsync method: {0}", e);
			}
			if (error != null)
			{
				// After a receive failure the derived stop step runs with the error reason, and
				// the returned task then faults with the same exception. The stop step is called
				// directly here, so the stop state is not claimed.
				uasit stopTask = cibgh.ormnz(fnyjx(eysov.dlqzg));
				return cibgh.mnefh(cibgh.sluwc(stopTask, task => sxbem.tsgvx(error)));
			}
			return dwxsl.xyvaa;
		}

		uasit rkysm.gxttu()
		{
			msuys.tbmai(LogLevel.Info, "SSH", "SshChannelSubsystem.EndOfFileAsync called.");
			// An end-of-file that arrives before start has finished is logged but still handled
			// below.
			if (!startCompletion.rwslw.IsCompleted)
			{
				msuys.tbmai(LogLevel.Error, "SSH", "Ssh Channel EOF received in invalid state. EOF ignored.");
			}
			// Input is marked closed before the receiver is told, so readers of the flag never lag
			// behind the stream state.
			vebmb = true;
			if (!receiver.gztlc())
			{
				msuys.tbmai(LogLevel.Info, "SSH", "SshChannelSubsystem.EndOfFileAsync - receive buffer rejected EndOfFile request.");
			}
			msuys.tbmai(LogLevel.Info, "SSH", "SshChannelSubsystem.EndOfFileAsync finished.");
			// Completes at once. A receiver that rejects the end-of-file is only logged.
			return dwxsl.jtzzd;
		}

		/// <summary>
		/// Stops running the entity.
		/// </summary>
		public async uasit rbuis()
		{
			try
			{
				msuys.tbmai(LogLevel.Info, "SSH", "SshChannelSubsystem.StopAsync called.");
				// Input is closed before the stop, so readers of the stream see end of data and
				// are not left waiting.
				vebmb = true;
				receiver.gztlc();
				await cibgh.qxheh(wqyqk(eysov.uicli), false);
			}
			catch (Exception exception)
			{
				// Stop failures are only logged at debug level and are never rethrown to the
				// caller.
				nfitb.acecr(msuys, LogLevel.Debug, "SSH", "StopAsync method failed with exception: {0}", exception);
			}
			finally
			{
				msuys.tbmai(LogLevel.Info, "SSH", "SshChannelSubsystem.StopAsync finished.");
			}
		}

		/// <summary>
		/// Asynchronously releases the resources of this instance.
		/// </summary>
		/// <returns>
		/// A task that represents the asynchronous dispose operation.
		/// </returns>
		public async uasit fjvuz()
		{
			msuys.tbmai(LogLevel.Info, "SSH", "SshChannelSubsystem.DisposeAsync called.");
			// Incremented before the release work starts, so the debug-only disposed check fires
			// even during a dispose that is still in progress.
			Interlocked.Increment(ref disposeCount);
			await cibgh.qxheh(fbykt(), false);
			GC.SuppressFinalize(this);
			msuys.tbmai(LogLevel.Info, "SSH", "SshChannelSubsystem.DisposeAsync finished.");
		}

		/// <summary>
		/// Stops the handler and disposes the read stream.
		/// </summary>
		/// <returns>
		/// A task that represents the asynchronous dispose operation.
		/// </returns>
		protected virtual async uasit fbykt()
		{
			// The handler is stopped before the stream is disposed, so the stop step can still use
			// the stream.
			await cibgh.qxheh(wqyqk(eysov.bueqb), false);
			await cibgh.qxheh(readStream.fjvuz(), false);
		}

		void rkysm.uopgs(string text, int value1, int value2)
		{
			hmcvd(text, value1, value2);
		}

		uasit zmoqf.mafdv()
		{
			return tuhnw();
		}

		/// <summary>
		/// Throws exception when invoked on disposed instance - checks are peformed only in Debug mode.
		/// </summary>
		[Conditional("DEBUG")]
		protected void hivub()
		{
			// Any count above zero counts as disposed, so a repeated dispose still trips this
			// check.
			if (disposeCount > 0)
			{
				throw new ObjectDisposedException("SshChannelSubsystem");
			}
		}

		protected enum eysov
		{
			ldoiq,
			bueqb,
			uicli,
			dlqzg,
			oaebb,
			bccab,
			gtzbm
		}
	}
}
