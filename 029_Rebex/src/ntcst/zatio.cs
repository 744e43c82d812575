/*
 * Relays bytes both ways between a TCP socket and an SSH channel. A channel is attached with
 * fxpjw, and bazri then starts two loops that share one cancellation token. The receive loop reads
 * from the socket and writes to the channel. The send loop drains sendQueue, which qdfhd fills
 * with data arriving from the channel, and writes it to the socket. Whichever loop ends first
 * calls ShutdownAsync, which cancels the token, waits for the other loop, closes the channel and
 * socket, raises wyirl and completes completion. qavrs stops through the same path and then calls
 * the base stop.
 */
using Rebex.Net;
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace ntcst
{
	internal class zatio : pdflm<zatio>, ucowh, IAsyncDisposable
	{
		private const int FlagSet = 1;

		private const int FlagUnset = 0;

		/// <summary>
		/// Starting receive window in bytes (131072). qdfhd subtracts each queued length and the
		/// send loop adds it back after the socket write: queuing 4096 bytes gives 126976 until
		/// that item is written.
		/// </summary>
		private const int InitialWindowSize = 128 * 1024;

		private const string ChannelNotSetMessage = "IOutgoingChannel is not set. Call InitializeAsync first.";

		private const string SendQueueName = "Tunnel-SendToSocketQueue";

		private int disposeCount;

		private readonly string subsystemName;

		/// <summary>
		/// Set from the constructor, but fxpjw replaces it with the daqgy channel's hvdff;
		/// tunnelName keeps the constructor value.
		/// </summary>
		private int tunnelId;

		private readonly Type objectType;

		private readonly zisac logWriter;

		/// <summary>
		/// Checked by qdfhd to drop data once a stop has begun; pnfek on it decides which
		/// ShutdownAsync caller performs the shutdown.
		/// </summary>
		private readonly impqd stopRequested;

		/// <summary>
		/// Gates the base stop in qavrs: when pnfek returns false, the base stop is skipped and
		/// only logged.
		/// </summary>
		private readonly impqd baseStopCalled;

		private readonly kbhjd socket;

		private readonly EndPoint remoteEndPoint;

		/// <summary>
		/// Null until fxpjw; kvutg and bazri refuse to start while it is null.
		/// </summary>
		private yhbkd channel;

		/// <summary>
		/// Replaced in bazri by a linked source when the caller's token can be canceled; the loops
		/// capture its token once at start.
		/// </summary>
		private CancellationTokenSource cancellation;

		private int windowSize;

		/// <summary>
		/// Items from qdfhd wait here for the send loop; an item whose hyocr is true ends that
		/// loop, and qdfhd never queues such items, so only nmgmv's esmdg does.
		/// </summary>
		private readonly bcwak<fdobv<byte>> sendQueue;

		private readonly string tunnelName;

		/// <summary>
		/// Completed in the finally of ShutdownAsync and in jrjub, so awaiters of suuwv and bazri's
		/// result are released on every shutdown path.
		/// </summary>
		private readonly egcxi<djzuz> completion;

		private readonly egcxi<djzuz> started;

		private readonly egcxi<djzuz> stopped;

		/// <summary>
		/// Start as lsvcx.ocbhu so ShutdownAsync can await them even when bazri never ran.
		/// </summary>
		private Task receiveTask;

		private Task sendTask;

		private bool disposed;

		private void WriteLog(wktdp p0, string p1)
		{
			logWriter.jvdtf(p0, objectType, tunnelId, tunnelName, p1);
		}

		/// <summary>
		/// Each overload checks the level before formatting, so filtered messages cost no string
		/// work; a null logWriter disables logging.
		/// </summary>
		private void Log(wktdp p0, string p1)
		{
			if (logWriter != null && logWriter.btuqs <= p0)
			{
				WriteLog(p0, p1);
			}
		}

		private void Log(wktdp p0, string p1, object p2)
		{
			if (logWriter != null && logWriter.btuqs <= p0)
			{
				WriteLog(p0, iifix.pwsfm(p1, p2));
			}
		}

		private void Log(wktdp p0, string p1, object p2, object p3)
		{
			if (logWriter != null && logWriter.btuqs <= p0)
			{
				WriteLog(p0, iifix.vktme(p1, p2, p3));
			}
		}

		private void Log(wktdp p0, string p1, object p2, object p3, object p4)
		{
			if (logWriter != null && logWriter.btuqs <= p0)
			{
				WriteLog(p0, iifix.lzhyh(p1, p2, p3, p4));
			}
		}

		private void Log(wktdp p0, string p1, params object[] p2)
		{
			if (logWriter != null && logWriter.btuqs <= p0)
			{
				WriteLog(p0, iifix.efmfn(p1, p2));
			}
		}

		/// <summary>
		/// Calls to these overloads are removed unless SSH_CHECKED_BUILD is defined.
		/// </summary>
		[Conditional("SSH_CHECKED_BUILD")]
		private void DebugLog<TA1>(wktdp p0, string p1, TA1 p2)
		{
			if (logWriter != null && p0 >= logWriter.btuqs)
			{
				WriteLog(p0, iifix.pwsfm(p1, p2));
			}
		}

		[Conditional("SSH_CHECKED_BUILD")]
		private void DebugLog(wktdp p0, string p1)
		{
			if (logWriter != null && p0 >= logWriter.btuqs)
			{
				WriteLog(p0, p1);
			}
		}

		/// <summary>
		/// p1 is the socket, p2 the remote endpoint used in log text, p3 the initial tunnel id, p4
		/// the type passed to every log entry and p5 an optional log writer.
		/// </summary>
		public zatio(string p0, kbhjd p1, EndPoint p2, int p3, Type p4, zisac p5)
		{
			if (p1 == null)
			{
				throw new ArgumentNullException("channel");
			}
			if (p4 == null)
			{
				throw new ArgumentNullException("objectType");
			}
			if (string.IsNullOrEmpty(p0))
			{
				throw new ArgumentException("Value cannot be null or empty.", "subsystemName");
			}
			subsystemName = p0;
			tunnelId = p3;
			tunnelName = "Tunnel " + tunnelId;
			objectType = p4;
			stopRequested = new impqd();
			socket = p1;
			remoteEndPoint = p2;
			logWriter = p5;
			sendQueue = new bcwak<fdobv<byte>>(dwykw.rucgu.fvocx(null, SendQueueName, wbufm.bjmeq));
			cancellation = new CancellationTokenSource();
			disposeCount = 0;
			completion = new egcxi<djzuz>();
			started = new egcxi<djzuz>();
			stopped = new egcxi<djzuz>();
			baseStopCalled = new impqd();
			windowSize = InitialWindowSize;
			oxcjk = logWriter;
			disposed = false;
			receiveTask = lsvcx.ocbhu;
			sendTask = lsvcx.ocbhu;
		}

		public event EventHandler<ddbhg<Exception>> wyirl;

		public int rzjzy
		{
			get
			{
				return windowSize;
			}
		}

		string ucowh.ebhwh
		{
			get
			{
				return subsystemName;
			}
		}

		public int nslzg
		{
			get
			{
				return tunnelId;
			}
		}

		public Type lhvou
		{
			get
			{
				return objectType;
			}
		}

		public Task suuwv => completion.blekm;

		public Task jqfsy => started.blekm;

		/// <summary>
		/// Attaches the channel once and only while the state is dpmxu; a second call throws even
		/// in that state because channel is already set.
		/// </summary>
		public Task fxpjw(yhbkd p0, string p1)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("channel");
			}
			if (channel != null)
			{
				throw new InvalidOperationException("Already initialized.");
			}
			ydsje state = bsxye;
			if (state != ydsje.dpmxu)
			{
				throw new InvalidOperationException(iifix.pwsfm("InitializeAsync should be be called only in 'Created' state. Current state: '{0}'.", state));
			}
			channel = p0;
			if (p0 is daqgy tunnelChannel)
			{
				tunnelId = tunnelChannel.hvdff;
			}
			Log(wktdp.kfcxt, "Started tunnel {0} to remote {1} on SSH channel {2}.", tunnelId, remoteEndPoint, p0.rinqb);
			return lsvcx.ocbhu;
		}

		public Task aamly()
		{
			return kvutg(CancellationToken.None);
		}

		/// <summary>
		/// Refuses to start before fxpjw has attached a channel, then defers to the base start,
		/// which leads to bazri.
		/// </summary>
		public override Task kvutg(CancellationToken p0)
		{
			if (channel == null)
			{
				throw new InvalidOperationException(ChannelNotSetMessage);
			}
			return base.kvutg(p0);
		}

		/// <summary>
		/// EOF from the SSH side. The end item is queued even in an unexpected state, so the send
		/// loop first flushes data queued before it and then exits.
		/// </summary>
		public Task nmgmv()
		{
			Log(wktdp.tqahe, "EOF received via SSH channel.");
			ydsje state = bsxye;
			if (state != ydsje.nnndw)
			{
				Log(wktdp.vrjtk, "Ssh Channel EOF received in invalid Tunnel state. {0}. EOF ignored.", state);
			}
			sendQueue.dvbzx(fdobv<byte>.esmdg);
			return lsvcx.ocbhu;
		}

		/// <summary>
		/// Empty input and input arriving after a stop request are ignored without touching the
		/// window.
		/// </summary>
		public ValueTask qdfhd(fdobv<byte> p0)
		{
			if (p0.hyocr)
			{
				return lsvcx.dxpjj;
			}
			int length = p0.giwle;
			if (stopRequested.qiych)
			{
				Log(wktdp.tqahe, "Tunnel Stop requested. Data in Process method ignored.");
				return lsvcx.dxpjj;
			}
			// Subtracted before queuing, so the window counts data accepted but not yet written to
			// the socket.
			Interlocked.Add(ref windowSize, -length);
			Exception ex = null;
			try
			{
				sendQueue.dvbzx(p0);
			}
			catch (Exception error)
			{
				ex = error;
				Log(wktdp.vrjtk, "An error occurred while running ProcessAsync method: {0}", error);
			}
			// A failed enqueue shuts the tunnel down with reason qspry, and the exception is then
			// handed to oievp.zfdzu once shutdown finishes.
			if (ex != null)
			{
				return crnfj.unnda(crnfj.xrilh(ShutdownAsync(ex, bmtdd.qspry).AsTask(), delegate
				{
					oievp.zfdzu(ex);
				}));
			}
			return lsvcx.dxpjj;
		}

		void ucowh.egbdu(string p0, int p1, int p2)
		{
		}

		/// <summary>
		/// Forwards queued channel data to the socket in order, one item at a time.
		/// </summary>
		private async Task RunSendToSocketLoopAsync(CancellationToken p0)
		{
			fdobv<byte>[] remaining = null;
			Exception error = null;
			try
			{
				// Waiting for started keeps the loop idle until bazri has stored both task fields.
				await started.blekm.ConfigureAwait(continueOnCapturedContext: false);
				p0.ThrowIfCancellationRequested();
				while (true)
				{
					bcwak<fdobv<byte>>.puatp entry = await sendQueue.ghjha(p0);
					fdobv<byte> data = entry.Item;
					if (data.hyocr)
					{
						break;
					}
					int length = data.giwle;
					Log(wktdp.vhulh, "Passing {0} bytes of data received via SSH channel to a socket.", length);
					await bjcht.jpayx(socket, data, p0).ConfigureAwait(continueOnCapturedContext: false);
					Log(wktdp.vhulh, "Passed {0} bytes of data received via SSH channel to TCP socket.", length);
					// The window grows only after the socket write, then the channel is told via
					// szoix before the next item is taken.
					Interlocked.Add(ref windowSize, length);
					await channel.szoix().ConfigureAwait(continueOnCapturedContext: false);
					vdiki.ltgze.zcgtx(data.qzphm);
					data = default(fdobv<byte>);
				}
			}
			catch (OperationCanceledException ex)
			{
				error = ex;
				Log(wktdp.vhulh, "RunSendToSocketAsyncLoop canceled.");
				// On cancellation the items still queued are taken out and written below with no
				// token, so data accepted before the stop still reaches the socket.
				remaining = sendQueue.fuwaa();
			}
			catch (Exception ex)
			{
				error = ex;
				if (ex is SocketException socketError)
				{
					Log(wktdp.tqahe, "Error while sending tunnel data to TCP socket: {0} Error code {1}.", socketError.Message, oxbjx.hhyxr(socketError));
				}
				else
				{
					Log(wktdp.tqahe, "Error while sending tunnel data to TCP socket: {0}", ex);
				}
			}
			// Declared outside the loop so the abandoned count can be logged: with 5 remaining
			// items and a failure on the third (index 2), 3 are reported.
			int index = 0;
			try
			{
				if (remaining != null)
				{
					for (; index < remaining.Length; index++)
					{
						fdobv<byte> data = remaining[index];
						await bjcht.jpayx(socket, data, CancellationToken.None).ConfigureAwait(continueOnCapturedContext: false);
						Log(wktdp.vhulh, "Passed {0} bytes of data received via SSH channel to TCP socket.", data.giwle);
						Interlocked.Add(ref windowSize, data.giwle);
						await channel.szoix().ConfigureAwait(continueOnCapturedContext: false);
					}
				}
			}
			catch (Exception ex)
			{
				Log(wktdp.vhulh, "Error while sending remaining tunnel data to TCP socket after cancellation: {0}", ex);
				Log(wktdp.vhulh, "Abandoned tunnel data to TCP socket count: {0}.", remaining.Length - index);
			}
			// Reason ggyub makes ShutdownAsync wait only for the receive loop; waiting on sendTask
			// here would wait on this method's own task.
			await ShutdownAsync(error, bmtdd.ggyub).ConfigureAwait(continueOnCapturedContext: false);
			Log(wktdp.tqahe, "RunSendToSocketLoopAsync finished.");
		}

		[DebuggerHidden]
		private ValueTask BaseDisposeAsync()
		{
			return base.jrjub();
		}

		/// <summary>
		/// Reads into one 65536-byte buffer that is reused for every read, so each chunk is fully
		/// passed to the channel before the next read.
		/// </summary>
		private async Task RunReceiveFromSocketLoopAsync(CancellationToken p0)
		{
			try
			{
				await started.blekm.ConfigureAwait(continueOnCapturedContext: false);
				p0.ThrowIfCancellationRequested();
				byte[] buffer = new byte[65536];
				ArraySegment<byte> segment = new ArraySegment<byte>(buffer, 0, buffer.Length);
				while (true)
				{
					int count = await bjcht.eoggw(socket, segment, p0).ConfigureAwait(continueOnCapturedContext: false);
					// A zero-byte read means the peer closed its side of the TCP connection.
					if (count == 0)
					{
						Log(wktdp.vhulh, "EOF received via socket, shutting down tunnel.");
						break;
					}
					Log(wktdp.tqahe, "Passing {0} bytes of data received via TCP socket to SSH channel.", count);
					fdobv<byte> data = wnmze.ntyzp(buffer, 0, count);
					// plzxb may accept fewer bytes than offered: reading 10000 bytes with 8192
					// accepted leaves 1808 after ihldr, which the next pass sends.
					while (!data.hyocr)
					{
						int sent = await channel.plzxb(data, p0).ConfigureAwait(continueOnCapturedContext: false);
						Log(wktdp.vhulh, "Passed {0} bytes of data received via TCP socket to SSH channel.", sent);
						data = data.ihldr(sent);
					}
					data = default(fdobv<byte>);
				}
				segment = default(ArraySegment<byte>);
				buffer = null;
			}
			catch (OperationCanceledException)
			{
				Log(wktdp.vhulh, "RunReceiveFromSocketLoopAsync canceled.");
			}
			catch (Exception error)
			{
				try
				{
					if (error is SocketException socketError)
					{
						Log(wktdp.tqahe, "Error occured in tunnel receiver: {0} TCP error code {1}.", socketError.Message, oxbjx.hhyxr(socketError));
					}
					else if (error is SshException)
					{
						Log(wktdp.tqahe, "SSH error occured in tunnel receiver: {0}", error.Message);
					}
					else if (error is OperationCanceledException)
					{
						Log(wktdp.tqahe, "Tunnel receiver canceled.");
					}
					else
					{
						Log(wktdp.vrjtk, "Error occured in tunnel receiver: {0}", error);
					}
				}
				catch (Exception handlerError)
				{
					Log(wktdp.vrjtk, "Error occured in tunnel receiver catch handler): {0}", handlerError);
				}
			}
			// EOF goes to the channel however the loop ended; a failure here is only logged so
			// shutdown still runs.
			try
			{
				await channel.fobab().ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (Exception eofError)
			{
				Log(wktdp.vrjtk, "Error occured while sending EndOfFileAsync: {0}", eofError);
			}
			// Reason dvxdp makes ShutdownAsync wait only for the send loop, not for this method's
			// own task.
			await ShutdownAsync(null, bmtdd.dvxdp).ConfigureAwait(continueOnCapturedContext: false);
			Log(wktdp.tqahe, "RunReceiveFromSocketLoopAsync finished.");
		}

		private async ValueTask ShutdownAsync(Exception p0, bmtdd p1)
		{
			// The caller that does not win pnfek: a loop returns at once so the winner can finish
			// awaiting it, while any other caller waits for completion.
			if (!stopRequested.pnfek())
			{
				if (p1 == bmtdd.ggyub || p1 == bmtdd.dvxdp)
				{
					return;
				}
				await completion.blekm.ConfigureAwait(continueOnCapturedContext: false);
				return;
			}
			try
			{
				try
				{
					started.yeada();
					cancellation.Cancel();
					if (p1 == bmtdd.ggyub)
					{
						await receiveTask.ConfigureAwait(continueOnCapturedContext: false);
					}
					else if (p1 == bmtdd.dvxdp)
					{
						await sendTask.ConfigureAwait(continueOnCapturedContext: false);
					}
					else
					{
						// Reasons other than the two loop reasons, as used by qdfhd and qavrs,
						// wait for both loops.
						await lsvcx.vgrsa(new Task[] { sendTask, receiveTask }).ConfigureAwait(continueOnCapturedContext: false);
					}
					// Channel close, socket close and socket dispose are each wrapped separately
					// so a failure in one does not skip the rest.
					try
					{
						if (channel != null)
						{
							await channel.bugdn().ConfigureAwait(continueOnCapturedContext: false);
						}
					}
					catch (Exception)
					{
					}
					try
					{
						await socket.wbixh().ConfigureAwait(continueOnCapturedContext: false);
					}
					catch (Exception)
					{
					}
					try
					{
						await socket.DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
					}
					catch (Exception)
					{
					}
					// ObjectDisposedException is reported to wyirl handlers as a null error.
					if (p0 is ObjectDisposedException)
					{
						p0 = null;
					}
					EventHandler<ddbhg<Exception>> eventHandler = wyirl;
					if (eventHandler != null)
					{
						eventHandler(this, new ddbhg<Exception>(p0));
					}
					Log(wktdp.kfcxt, "Closed tunnel {0} on SSH channel {1}.", tunnelId, channel.rinqb);
				}
				catch (Exception error)
				{
					Log(wktdp.vhulh, "Unexpected exception in ShutdownAsync method: {0}", error);
				}
			}
			finally
			{
				started.yeada();
				completion.meghd(djzuz.ghipp);
			}
		}

		public override string haikc => tunnelName;

		/// <summary>
		/// Disposes through the base first, then completes the signals so pending awaiters finish
		/// before the queue and token source are disposed.
		/// </summary>
		protected override async ValueTask jrjub()
		{
			Interlocked.Increment(ref disposeCount);
			await BaseDisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
			started.yeada();
			completion.meghd(djzuz.ghipp);
			sendQueue.Dispose();
			try
			{
				cancellation.Dispose();
			}
			catch (ObjectDisposedException)
			{
			}
			GC.SuppressFinalize(this);
			disposed = true;
		}

		/// <summary>
		/// Without a channel, started and completion fail with the same exception and the failed
		/// completion task is returned instead of throwing.
		/// </summary>
		protected override Task bazri(CancellationToken p0)
		{
			if (channel == null)
			{
				InvalidOperationException ex = new InvalidOperationException(ChannelNotSetMessage);
				started.bjvoe(ex);
				completion.bjvoe(ex);
				return completion.blekm;
			}
			Log(wktdp.tqahe, "Starting tunnel.");
			try
			{
				if (p0.CanBeCanceled)
				{
					// Linking lets the caller's token cancel both loops as well as ShutdownAsync's
					// Cancel.
					cancellation = CancellationTokenSource.CreateLinkedTokenSource(cancellation.Token, p0);
				}
				CancellationToken cancellationToken = cancellation.Token;
				// The token is copied to a local so both loops keep the token created here.
				receiveTask = lsvcx.sooee(() => RunReceiveFromSocketLoopAsync(cancellationToken));
				sendTask = lsvcx.sooee(() => RunSendToSocketLoopAsync(cancellationToken));
				// Completed only after both task fields are set, which the loops wait for before
				// doing any work.
				started.meghd(djzuz.ghipp);
				Log(wktdp.kfcxt, "StartAsync method completed.");
			}
			catch (Exception error)
			{
				started.bjvoe(error);
				Log(wktdp.vrjtk, "StartAsync method completed with error.{0}", error);
				throw;
			}
			// The returned task finishes when ShutdownAsync completes completion.
			return completion.blekm;
		}

		/// <summary>
		/// Only compiled in DEBUG builds; throws once jrjub has finished.
		/// </summary>
		[Conditional("DEBUG")]
		protected void avske()
		{
			if (disposed)
			{
				throw new ObjectDisposedException("Tunnel");
			}
		}

		/// <summary>
		/// Stops the tunnel through ShutdownAsync with reason wewuf, which waits for both loops,
		/// then runs the base stop when baseStopCalled permits.
		/// </summary>
		public override async Task qavrs()
		{
			if (suqze.ujxqu(zhekq, wktdp.vhulh))
			{
				zhekq.qkhyv(wktdp.vhulh, iifix.pwsfm("Entering '{0}' overridden StopAsync method.", haikc));
			}
			try
			{
				await ShutdownAsync(null, bmtdd.wewuf).ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (Exception ex)
			{
				Log(wktdp.vrjtk, "An error occured while calling StopTunnelCoreAsync. {0}", ex);
			}
			// When the base stop is skipped, the final await waits for stopped to be completed by
			// the caller that ran it.
			if (!baseStopCalled.pnfek())
			{
				if (suqze.ujxqu(zhekq, wktdp.vhulh))
				{
					zhekq.qkhyv(wktdp.vhulh, iifix.pwsfm("Base '{0}' StopAsync method already called.", haikc));
				}
			}
			else
			{
				try
				{
					try
					{
						await BaseStopAsync().ConfigureAwait(continueOnCapturedContext: false);
					}
					catch (Exception ex2)
					{
						Log(wktdp.vrjtk, "An error occured while calling AsyncServiceBase.StopAsync. {0}", ex2);
					}
				}
				finally
				{
					stopped.meghd(djzuz.ghipp);
				}
			}
			if (suqze.ujxqu(zhekq, wktdp.vhulh))
			{
				zhekq.qkhyv(wktdp.vhulh, iifix.pwsfm("Exiting '{0}' overridden StopAsync method.", haikc));
			}
			await stopped.blekm.ConfigureAwait(continueOnCapturedContext: false);
		}

		[DebuggerHidden]
		private Task BaseStopAsync()
		{
			return base.qavrs();
		}
	}
}
