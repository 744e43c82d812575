/*
 * Runs a single data channel where every send, write, close, read-count and scheme change is
 * queued as a request on requestBlock and executed one at a time by HandleRequestAsync. Outgoing
 * data becomes pooled records posted to recordBlock, while handshake and alert messages become
 * pooled items posted to handshakeBlock, each routed by targetSelector. Incoming data arrives
 * through ptkzy and is kept in currentBuffer and receivedBuffers until veosc copies it out. The
 * isSending flag and pendingPackets queue defer writes while a record is in flight, and
 * SendPendingPackets drains them after the next incoming record. Disposal in rpdgv follows a fixed
 * order: close alert, transfer cancellation, block completion or fault, waits on the write
 * synchronizer and request block, then buffer and pool release.
 */
namespace jalledor
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;

	internal partial class ciboh : uioqg, biibp, lygum, amqby, System.IDisposable, System.IAsyncDisposable, rmqif, dtfvo, wislf
	{
		#region New variable(s)

		// Name of this component
		private const string ComponentName = "TlsDataFlowChannel";

		#endregion New variable(s)

		#region Error message(s)

		private const string SendInputRejected = "SendAsync - could not accept input.";

		private const string ReceiveInputRejected = "ReceiveAsync - could not accept input.";

		private const string EmptyHandshakeData = "Send operation failed. Data for handshake message/alert should not be empty.";

		#endregion Error message(s)

		#region Logging message(s)

		// Generic prefix for each log containing TLS version
		public const string jyhhi = "TlsDataFlowChannel (1.3): ";

		#endregion Logging message(s)

		#region Literal(s) for applications

		/// <summary>
		/// Result given to a transfer when the channel is closed: in ptkzy for a transfer already
		/// in state zeike or a non-dqdxf record that is not beudx, in xlifw when no close alert can
		/// be sent, and in jdqey for an awaited close.
		/// </summary>
		private const int ResultClosed = -1;

		private const int ResultNotClosed = 0;

		/// <summary>
		/// Result used by ptkzy instead of ResultClosed when the incoming record reports beudx.
		/// </summary>
		private const int ResultAlreadyClosed = 1;

		/// <summary>
		/// Result reported when incoming bytes were queued rather than copied, either by ptkzy or
		/// by amcwm receiving an empty buffer while received data is still waiting.
		/// </summary>
		private const int ResultBuffered = -255;

		private const int ExtensionDisabled = -1;

		/// <summary>
		/// Capacity handed to each of the four object pools created in the constructor.
		/// </summary>
		private const int PoolCapacity = 3;

		#endregion Literal(s) for applications

		#region Variables

		/// <summary>
		/// Serializes all requests; its handler is HandleRequestAsync, so only one request touches
		/// the mutable fields below at a time.
		/// </summary>
		private readonly yfnsn<cqbpl<svnyv>> requestBlock;

		/// <summary>
		/// Awaited during disposal after the blocks are completed or faulted, and before the
		/// request block is shut down.
		/// </summary>
		private readonly Func<Task> writeSynchronizer;

		/// <summary>
		/// Prepared with hntvv before being passed to the request block, and switched with vgcuq
		/// during disposal just before the request block is drained.
		/// </summary>
		private readonly ivoqs receiveState;

		/// <summary>
		/// Lifecycle object shared by nearly every member: the guards lezck, amplk, zzaqp and uqhhd
		/// check it, nkzpw uses its gogrk/famss pair, and close and dispose await its tasks cbzrn,
		/// zvfmk and nvhbq.
		/// </summary>
		private readonly wloon state;

		private readonly oyrps logger;

		/// <summary>
		/// Completed or faulted together with the record and handshake blocks by dmlqa and rvbjn.
		/// </summary>
		private readonly jjtzq<object> controlBlock;

		/// <summary>
		/// Chooses the target passed with every offer and post to recordBlock and handshakeBlock,
		/// and the target returned by tkbyq.
		/// </summary>
		private readonly Func<pjfsv, bxvyy> targetSelector;

		/// <summary>
		/// Built from the input's mulhf through ybtek.nayxx, and called by FailAsync and
		/// FailRejectedRequestAsync to pass failures outward.
		/// </summary>
		private readonly Func<rzrhu, bxvyy, Task> reportError;

		/// <summary>
		/// The handler is stored in a field before the request block is built, because the
		/// constructor passes it into that block.
		/// </summary>
		private readonly Func<cqbpl<svnyv>, bxvyy, Task> requestHandler;

		// Received input buffers
		private readonly Queue<izxdm<byte>> receivedBuffers;

		/// <summary>
		/// Receives the outgoing data records that amcwm creates through phbaq.
		/// </summary>
		private readonly jjtzq<cqbpl<peazb>> recordBlock;

		// Network packets that could not be processed immediately and had to be queued
		private readonly Queue<pojvj> pendingPackets;

		// Active data transfers
		private readonly List<hcmuw> activeTransfers;

		/// <summary>
		/// Receives handshake and alert items posted by vnsns.
		/// </summary>
		private readonly jjtzq<cqbpl<pszha>> handshakeBlock;

		/// <summary>
		/// Supplies ikgdk as the wait limit for close and dispose, bavai as the default write
		/// timeout, and oiejp for each handshake.
		/// </summary>
		private readonly rldtd settings;

		/// <summary>
		/// Stamped on every record, handshake and nqcsq request this channel creates.
		/// </summary>
		private readonly int extensionIndex;

		/// <summary>
		/// Shared by every record; CancelTransfers cancels it, and HandleRequestAsync never
		/// disposes it.
		/// </summary>
		private readonly CancellationTokenSource sendCancellation;

		/// <summary>
		/// Shared by every handshake and canceled when nkzpw finishes, whether the close succeeded
		/// or not.
		/// </summary>
		private readonly CancellationTokenSource receiveCancellation;

		/// <summary>
		/// Holds the completion task of the latest send; nkzpw waits on it before queueing the
		/// close alert, and jdqey attaches it to a failure.
		/// </summary>
		private readonly xavqf<Task> lastSendTask;

		/// <summary>
		/// Set by amcwm after a record is posted and cleared by SendPendingPackets; while set,
		/// WriteContext queues a pojvj instead of sending.
		/// </summary>
		private bool isSending;

		// Outgoing cryptographic scheme definition
		private ztjbj<pajfc> outgoingScheme;

		/// <summary>
		/// Unread remainder of the received buffer now being consumed, a slice of ownedBuffer
		/// advanced by veosc.
		/// </summary>
		private izxdm<byte> currentBuffer;

		/// <summary>
		/// The whole received buffer behind currentBuffer, passed to kuldv.yeyfp once currentBuffer
		/// is used up or when the channel is disposed.
		/// </summary>
		private izxdm<byte> ownedBuffer;

		/// <summary>
		/// Starts at -1 so that the first djxrp call yields 0.
		/// </summary>
		private long sequenceNumber;

		/// <summary>
		/// Copied from each incoming record's gpseu in ptkzy and passed to every record that phbaq
		/// creates after that.
		/// </summary>
		private bool recordOption;

		private readonly cxiog<ciboh.SendContext> sendContextPool;

		private readonly cxiog<ciboh.WriteContext> writeContextPool;

		private readonly cxiog<peazb> recordPool;

		private readonly cxiog<pszha> handshakePool;

		/// <summary>
		/// Handshake most recently created by fwnlr; cpduo calls muton on it instead of disposing
		/// the old scheme, and HandleRequestAsync clears it when the transfer with the same ghosq
		/// finishes.
		/// </summary>
		private pszha pendingHandshake;

		/// <summary>
		/// Grows each time CancelTransfers moves active transfers here; disposal calls wsvhh on
		/// every entry.
		/// </summary>
		private IEnumerable<pjfsv> finishedTransfers;

		/// <summary>
		/// Built from the type's full name and passed to lohww by lezck.
		/// </summary>
		private readonly string objectName = aijqj.mavqy(et.fi(12386), new object[] { typeof(ciboh).FullName });

		/// <summary>
		/// Method groups are kept in static fields, so every call site passes the same delegate
		/// instance.
		/// </summary>
		private static readonly Func<Exception, Exception> wrapException = ufprw.yqkea;
		private static readonly Func<peazb> createRecord = peazb.nlspd;
		private static readonly Func<pszha> createHandshake = pszha.lupcb;

		#endregion Variables

		#region Constructor(s)

		/// <summary>
		/// Field order matters here: requestHandler and receiveState must be ready before the
		/// request block is built from them.
		/// </summary>
		public ciboh(ezbaw tlsDataFlowChannelData)
		{
			if (tlsDataFlowChannelData == null) throw new ArgumentNullException(et.fi(18112));

			this.extensionIndex = tlsDataFlowChannelData.zacle;
			this.state = new wloon();
			this.recordBlock = tlsDataFlowChannelData.xadyk;
			this.handshakeBlock = tlsDataFlowChannelData.djehd;
			this.controlBlock = tlsDataFlowChannelData.fsipr;
			this.logger = tlsDataFlowChannelData.pbijm;
			this.targetSelector = tlsDataFlowChannelData.uskbz;
			this.reportError = ybtek.nayxx<rzrhu, bxvyy>(tlsDataFlowChannelData.mulhf);
			this.settings = tlsDataFlowChannelData.hygqy.vqcvo;
			this.receivedBuffers = new Queue<izxdm<byte>>();
			this.ownedBuffer = this.currentBuffer = izxdm<byte>.jbcjh;
			this.writeSynchronizer = tlsDataFlowChannelData.puqlw;
			this.receiveState = new ivoqs();
			this.receiveState.hntvv();

			this.requestHandler = this.HandleRequestAsync;
			// The request block is created from the handler, a predicate over each item and its
			// hhhcx, a completed-task factory, ReportFailureAsync as the failure callback, and
			// receiveState.
			this.requestBlock = rjeie.ltpwm<cqbpl<svnyv>>(wbqtm.lowzh<cqbpl<svnyv>>(this.requestHandler, idycf.bokal, (cqbpl<svnyv> p0, bxvyy p1) => p0.zejlm || p0.hhhcx.riivg || wemqq.jkuwo(p0.hhhcx)), () => fmnhh.cymhy, this.ReportFailureAsync, this.receiveState);
			this.sequenceNumber = -1;
			this.outgoingScheme = ztjbj<pajfc>.vltje;
			this.pendingPackets = new Queue<pojvj>();
			this.activeTransfers = new List<hcmuw>();
			this.isSending = false;
			this.lastSendTask = new xavqf<Task>(fmnhh.cymhy);
			this.recordOption = false;

			this.sendContextPool = new cvfqj<SendContext>(PoolCapacity, static () => new SendContext());
			this.writeContextPool = new cvfqj<WriteContext>(PoolCapacity, static () => new WriteContext());
			this.handshakePool = new cvfqj<pszha>(PoolCapacity, createHandshake);
			this.recordPool = new cvfqj<peazb>(PoolCapacity, createRecord);
			this.receiveCancellation = new CancellationTokenSource();
			this.sendCancellation = new CancellationTokenSource();
			this.finishedTransfers = Enumerable.Empty<pjfsv>();
		}

		#endregion Constructor(s)

		#region Public propert(y/ies)

		/// <summary>
		/// Every property except myzqg calls lezck first, so reads go through the same state check
		/// as the methods.
		/// </summary>
		public int aryvp
		{
			get
			{
				this.lezck();
				return this.extensionIndex;
			}
		}

		// Component name
		public string napue
		{
			get
			{
				this.lezck();
				return et.fi(18105);
			}
		}

		public string myzqg
		{
			get
			{
				return et.fi(18078);
			}
		}

		public jjtzq<cqbpl<svnyv>> frvev
		{
			get
			{
				this.lezck();
				return this.requestBlock;
			}
		}

		#endregion Public propert(y/ies)

		#region Protected propert(y/ies)

		protected wloon woric
		{
			get
			{
				this.lezck();
				return this.state;
			}
		}

		protected jjtzq<cqbpl<svnyv>> nhvwd
		{
			get
			{
				this.lezck();
				return this.requestBlock;
			}
		}

		protected jjtzq<object> bgryu
		{
			get
			{
				this.lezck();
				return this.controlBlock;
			}
		}

		protected Func<pjfsv, bxvyy> ynmbz
		{
			get
			{
				this.lezck();
				return this.targetSelector;
			}
		}

		protected Queue<izxdm<byte>> pptqm
		{
			get
			{
				this.lezck();
				return this.receivedBuffers;
			}
		}

		protected jjtzq<cqbpl<peazb>> astps
		{
			get
			{
				this.lezck();
				return this.recordBlock;
			}
		}

		protected jjtzq<cqbpl<pszha>> tcpzf
		{
			get
			{
				this.lezck();
				return this.handshakeBlock;
			}
		}

		protected Func<Task> pdekv
		{
			get
			{
				this.lezck();
				return this.writeSynchronizer;
			}
		}

		protected ztjbj<pajfc> bpmca
		{
			get
			{
				this.lezck();
				return this.outgoingScheme;
			}
		}

		#endregion Protected propert(y/ies)

		#region Public method(s)

		/// <summary>
		/// Wraps the segment as a kshol request and sends it without locking and without changing
		/// the scheme (vltje for both schemes).
		/// </summary>
		public virtual Task<int> loxbm(ArraySegment<byte> p0)
		{
			var request = new zguqx(p0, aeigp.kshol);
			return this.vurwx(request, ztjbj<pajfc>.vltje, ztjbj<pajfc>.vltje, false);
		}

		/// <summary>
		/// When state.gogrk() returns false, only waits for state.cbzrn. Otherwise it waits for the
		/// last send, queues xlifw so the close alert comes after earlier requests, and waits up to
		/// settings.ikgdk for cbzrn; errors are logged, not rethrown.
		/// </summary>
		public virtual async Task nkzpw()
		{
			this.lezck();
			if (!this.state.gogrk())
			{
				await this.state.cbzrn.ConfigureAwait(false);
				return;
			}

			try
			{
				this.logger.coprt(savea.dutpw, et.fi(60885), et.fi(31859));
				await ybtek.xkoui(() => this.lastSendTask.cpczx).ConfigureAwait(false);

				var result = new njqrq<int>();
				await this.yigum(() => this.xlifw(result), result, yyuij.mplji).ConfigureAwait(false);

				await this.state.cbzrn.WaitAsync(this.settings.ikgdk).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				zrzla.aorht(this.logger, savea.dutpw, et.fi(60885), et.fi(31813), new object[] { ex });
			}
			finally
			{
				// Runs even after an error or a timeout, so the lock is released and pending
				// handshakes see receiveCancellation.
				this.state.famss();
				this.receiveCancellation.Cancel();
			}
		}

		public virtual Task<int> bmlad(ArraySegment<byte> p0)
		{
			this.lezck();
			// A zero-length segment completes at once with fmnhh.spydg instead of being queued as
			// an empty write, since the empty-buffer write is what boeit uses.
			return p0.Count == 0 ? fmnhh.spydg : this.EnqueueWrite((izxdm<byte>)p0, yyuij.mplji, CancellationToken.None, this.settings.bavai);
		}

		public void Dispose() => this.DisposeAsync().AsTask().Wait();

		/// <summary>
		/// Both waits use settings.ikgdk, so disposal can take up to twice that limit: once to
		/// obtain the completion task and once for the task itself.
		/// </summary>
		public async ValueTask DisposeAsync()
		{
			var closing = await this.rpdgv().WaitAsync(this.settings.ikgdk).ConfigureAwait(false);
			await closing.WaitAsync(this.settings.ikgdk).ConfigureAwait(false);
		}

		/// <summary>
		/// Handles an incoming record: dqdxf records are copied into the waiting read buffer or
		/// queued, other kinds set a closed result, and any writes deferred while a record was in
		/// flight are sent afterward.
		/// </summary>
		public virtual async Task ptkzy(coqdy p0)
		{
			this.lezck();
			this.amplk();
			if (p0 == null) throw new ArgumentNullException(et.fi(31685));

			// The transfer on ytfew is checked first; when it is already zeike, the record is not
			// examined at all.
			if (p0.ytfew.ikrjj == afduy.zeike)
			{
				p0.ytfew.hddgo(ResultClosed);
				return;
			}

			var record = p0.xwotv;
			this.recordOption = record.gpseu;

			Exception error = null;
			try
			{
				this.state.qzowd = true;
				var data = p0.xoywt;
				int result = ResultNotClosed;
				if (p0.wxouk == aeigp.dqdxf)
				{
					// An empty payload re-sends the record's own zqszo on the current scheme and
					// returns early, which skips npacc, hddgo and SendPendingPackets.
					if (data.psxgn)
					{
						this.logger.coprt(savea.dutpw, et.fi(60885), et.fi(31669));
						await this.amcwm(record.zqszo, this.outgoingScheme, record.zmlrk, record.njeuo, record.ampqj).ConfigureAwait(false);
						return;
					}

					// ShouldKeepData is called with result still ResultNotClosed (0), so only the
					// record's tkgow flag and the payload decide whether to queue.
					if (this.ShouldKeepData(record, result, data))
					{
						result = ResultBuffered;
						this.uqrhq(data);
					}
					else
					{
						result = this.veosc(p0.ytfew.zqszo, data);
					}
					record.npacc();
				}
				else
				{
					result = record.beudx ? ResultAlreadyClosed : ResultClosed;

					// Records whose tkgow is false are passed to amcwm again with their own
					// completion and timeout instead of receiving the closed result.
					if (IsDataMessage(record))
					{
						await this.amcwm(record.zqszo, this.outgoingScheme, record.zmlrk, record.njeuo, record.ampqj).ConfigureAwait(false);
						return;
					}
				}

				record.hddgo(result);

				await this.SendPendingPackets().ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				error = ex;
			}

			// Errors are handled outside the catch block so that HandleErrorAsync can be awaited
			// with the record's completion, zmlrk, which it faults.
			if (error != null)
			{
				await this.HandleErrorAsync(error, record.zmlrk, null).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Completes the incoming handshake with p0.fqkwr; any failure is sent to HandleErrorAsync
		/// with the handshake's completion.
		/// </summary>
		public virtual async Task syhtd(bclye p0)
		{
			this.lezck();
			this.amplk();
			if (p0 == null)
			{
				throw new ArgumentNullException(et.fi(31631));
			}

			var handshake = p0.rcwmv;
			Exception error = null;
			try
			{
				this.state.qzowd = true;
				handshake.hddgo(p0.fqkwr);
			}
			catch (Exception ex)
			{
				error = ex;
			}

			if (error != null)
			{
				await this.HandleErrorAsync(error, handshake.zmlrk, null).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Executes a queued context, which reaches here through okzqf. On failure the error is
		/// reported and the context's completion faulted, then edibj always returns the context to
		/// its pool, and its own exceptions are ignored.
		/// </summary>
		public virtual async Task tuhrv(kvgdv p0)
		{
			this.lezck();
			this.amplk();
			Exception error = null;
			if (p0 == null)
			{
				throw new ArgumentNullException(et.fi(49482));
			}

			try
			{
				await p0.iwjyd().ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				error = ex;
			}

			if (error != null)
			{
				await this.HandleErrorAsync(error, p0.qdkvb, p0.kbaza()).ConfigureAwait(false);
				p0.qdkvb.yfoxh(error);
			}

			try
			{
				p0.edibj();
			}
			catch (Exception) { }
		}

		/// <summary>
		/// With p3 set, the call shares state.zvfmk as its completion and is released by
		/// SendContext.iwjyd's uuqxn. The finally block releases the lock with famss only when
		/// queueing itself threw.
		/// </summary>
		public virtual Task<int> vurwx(zguqx p0, ztjbj<pajfc> p1, ztjbj<pajfc> p2, bool p3)
		{
			this.lezck();
			this.zzaqp();

			var failed = false;
			try
			{
				var completion = p3 ? this.state.zvfmk : new njqrq<int>();
				// Recording the completion task here lets nkzpw wait for this send before the
				// close alert is queued.
				this.lastSendTask.tmbiw(completion.nnizr);

				var context = this.sendContextPool.ookwv();
				context.Initialize(this, p0, p1, p2, completion, p3, this.sendContextPool);
				return this.lpeqo(context, completion, yyuij.mplji);
			}
			catch (Exception)
			{
				failed = true;
				throw;
			}
			finally
			{
				if (failed && p3) // Unlock if exception occurs and this operation was exclusive
				{
					this.state.famss();
				}
			}
		}

		public Task<int> hhniy(zguqx p0, ztjbj<pajfc> p1, ztjbj<pajfc> p2)
		{
			return this.vurwx(p0, p1, p2, false);
		}

		// Closes a sending channel
		public virtual Task<int> tzgua(yyuij p0)
		{
			// Same as boeit, using settings.bavai as the timeout.
			return this.boeit(p0, this.settings.bavai);
		}

		// Closes a sending channel
		public Task<int> boeit(yyuij p0, TimeSpan p1)
		{
			this.lezck();
			// The empty buffer travels the same write path as data, so it is ordered after earlier
			// writes; p0 equal to oiago returns without waiting (see lpeqo).
			return this.EnqueueWrite(izxdm<byte>.jbcjh, p0, CancellationToken.None, p1);
		}

		/// <summary>
		/// Builds a request inside the request block so the sequence number and activeTransfers
		/// change in order with other work, then returns the target chosen for it.
		/// </summary>
		public virtual async Task<bxvyy> tkbyq()
		{
			this.lezck();
			this.amplk();
			bxvyy target = null;
			await this.vntna(
				() =>
				{
					var request = this.nqcsq();
					target = this.targetSelector(request);
					this.ujwck(request);
					return fmnhh.cymhy;
				}, yyuij.mplji).ConfigureAwait(false);

			return target;
		}

		/// <summary>
		/// Swaps the outgoing scheme in request order and returns at once (oiago). An existing
		/// scheme is disposed only when there are no active transfers or no pending handshake;
		/// otherwise pendingHandshake.muton() is called instead.
		/// </summary>
		public virtual Task cpduo(ztjbj<pajfc> p0)
		{
			return this.vntna(() =>
			{
				if (this.outgoingScheme.lxjyh)
				{
					if (this.activeTransfers.Count == 0 || this.pendingHandshake == null)
					{
						this.outgoingScheme.mwhcb().cclbt().Dispose();
					}
					else
					{
						this.pendingHandshake.muton();
					}
				}

				this.outgoingScheme = p0;
				return fmnhh.cymhy;
			}, yyuij.oiago);
		}

		/// <summary>
		/// Counts all unread bytes inside the request block. For example, queued buffers of 5 and 3
		/// plus 2 left in currentBuffer report 10.
		/// </summary>
		Task<int> wislf.brpnk()
		{
			this.lezck();
			var result = new njqrq<int>();
			return this.yigum(() =>
			{
				this.lezck();
				if (this.HasReceivedData())
				{
					var available = Enumerable.Sum(this.receivedBuffers, static x => x.ulwvn) + this.currentBuffer.ulwvn;
					result.pslbd(available);
				}
				else
				{
					result.pslbd(0);
				}

				return fmnhh.cymhy;
			}, result, yyuij.mplji);
		}

		/// <summary>
		/// Throws when state.ozjsp() returns false; otherwise calls oxlbx on all three blocks and
		/// then ackzo on the state. rpdgv calls it when state.plvyz is false.
		/// </summary>
		public virtual void oshib()
		{
			this.lezck();
			if (!this.state.ozjsp())
			{
				throw new InvalidOperationException(et.fi(18059));
			}

			this.recordBlock.oxlbx();
			this.handshakeBlock.oxlbx();
			this.controlBlock.oxlbx();
			this.state.ackzo();
		}

		#endregion Public method(s)

		#region Public String method(s)

		// Generates the string representation of the value of this component
		public override string ToString()
		{
			this.lezck();
			return aijqj.mavqy(
				et.fi(18276),
				new object[]
				{
					this.napue,
					omprs.adqfm(this.recordBlock),
					omprs.adqfm(this.handshakeBlock),
					this.extensionIndex,
					this.sequenceNumber
				});
		}

		#endregion Public String method(s)

		#region Protected method(s)

		/// <summary>
		/// Both the caller's result and state.zvfmk receive the same outcome: ResultClosed when
		/// state.cnrik or zgutv.nqfil is false, the exception on failure, or the handshake's own
		/// completion of p0.
		/// </summary>
		protected async Task xlifw(njqrq<int> p0)
		{
			var completion = this.state.zvfmk;
			try
			{
				if (!this.state.cnrik || !this.state.zgutv.nqfil)
				{
					p0.oquny(ResultClosed);
					completion.oquny(ResultClosed);
					return;
				}

				var request = this.lquoe();
				// The close alert is posted directly through vnsns, without fwnlr, so it does not
				// become pendingHandshake.
				var handshake = this.uuvgy(ciboh.atshf(request.hhhcx.cqdkg), ztjbj<pajfc>.vltje, p0, CancellationToken.None);
				await this.vnsns(request, handshake).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				p0.yfoxh(ex);
				completion.yfoxh(ex);
			}
		}

		protected cqbpl<pszha> lquoe()
		{
			return lgude.fafov<pszha>(new rzrhu(CreateCloseNotifyAlert()));
		}

		/// <summary>
		/// Completes the blocks only when state.fbzpx() returns true; rvbjn uses the same guard but
		/// faults them, with the record block first.
		/// </summary>
		protected virtual void dmlqa()
		{
			this.lezck();
			this.amplk();
			if (!this.state.fbzpx())
			{
				return;
			}

			CompleteBlock(this.handshakeBlock);
			CompleteBlock(this.recordBlock);
			CompleteBlock(this.controlBlock);
		}

		protected virtual void rvbjn(Exception p0)
		{
			this.lezck();
			this.amplk();
			if (!this.state.fbzpx())
			{
				return;
			}

			FaultBlock(this.recordBlock, p0);
			FaultBlock(this.handshakeBlock, p0);
			FaultBlock(this.controlBlock, p0);
		}

		protected virtual void ujwck(hcmuw p0)
		{
			this.activeTransfers.Add(p0);
		}

		protected virtual void kpmwr(hcmuw p0)
		{
			this.activeTransfers.Remove(p0);
		}

		/// <summary>
		/// The request carries a default buffer, a fresh sequence number and the shared
		/// sendCancellation.
		/// </summary>
		protected virtual otpsw nqcsq()
		{
			return new otpsw(default(izxdm<byte>), this.extensionIndex, this.djxrp(), this.sendCancellation);
		}

		protected virtual void uqrhq(izxdm<byte> p0)
		{
			this.receivedBuffers.Enqueue(p0);
		}

		// Sends specified buffer to peer
		protected virtual Task amcwm(izxdm<byte> p0, ztjbj<pajfc> p1, njqrq<int> p2, CancellationToken p3, TimeSpan p4)
		{
			this.lezck();
			this.uqhhd();

			if (!p0.psxgn && this.HasReceivedData())
			{
				var copied = this.veosc(p0, izxdm<byte>.jbcjh);
				p2.oquny(copied);
				return fmnhh.cymhy;
			}

			// Only an empty buffer is checked with rcbdh here, and only while woric.uzsns is
			// false.
			if (p0.psxgn && !this.woric.uzsns)
			{
				this.state.rcbdh(wrapException);
			}

			if (p0.psxgn && this.HasReceivedData())
			{
				p2.oquny(ResultBuffered);
				return fmnhh.cymhy;
			}

			var record = this.phbaq(p0, p1, p2, p3, p4);
			var item = lgude.fkfhy<peazb>(record);
			var target = this.targetSelector(record);
			// The offer is checked before registering and posting, so a rejected record never
			// enters activeTransfers.
			if (!this.recordBlock.gzcgt(item, target))
			{
				throw ufprw.yqkea(new InvalidOperationException(et.fi(18201)));
			}

			this.ujwck(record);

			// Set before the post, so writes arriving while this record is in flight go to
			// pendingPackets.
			this.isSending = true;
			return this.recordBlock.punqn(item, target);
		}

		/// <summary>
		/// Only the caller for whom state.gghzz() returns true performs disposal; others get
		/// state.nvhbq straight away. Steps run in a fixed order, and any exception logs and faults
		/// the blocks through rvbjn.
		/// </summary>
		protected async Task<Task> rpdgv()
		{
			var disposing = false;
			try
			{
				try
				{
					if (!this.state.gghzz())
					{
						return this.state.nvhbq;
					}

					disposing = true;
					if (!this.state.plvyz)
					{
						this.logger.coprt(savea.dutpw, et.fi(60885), et.fi(30966));
						this.oshib();
					}

					this.logger.coprt(savea.dutpw, et.fi(60885), et.fi(30939));
					// The close alert goes out before transfers are canceled, so it is not cut off
					// by sendCancellation.
					await ybtek.xkoui(this.nkzpw).ConfigureAwait(false);

					this.logger.coprt(savea.dutpw, et.fi(60885), et.fi(30887));
					this.state.qicmv();
					this.logger.coprt(savea.dutpw, et.fi(60885), et.fi(30858));

					// Canceling through the request block orders this after requests already
					// queued.
					await ybtek.xkoui(this.FinishTransfersAsync).ConfigureAwait(false);
					this.logger.coprt(savea.dutpw, et.fi(60885), et.fi(31058));

					var failure = this.state.rnswr;
					// A failure stored in rnswr by FailAsync faults the blocks with that
					// exception; without one they are completed normally.
					failure.vfbkl(ex => ybtek.akapg(() => this.rvbjn(ex)), () => ybtek.akapg(this.dmlqa));

					this.logger.coprt(savea.dutpw, et.fi(60885), et.fi(31032));
					await ybtek.xkoui(this.writeSynchronizer).ConfigureAwait(false);

					this.logger.coprt(savea.dutpw, et.fi(60885), et.fi(31222));
					this.receiveState.vgcuq();

					// receiveState.vgcuq runs first, then xfpaf is called and the block's iusnm
					// completion is awaited before buffers and pools are released under it.
					await ybtek.xkoui(this.requestBlock.xfpaf).ConfigureAwait(false);
					this.logger.coprt(savea.dutpw, et.fi(60885), et.fi(31194));

					await ybtek.xkoui(() => this.requestBlock.iusnm).ConfigureAwait(false);
					this.logger.coprt(savea.dutpw, et.fi(60885), et.fi(31136));

					this.ReleaseReceivedBuffers();
					this.logger.coprt(savea.dutpw, et.fi(60885), et.fi(31112));

					this.outgoingScheme.vfbkl(static x =>
					{
						x.cclbt();
						x.Dispose();
					}, static () => { });
					this.logger.coprt(savea.dutpw, et.fi(60885), et.fi(31326));

					ybtek.akapg(() => this.writeContextPool.Dispose());
					this.logger.coprt(savea.dutpw, et.fi(60885), et.fi(31248));

					ybtek.akapg(() => this.sendContextPool.Dispose());
					this.logger.coprt(savea.dutpw, et.fi(60885), et.fi(31445));

					ybtek.akapg(() => this.recordPool.Dispose());
					this.logger.coprt(savea.dutpw, et.fi(60885), et.fi(31404));

					ybtek.akapg(() => this.handshakePool.Dispose());
					this.logger.coprt(savea.dutpw, et.fi(60885), et.fi(31590));
					foreach (pjfsv transfer in this.finishedTransfers)
					{
						ybtek.akapg(transfer.wsvhh);
					}
				}
				catch (Exception e)
				{
					zrzla.aorht(this.logger, savea.dutpw, et.fi(60885), et.fi(31539), new object[] { e });

					try
					{
						this.rvbjn(e);
					}
					catch (Exception ex)
					{
						zrzla.aorht(this.logger, savea.dutpw, et.fi(60885), et.fi(31503), new object[] { ex });
					}
				}
			}
			finally
			{
				// The caller that ran disposal always signals the completion, even after an error,
				// so waiting disposers return.
				if (disposing && !this.state.nvhbq.IsCompleted)
					this.state.utzbu();
			}

			return this.state.nvhbq;
		}

		protected void lezck() => this.state.lohww<ciboh>(this.objectName);

		protected void amplk() => this.state.jtcai(wrapException);

		protected void zzaqp() => this.state.ooygh(wrapException);

		/// <summary>
		/// While received data remains, the rcbdh check is skipped, so reads and writes can still
		/// drain buffered bytes.
		/// </summary>
		protected void uqhhd()
		{
			if (this.HasReceivedData()) return;

			this.state.rcbdh(wrapException);
		}

		/// <summary>
		/// Handles an error item for transfer p1: an awaited close completes with ResultClosed,
		/// jjiqd errors fault with the last send attached, sesrq completes with 0, and a close in
		/// state zsoda tries to send the close alert. Anything else goes to HandleErrorAsync.
		/// </summary>
		protected virtual async Task jdqey(rzrhu p0, hcmuw p1, bxvyy p2)
		{
			Exception error = null;
			try
			{
				zrzla.aorht(this.logger, savea.dutpw, et.fi(60885), et.fi(30770), new object[] { p0 });
				var failure = wemqq.dlcuw(p0, p1);
				var closed = wemqq.lzdts(p0);

				if (IsAwaitedClose(p1, closed))
				{
					this.state.uuqxn(null);
					p1.hddgo(ResultClosed);
					return;
				}

				if (wemqq.jjiqd(p0))
				{
					this.state.zgutv.vgcuq();
					((vnrem)(object)failure).whfuh = (Task)this.lastSendTask;
					p1.fbtpt(failure);
					return;
				}

				if (wemqq.sesrq(p0))
				{
					p1.hddgo(0);
					return;
				}

				if (wemqq.jarrk(p0, p1) || closed)
				{
					if (p1.ikrjj == afduy.zsoda)
					{
						if (closed)
						{
							this.state.krkar();

							var result = new njqrq<int>();
							// The close alert is sent only if this caller takes the lock through
							// gogrk; the transfer completes with 0 either way.
							if (this.state.gogrk())
							{
								await this.yigum(() => this.xlifw(result), result, yyuij.oiago).ConfigureAwait(false);
							}

							p1.hddgo(0);
						}
						else
						{
							await this.SendPendingPackets().ConfigureAwait(false);
						}
					}
				}
				else
				{
					await this.HandleErrorAsync(failure, p1.zmlrk, p2).ConfigureAwait(false);
				}

				p1.fbtpt(failure);
			}
			catch (Exception ex)
			{
				error = ex;
			}

			if (error != null)
			{
				await this.HandleErrorAsync(error, p1.zmlrk, null).ConfigureAwait(false);
				p1.fbtpt(error);
			}
		}

		/// <summary>
		/// Offers and then posts each request with target kpbli; a refused offer becomes a faulted
		/// task. With oiago the caller gets fmnhh.spydg instead of waiting for p1.
		/// </summary>
		protected virtual Task<int> lpeqo(svnyv p0, njqrq<int> p1, yyuij p2)
		{
			var item = lgude.fkfhy<svnyv>(p0);
			if (this.requestBlock.gzcgt(item, gfikg.kpbli) == false)
			{
				return this.FailRejectedRequestAsync();
			}

			this.requestBlock.ftabf(item, gfikg.kpbli);

			if (p2 == yyuij.oiago)
			{
				return fmnhh.spydg;
			}

			return p1.nnizr;
		}

		protected virtual Task<int> yigum(Func<Task> p0, njqrq<int> p1, yyuij p2) => this.lpeqo(new fbtlu(p0), p1, p2);

		/// <summary>
		/// Unlike yigum, the caller waits on the request's own qdkvb completion.
		/// </summary>
		protected virtual Task<int> vntna(Func<Task> p0, yyuij p1)
		{
			var request = new fbtlu(p0);
			return this.lpeqo(request, request.qdkvb, p1);
		}

		protected virtual Task fwnlr(zguqx p0, ztjbj<pajfc> p1, njqrq<int> p2, CancellationToken p3)
		{
			this.lezck();
			this.zzaqp();
			if (p0 == null)
			{
				throw new ArgumentNullException(et.fi(18141));
			}

			// An empty payload is rejected only for request kinds vbgdm and esome; other kinds may
			// send it.
			var data = p0.apsnt;
			if (data.psxgn)
			{
				if (p0.dsdsz == aeigp.vbgdm || p0.dsdsz == aeigp.esome)
				{
					throw new ufprw(et.fi(18402));
				}
			}
			var handshake = this.uuvgy(p0, p1, p2, p3);
			this.pendingHandshake = handshake;
			var item = lgude.fkfhy<pszha>(handshake);
			return this.vnsns(item, handshake);
		}

		/// <summary>
		/// Offers, registers the handshake as active, and then posts it; a refused offer throws
		/// before anything is registered.
		/// </summary>
		protected Task vnsns(cqbpl<pszha> p0, pszha p1)
		{
			var target = this.targetSelector(p1);
			if (this.handshakeBlock.gzcgt(p0, target) == false)
			{
				throw ufprw.yqkea(new InvalidOperationException(et.fi(18325)));
			}
			this.ujwck(p1);
			return this.handshakeBlock.punqn(p0, target);
		}

		protected virtual pszha uuvgy(zguqx p0, ztjbj<pajfc> p1, njqrq<int> p2, CancellationToken p3)
		{
			var sequence = this.djxrp();
			// Handshakes are tied to receiveCancellation, while data records in phbaq are tied to
			// sendCancellation.
			var cancellation = CreateCancellation(p3, this.receiveCancellation);
			var handshake = this.handshakePool.ookwv();
			handshake.hixjq(p0, this.extensionIndex, sequence, p1, p2, cancellation.CombinedSource.Token, cancellation.DataFlowSource, this.settings.oiejp, this.handshakePool);
			return handshake;
		}

		/// <summary>
		/// Double dispatch: the request's okzqf calls back into this object, for example tuhrv, and
		/// a synchronous throw is wrapped with ufprw.yqkea.
		/// </summary>
		protected virtual Task hgdcd(svnyv p0, bxvyy p1)
		{
			try
			{
				return p0.okzqf(this);
			}
			catch (Exception ex)
			{
				throw ufprw.yqkea(ex);
			}
		}

		// Copies received bytes into the specified buffer
		protected virtual int veosc(izxdm<byte> p0, izxdm<byte> p1)
		{
			var total = 0;
			var hasData = this.HasReceivedData();

			if (!p1.psxgn)
			{
				if (!hasData)
				{
					this.currentBuffer = this.ownedBuffer = p1;
					hasData = true;
				}
				else
				{
					this.uqrhq(p1);
				}
			}

			var capacity = p0.fhbth;

			while (hasData)
			{
				if (this.currentBuffer.psxgn)
				{
					this.currentBuffer = this.ownedBuffer = this.receivedBuffers.Dequeue();
				}

				var count = Math.Min(p0.ulwvn, this.currentBuffer.ulwvn);

				this.currentBuffer.xlbzr(0, count).osoaw(p0);

				total += count;

				this.currentBuffer = this.currentBuffer.mosro(count);

				// The owned buffer is released only once its last byte is consumed, since
				// currentBuffer is a slice of it.
				if (this.currentBuffer.psxgn)
				{
					kuldv.yeyfp(this.ownedBuffer);
					this.ownedBuffer = izxdm<byte>.jbcjh;
				}

				if (capacity == total)
				{
					return total;
				}

				p0 = p0.mosro(count);
				hasData = this.HasReceivedData();
			}

			return total;
		}

		protected virtual long djxrp() => ++this.sequenceNumber;

		/// <summary>
		/// The timeout is passed as whole milliseconds, so for example 1.9 ms becomes 1.
		/// </summary>
		protected virtual peazb phbaq(izxdm<byte> p0, ztjbj<pajfc> p1, njqrq<int> p2, CancellationToken p3, TimeSpan p4)
		{
			var sequence = this.djxrp();
			var cancellation = CreateCancellation(p3, this.sendCancellation);
			var record = this.recordPool.ookwv();
			record.ijyup(p0, this.extensionIndex, sequence, p1, p2, cancellation.CombinedSource.Token, cancellation.DataFlowSource, (int)p4.TotalMilliseconds, this.recordOption, this.recordPool);
			return record;
		}

		#endregion Protected method(s)

		#region Private method(s)

		/// <summary>
		/// The loop body always returns on its first pass, so it acts as an if. The result is false
		/// unless tkgow is set and p1 is 0; then an empty payload is kept only while received data
		/// exists, and a non-empty one is always kept.
		/// </summary>
		private bool ShouldKeepData(pjfsv p0, int p1, izxdm<byte> p2)
		{
			while (p0.tkgow)
			{
				if (p1 != 0)
				{
					return false;
				}

				if (p2.psxgn)
				{
					return this.HasReceivedData();
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// The exception is turned into an item with rzrhu.wxdml and posted back into the request
		/// block with target kpbli.
		/// </summary>
		private Task ReportFailureAsync(Exception p0)
		{
			return this.requestBlock.punqn((cqbpl<svnyv>)rzrhu.wxdml((ztjbj<Exception>)p0), gfikg.kpbli);
		}

		private async Task HandleRequestAsync(cqbpl<svnyv> p0, bxvyy p1)
		{
			var transfer = p1.gbroe as hcmuw;
			Exception error = null;
			try
			{
				try
				{
					// Unless p1.longx is set, a transfer whose trfwq task has already completed is
					// skipped.
					if (!p1.longx && transfer.trfwq.IsCompleted)
					{
						return;
					}

					if (p0.yzslo)
					{
						await this.jdqey(p0.hhhcx, transfer, p1).ConfigureAwait(false);
					}
					else
					{
						await this.hgdcd(p0.altlh, p1).ConfigureAwait(false);
						p1.focax();
					}

					this.activeTransfers.Remove(transfer);
				}
				catch (Exception ex)
				{
					error = ex;
				}
			}
			finally
			{
				// Clearing pendingHandshake here lets cpduo dispose an old scheme directly again
				// once that handshake has finished.
				if (this.pendingHandshake != null && this.pendingHandshake.ghosq == transfer.ghosq)
				{
					this.pendingHandshake = null;
				}
			}

			try
			{
				if (error != null)
				{
					await this.HandleErrorAsync(error, transfer.zmlrk, null).ConfigureAwait(false);
					transfer.fbtpt(error);
				}
			}
			finally
			{
				// The two shared sources are kept alive for later transfers, while any other
				// source on the transfer is disposed.
				if (transfer.xiukw != this.sendCancellation && transfer.xiukw != this.receiveCancellation)
				{
					transfer.xiukw.Dispose();
				}
			}
		}

		private static bool IsAwaitedClose(pjfsv p0, bool p1)
		{
			return p1 && p0.ikrjj == afduy.ytkku;
		}

		/// <summary>
		/// When p0 cannot be canceled, no linked source is created and both fields hold p1;
		/// DataFlowSource is always p1.
		/// </summary>
		private static CancellationPair CreateCancellation(CancellationToken p0, CancellationTokenSource p1)
		{
			var combined = p1;
			if (p0.CanBeCanceled)
			{
				combined = CancellationTokenSource.CreateLinkedTokenSource(p0, p1.Token);
			}

			return new CancellationPair(p1, combined);
		}

		private async Task FinishTransfersAsync()
		{
			await this.vntna(() =>
			{
				this.CancelTransfers();
				return fmnhh.cymhy;
			}, yyuij.mplji).ConfigureAwait(false);
		}

		/// <summary>
		/// Cleanup errors are logged only. The finally block stores p0 in rnswr, which rpdgv uses
		/// to fault rather than complete the blocks, and releases the lock before reportError runs
		/// with p1 or kpbli.
		/// </summary>
		private Task FailAsync(Exception p0, bxvyy p1)
		{
			try
			{
				this.state.qicmv();
				this.CancelTransfers();
			}
			catch (Exception ex)
			{
				zrzla.aorht(this.logger, savea.dutpw, et.fi(60885), et.fi(30833), new object[] { ex });
			}
			finally
			{
				this.state.rnswr = (ztjbj<Exception>)p0;
				this.state.famss();
			}

			return this.reportError((rzrhu)p0, p1 ?? gfikg.kpbli);
		}

		private static void FaultBlock(bthln p0, Exception p1)
		{
			ybtek.akapg(() => p0.fqmch(p1));
		}

		private static void CompleteBlock(bthln p0)
		{
			ybtek.akapg(p0.gafzg);
		}

		/// <summary>
		/// p1 is faulted in finally with the ufprw.ozqtm result, or with p0 if that conversion
		/// threw, so it is set even when FailAsync throws synchronously; FailAsync itself gets the
		/// original p0.
		/// </summary>
		private Task HandleErrorAsync(Exception p0, njqrq<int> p1, bxvyy p2 = null)
		{
			var error = p0;
			try
			{
				zrzla.aorht(this.logger, savea.dutpw, et.fi(60885), et.fi(30770), new object[] { p0 });
				error = ufprw.ozqtm(p0);
				return this.FailAsync(p0, p2);
			}
			finally
			{
				if (p1 != null)
				{
					p1.yfoxh(error);
				}
			}
		}

		/// <summary>
		/// Each queued packet's completion gets kpako before sendCancellation fires. The active
		/// list is copied with ToArray before it is cleared, so finishedTransfers keeps those
		/// entries.
		/// </summary>
		private void CancelTransfers()
		{
			exfik.pquns<pojvj>(this.pendingPackets, static x => x.zolrz.kpako());
			this.sendCancellation.Cancel();

			this.pendingPackets.Clear();

			if (this.activeTransfers.Count > 0)
			{
				this.finishedTransfers = Enumerable.Concat<pjfsv>(this.finishedTransfers, this.activeTransfers.ToArray());
			}

			this.activeTransfers.Clear();
		}

		// Processes network packets retrieved from the intermediate queue
		private Task SendPendingPackets()
		{
			this.isSending = false;

			while (this.pendingPackets.Count != 0)
			{
				var packet = this.pendingPackets.Dequeue();
				if (!packet.zolrz.nnizr.IsCompleted)
				{
					var sending = this.amcwm(
						packet.autxy,
						this.outgoingScheme,
						packet.zolrz,
						packet.uwcdx,
						packet.bangk);

					if (this.isSending)
					{
						return sending;
					}

					// Tasks that did not post a record are handed to obmqp.yadpt and the loop
					// continues.
					obmqp.yadpt(sending);
				}
			}

			return fmnhh.cymhy;
		}

		private static bool IsDataMessage(pjfsv p0)
		{
			return p0.tkgow == false;
		}

		private Task<int> EnqueueWrite(izxdm<byte> p0, yyuij p1, CancellationToken p2, TimeSpan p3)
		{
			var result = new njqrq<int>();

			// Pooled contexts are returned by edibj once tuhrv has run them.
			var context = this.writeContextPool.ookwv();
			context.Initialize(this, p0, p2, p3, result, this.writeContextPool);

			return this.lpeqo(context, result, p1);
		}

		/// <summary>
		/// True while currentBuffer has bytes left or any buffer is still queued.
		/// </summary>
		private bool HasReceivedData() => this.currentBuffer.psxgn == false || this.receivedBuffers.Count > 0;

		// Releases the received buffers
		private void ReleaseReceivedBuffers()
		{
			kuldv.yeyfp(this.ownedBuffer);

			while (this.receivedBuffers.Count > 0)
			{
				kuldv.yeyfp(this.receivedBuffers.Dequeue());
			}
		}

		private static geazb CreateCloseNotifyAlert()
		{
			return new geazb(lzdly.khete, zrlxu.okils);
		}

		/// <summary>
		/// Uses the request block's fault as the cause when its iusnm task is faulted, reports the
		/// wrapped error, and then throws it, so the returned task faults.
		/// </summary>
		private async Task<int> FailRejectedRequestAsync()
		{
			Exception cause;
			if (this.requestBlock.iusnm.IsFaulted)
			{
				cause = this.requestBlock.iusnm.Exception;
			}
			else
			{
				cause = new InvalidOperationException();
			}

			var error = ufprw.yqkea(cause);
			await this.reportError((rzrhu)(Exception)error, gfikg.kpbli).ConfigureAwait(false);
			throw error;
		}

		#endregion Private method(s)

		#region Struct: CancellationPair
		/// <summary>
		/// Only DataFlowSource is null-checked; CombinedSource may be the same instance (see
		/// CreateCancellation).
		/// </summary>
		private struct CancellationPair
		{
			public CancellationPair(CancellationTokenSource dataFlowCts, CancellationTokenSource combinedCts)
			{
				this = default;
				if (dataFlowCts == null)
				{
					throw new ArgumentNullException(et.fi(30722));
				}
				this.CombinedSource = combinedCts;
				this.DataFlowSource = dataFlowCts;
			}

			private CancellationTokenSource dataFlowSource;
			public CancellationTokenSource DataFlowSource
			{
				readonly get => this.dataFlowSource;

				private set { this.dataFlowSource = value; }
			}

			private CancellationTokenSource combinedSource;
			public CancellationTokenSource CombinedSource
			{
				readonly get => this.combinedSource;

				private set { this.combinedSource = value; }
			}
		}

		#endregion Struct: CancellationPair

		#region Class: SendContext
		/// <summary>
		/// Queued by vurwx. iwjyd resolves the send scheme against the current one, sends through
		/// fwnlr, then installs nextScheme resolved the same way. Errors only fault its completion,
		/// and an exclusive context always releases the lock with uuqxn.
		/// </summary>
		private class SendContext : kvgdv, svnyv
		{
			private ciboh owner;
			private zguqx request;
			private ztjbj<pajfc> sendScheme;
			private ztjbj<pajfc> nextScheme;
			private bool exclusive;
			private cxiog<ciboh.SendContext> pool;
			private njqrq<int> completion;

			public Task okzqf(uioqg p0)
			{
				return p0.tuhrv(this);
			}

			public uwrek keaiq => uwrek.agaas;

			public njqrq<int> qdkvb
			{
				get => this.completion;

				private set { this.completion = value; }
			}

			public async Task iwjyd()
			{
				try
				{
					this.owner.lezck();
					this.owner.zzaqp();

					var scheme = this.sendScheme.rhprj(this.owner.bpmca);
					await this.owner.fwnlr(this.request, scheme, this.qdkvb, CancellationToken.None).ConfigureAwait(false);
					this.owner.outgoingScheme = this.nextScheme.rhprj(this.owner.outgoingScheme);
				}
				catch (Exception ex)
				{
					this.qdkvb.yfoxh(ex);
				}
				finally
				{
					if (this.exclusive)
					{
						this.owner.state.uuqxn(null);
					}
				}
			}

			// Initializes the context
			public void Initialize(ciboh p0, zguqx p1, ztjbj<pajfc> p2, ztjbj<pajfc> p3, njqrq<int> p4, bool p5, cxiog<ciboh.SendContext> p6)
			{
				this.owner = p0;
				this.request = p1;
				this.sendScheme = p2;
				this.nextScheme = p3;
				this.qdkvb = p4;
				this.exclusive = p5;
				this.pool = p6;
			}

			// Releases the context
			public void edibj()
			{
				// Returns to the pool only when skqmq.vjwsp is set, and clears pool so that a
				// second call cannot return the same instance twice.
				if (skqmq.vjwsp && this.pool != null)
				{
					this.pool.rwexd(this);
				}

				this.pool = null;
			}

			public bxvyy kbaza() => gfikg.llxrm;
		}

		#endregion Class: SendContext

		#region Class: WriteContext
		/// <summary>
		/// Queued by EnqueueWrite. While a record is in flight, it stores its buffer, completion,
		/// token and timeout as a pojvj for SendPendingPackets; otherwise it calls amcwm with the
		/// current scheme. Errors fault the completion and are rethrown, so tuhrv also runs
		/// HandleErrorAsync.
		/// </summary>
		private class WriteContext : kvgdv, svnyv
		{
			private ciboh owner;
			private izxdm<byte> buffer;
			private CancellationToken cancellationToken;
			private TimeSpan timeout;
			private cxiog<ciboh.WriteContext> pool;
			private njqrq<int> completion;

			public Task okzqf(uioqg p0)
			{
				return p0.tuhrv(this);
			}

			public uwrek keaiq => uwrek.xrcio;

			public njqrq<int> qdkvb
			{
				get => this.completion;

				private set { this.completion = value; }
			}

			public Task iwjyd()
			{
				try
				{
					this.owner.lezck();
					this.owner.uqhhd();

					if (this.owner.isSending)
					{
						var packet = new pojvj(this.buffer, this.qdkvb, this.cancellationToken, this.timeout);
						this.owner.pendingPackets.Enqueue(packet);
						return fmnhh.cymhy;
					}

					var scheme = this.owner.outgoingScheme;

					return this.owner.amcwm(this.buffer, scheme, this.qdkvb, this.cancellationToken, this.timeout);
				}
				catch (Exception ex)
				{
					this.qdkvb.yfoxh(ex);
					throw;
				}
			}

			public void Initialize(ciboh p0, izxdm<byte> p1, CancellationToken p2, TimeSpan p3, njqrq<int> p4, cxiog<ciboh.WriteContext> p5)
			{
				this.owner = p0;
				this.buffer = p1;
				this.cancellationToken = p2;
				this.timeout = p3;
				this.qdkvb = p4;
				this.pool = p5;
			}

			public void edibj()
			{
				// Same pool rule as SendContext.edibj: returned only under skqmq.vjwsp, and pool
				// is cleared afterward.
				if (skqmq.vjwsp && this.pool != null)
				{
					this.pool.rwexd(this);
				}

				this.pool = null;
			}

			public bxvyy kbaza() => gfikg.fbtzr;
		}

		#endregion Class: WriteContext
	}
}
