/*
 * Implements a TLS 1.3 record channel on top of auawp. The actual sending, receiving and handshake
 * parsing are delegates supplied through ixglx in an eknuk bundle. Incoming records go through
 * processHandshakeMessageFunc or receiveFunc, and the resulting hcwin messages are dispatched by
 * uisfy; outgoing data is prepared by eyiqw and sent through sendFunc. receiveLock and sendLock
 * each serialise one direction, and actorLock is taken briefly inside them around shared state
 * such as the schedule jhymz and message dispatch. buehu tears everything down in a fixed order
 * and makes sure ntxee.hhfph completes.
 */
using hyohg = System.Threading.CancellationToken;
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Tls13;

namespace idwzl
{
	internal class locti : auawp
	{
		public const string iiegv = "TlsSimpleDataFlowChannel 1.3";

		/// <summary>
		/// Projects each processed mnqim to its ttouj message so iryro can dispatch plain hcwin
		/// messages.
		/// </summary>
		private static readonly kufsw<mnqim, hcwin> messageSelector = item => item.ttouj;

		/// <summary>
		/// Inner lock, held only around shared state and uisfy dispatch; wherever it is combined
		/// with receiveLock or sendLock here, it is taken second.
		/// </summary>
		private readonly uapip actorLock;

		/// <summary>
		/// Serialises receives; buehu takes and releases it to wait out a receive in progress
		/// before disposing it.
		/// </summary>
		private readonly uapip receiveLock;

		/// <summary>
		/// Serialises sends; buehu waits on it the same way before disposing it.
		/// </summary>
		private readonly uapip sendLock;

		private edssb handshakeController;

		/// <summary>
		/// A single request object; cpdmv refills and returns this same instance on every call.
		/// </summary>
		private readonly vxybu receiveRequest;

		private readonly rquxy sendRequest;

		/// <summary>
		/// These delegates and handshakeController stay null until ixglx runs.
		/// </summary>
		private Func<pkmnu<rquxy>, xaiez, uybxl<pkmnu<hcwin>>> sendFunc;

		private Func<pkmnu<vxybu>, xaiez, uybxl<pkmnu<hcwin>>> receiveFunc;

		private Func<pkmnu<yrfrw>, xaiez, uybxl<pkmnu<mnqim>>> processHandshakeMessageFunc;

		public locti(kxaje owner) : base(owner)
		{
			this.actorLock = new uapip();
			this.receiveLock = new uapip();
			this.sendLock = new uapip();
			this.receiveRequest = vxybu.qobir();
			this.sendRequest = rquxy.vmnok();
		}

		public override string gphmz
		{
			get
			{
				return iiegv;
			}
		}

		protected override bool tfwce
		{
			get
			{
				return false;
			}
		}

		public override async uybxl<int> qdilu()
		{
			// Reads hktmt while holding actorLock, so no other actor step runs at the same time.
			using (await cibgh.gkcfi<IDisposable>(this.actorLock.rapxf(), false))
			{
				return this.hktmt();
			}
		}

		/// <summary>
		/// Must be called before iryro, bryfq, vohda or the handshake paths, because they invoke
		/// the delegates stored here. The values are stored before ntxee.enfxg and ntxee.gcmnw are
		/// called.
		/// </summary>
		public void ixglx(locti.eknuk functions)
		{
			this.handshakeController = functions.elqcx;
			this.receiveFunc = functions.vijgk;
			this.sendFunc = functions.amvcc;
			this.processHandshakeMessageFunc = functions.feyui;
			this.ntxee.enfxg();
			this.ntxee.gcmnw();
		}

		/// <summary>
		/// Holds receiveLock while raw records go through processHandshakeMessageFunc; actorLock is
		/// taken only around dispatch. Returns -1 when messages.rjdxr is false, otherwise
		/// info.srzoi.
		/// </summary>
		public async uybxl<int> iryro(pkmnu<yrfrw> records, xaiez context)
		{
			yigld info = context.nmoii as yigld;
			using (await cibgh.gkcfi<IDisposable>(this.receiveLock.rapxf(), false))
			{
				pkmnu<mnqim> processed = await cibgh.gkcfi<pkmnu<mnqim>>(this.processHandshakeMessageFunc.Invoke(records, context), false);
				pkmnu<hcwin> messages = ufkpb.dnfbb<mnqim, hcwin>(processed, messageSelector);
				using (await cibgh.gkcfi<IDisposable>(this.actorLock.rapxf(), false))
				{
					await cibgh.qxheh(this.uisfy(messages, context), false);
				}
				if (!messages.rjdxr)
				{
					return -1;
				}
			}
			// When the value is -2, vwpwx runs after receiveLock is released. srzoi is then read
			// again rather than reused, so the result is whatever info holds after that call.
			if (info.srzoi == -2)
			{
				await cibgh.gkcfi<int>(this.vwpwx(nxaca.ranki), false);
			}
			return info.srzoi.Value;
		}

		public override string ToString()
		{
			return buqhy.zkafa("Name: {0} - ConnectionId: {1} - RequestId {2}", iiegv, this.blrcx, this.ciacx);
		}

		/// <summary>
		/// Runs message.jourr against this channel and then waits for completion.rwslw, all under
		/// actorLock, and returns that value.
		/// </summary>
		protected override async uybxl<int> svcnh(hcwin message, clydx<int> completion, nxaca reason)
		{
			using (await cibgh.gkcfi<IDisposable>(this.actorLock.rapxf(), false))
			{
				await cibgh.qxheh(message.jourr(this), false);
				return await cibgh.gkcfi<int>(completion.rwslw, false);
			}
		}

		protected override async uybxl<int> rydtb(supgy<byte> buffer, nxaca reason, hyohg cancellation, TimeSpan timeout)
		{
			using (await cibgh.gkcfi<IDisposable>(this.receiveLock.qsngu(cancellation), false))
			{
				// Each pass asks pcywx, under actorLock, to serve the buffer. A null arfla means
				// it could, and bjphp is the result. Otherwise the request is run through bryfq: a
				// result of -2 starts another pass, while any other value, such as 0 or 512, is
				// returned.
				while (true)
				{
					auawp.qltxz result;
					using (await cibgh.gkcfi<IDisposable>(this.actorLock.qsngu(cancellation), false))
					{
						result = this.pcywx(buffer, this.jhymz, null, cancellation, timeout);
					}
					if (result.arfla == null)
					{
						return result.bjphp;
					}
					int received = await cibgh.gkcfi<int>(this.bryfq(ufkpb.sczge<vxybu>(result.arfla), result.iwekx), false);
					if (received != -2)
					{
						return received;
					}
				}
			}
		}

		protected override uasit zpfhj(hcwin message, xaiez context)
		{
			uasit result;
			try
			{
				// Only in the wzupm or ahwvj state, and only for a zqvmk with at least one zumld
				// entry, does the handshake path replace the base handling.
				if (context.nmoii.khoea == yvkml.wzupm || context.nmoii.khoea == yvkml.ahwvj)
				{
					zqvmk handshake = message as zqvmk;
					if (handshake != null && handshake.zumld.Count > 0)
					{
						return this.ProcessHandshakeAsync(handshake, context);
					}
				}
				result = base.zpfhj(message, context);
			}
			catch (Exception exception)
			{
				// Only exceptions thrown while the task is being chosen or created are wrapped
				// here. A fault inside the async ProcessHandshakeAsync travels on the returned
				// task instead.
				throw global::Rebex.Net.Tls13.Tls13Exception.CreateGeneralTls13Exception(exception);
			}
			return result;
		}

		/// <summary>
		/// With no zumld entries the handshake goes straight to zxact; otherwise it takes the
		/// handshake path.
		/// </summary>
		protected uasit fagjd(zqvmk handshake, xaiez context)
		{
			uasit result;
			if (handshake.zumld.Count <= 0)
			{
				result = this.zxact(handshake);
			}
			else
			{
				result = this.ProcessHandshakeAsync(handshake, context);
			}
			return result;
		}

		/// <summary>
		/// The base handling finishes before the record, wrapped as a zqvmk, is handed to
		/// handshakeController.
		/// </summary>
		protected override async uasit wygmc(ohuvg record, yigld info, xaiez context)
		{
			await cibgh.qxheh(base.wygmc(record, info, context), false);
			await cibgh.qxheh(this.handshakeController.sgvmz(ufkpb.bykod<zqvmk>(record), context), false);
		}

		/// <summary>
		/// Sends under sendLock. Preparation and the schedule update each take actorLock, but the
		/// transfer itself does not.
		/// </summary>
		protected override async uybxl<int> xlxwe(jpmnn data, kfstl<rhoes> scheduleBefore, kfstl<rhoes> scheduleAfter, bool signalCompletion)
		{
			try
			{
				using (await cibgh.gkcfi<IDisposable>(this.sendLock.rapxf(), false))
				{
					try
					{
						auawp.lerxb prepared;
						using (await cibgh.gkcfi<IDisposable>(this.actorLock.rapxf(), false))
						{
							// Builds the schedule for this send from scheduleBefore and the
							// current jhymz without storing it.
							kfstl<rhoes> schedule = scheduleBefore.rkizi(this.jhymz);
							prepared = this.eyiqw(data, schedule, null, hyohg.None);
						}
						// Sending outside actorLock lets other actor work run during the transfer;
						// sendLock still keeps sends in order.
						uybxl<int> sending = this.vohda(prepared.trttw, prepared.oetqx);
						// The send task is handed to kzwfm.zzape before it is awaited.
						this.kzwfm.zzape(sending);
						int sent = await cibgh.gkcfi<int>(sending, false);
						using (await cibgh.gkcfi<IDisposable>(this.actorLock.rapxf(), false))
						{
							// jhymz is rewritten only after the send finished; if the send throws,
							// it keeps its value from before this call.
							this.jhymz = scheduleAfter.rkizi(this.jhymz);
						}
						return sent;
					}
					finally
					{
						if (signalCompletion)
						{
							// Runs whether the send succeeded or failed, but only when the caller
							// asked for completion to be signalled.
							this.ntxee.jhwvs();
						}
					}
				}
			}
			catch (prcvx)
			{
				// prcvx is rethrown without being reported to ntxee.
				throw;
			}
			catch (Exception error)
			{
				// Any other error is reported to ntxee through xofcz and then rethrown unchanged.
				this.ntxee.xofcz(error);
				throw;
			}
		}

		protected override async uybxl<int> bryfq(pkmnu<vxybu> request, xaiez context)
		{
			// Captured before receiveFunc runs, so the returned srzoi comes from the object that
			// was current on entry.
			vxybu pending = request.vmzwh;
			pkmnu<hcwin> messages = await cibgh.gkcfi<pkmnu<hcwin>>(this.receiveFunc.Invoke(request, context), false);
			using (await cibgh.gkcfi<IDisposable>(this.actorLock.rapxf(), false))
			{
				await cibgh.qxheh(this.uisfy(messages, context), false);
			}
			return pending.srzoi.Value;
		}

		protected override async uybxl<int> vohda(pkmnu<rquxy> request, xaiez context)
		{
			pkmnu<hcwin> messages = await cibgh.gkcfi<pkmnu<hcwin>>(this.sendFunc.Invoke(request, context), false);
			using (await cibgh.gkcfi<IDisposable>(this.actorLock.rapxf(), false))
			{
				await cibgh.qxheh(this.uisfy(messages, context), false);
			}
			// Returns -1 when request.rjdxr is false, otherwise the srzoi of request.vmzwh.
			if (request.rjdxr)
			{
				rquxy pending = request.vmzwh;
				return pending.srzoi.Value;
			}
			return -1;
		}

		protected override vxybu cpdmv(supgy<byte> buffer, kfstl<rhoes> schedule, clydx<int> completion, hyohg cancellation, TimeSpan timeout, bool signalCompletion)
		{
			// Each call takes a fresh id from wlflh, although the request object is the same one.
			long requestId = this.wlflh();
			auawp.pavkv settings = auawp.wkbka(cancellation, this.ynibi);
			// The timeout is truncated to whole milliseconds, so 1500.9 ms becomes 1500. The token
			// and wdgjv come from wkbka, which combines the caller's token with ynibi.
			this.receiveRequest.mvsfl(buffer, this.blrcx, requestId, schedule, completion, settings.jcliu.Token, settings.wdgjv, (int)timeout.TotalMilliseconds, signalCompletion, null);
			return this.receiveRequest;
		}

		protected override rquxy dauua(jpmnn data, kfstl<rhoes> schedule, clydx<int> completion, hyohg cancellation)
		{
			long requestId = this.wlflh();
			// Same as cpdmv, but combines the token with ivwhv, passes dykay.tiabq and takes no
			// timeout.
			auawp.pavkv settings = auawp.wkbka(cancellation, this.ivwhv);
			this.sendRequest.vgzml(data, this.blrcx, requestId, schedule, completion, settings.jcliu.Token, settings.wdgjv, dykay.tiabq, null);
			return this.sendRequest;
		}

		protected override async uybxl<uasit> buehu()
		{
			// When zorfu reports false, the existing hhfph task is returned and the teardown is
			// not repeated.
			if (!this.ntxee.zorfu())
			{
				return this.ntxee.hhfph;
			}
			try
			{
				this.buqlr.tbmai(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Shutting down.");
				// Each teardown step that can fail is logged and swallowed, so later steps still
				// run.
				try
				{
					await cibgh.qxheh(this.ewzeg(), false);
				}
				catch (Exception ex)
				{
					this.buqlr.tbmai(LogLevel.Verbose, "TLS", ex.ToString());
				}
				this.buqlr.tbmai(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Stopping communication.");
				this.ntxee.aevpt();
				this.buqlr.tbmai(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Scheduling cancel.");
				try
				{
					await cibgh.qxheh(this.mlmwj(), false);
				}
				catch (Exception ex)
				{
					this.buqlr.tbmai(LogLevel.Verbose, "TLS", ex.ToString());
				}
				this.buqlr.tbmai(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - trying to take 'receive lock'.");
				try
				{
					// Taking and releasing receiveLock after mlmwj waits until any receive still
					// inside it has left.
					using (await cibgh.gkcfi<IDisposable>(this.receiveLock.rapxf(), false))
					{
						this.buqlr.tbmai(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - 'receive lock' acquired.");
					}
					this.buqlr.tbmai(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - 'receive lock' released.");
				}
				catch (Exception ex)
				{
					this.buqlr.tbmai(LogLevel.Verbose, "TLS", ex.ToString());
				}
				this.buqlr.tbmai(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Releasing buffers.");
				this.qukln();
				this.buqlr.tbmai(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Canceling remaining requests.");
				// Each pending request is cancelled separately; one failing rspqy does not stop
				// the others.
				foreach (ftntf request in this.deely)
				{
					try
					{
						request.rspqy();
					}
					catch (Exception ex)
					{
						this.buqlr.tbmai(LogLevel.Verbose, "TLS", ex.ToString());
					}
				}
				this.buqlr.tbmai(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - disposing Receive async lock.");
				this.receiveLock.Dispose();
				this.buqlr.tbmai(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - trying to take 'send lock'.");
				try
				{
					using (await cibgh.gkcfi<IDisposable>(this.sendLock.rapxf(), false))
					{
						this.buqlr.tbmai(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - 'send lock' acquired.");
					}
					this.buqlr.tbmai(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - 'send lock' released.");
				}
				catch (Exception ex)
				{
					this.buqlr.tbmai(LogLevel.Verbose, "TLS", ex.ToString());
				}
				this.buqlr.tbmai(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - disposing Send async lock.");
				this.sendLock.Dispose();
				this.buqlr.tbmai(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - disposing Actor async lock.");
				this.actorLock.Dispose();
				// The schedule is removed from jhymz, then ended with nbdbz and disposed, but only
				// when znyfr reports one is present.
				if (this.jhymz.znyfr)
				{
					this.buqlr.tbmai(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Destroying schedule.");
					rhoes schedule = this.jhymz.mfxef();
					schedule.nbdbz();
					schedule.Dispose();
				}
			}
			finally
			{
				// Ensures hhfph completes even if an unguarded step such as qukln or a Dispose
				// throws.
				if (!this.ntxee.hhfph.IsCompleted)
				{
					this.ntxee.ykbtd();
				}
			}
			return this.ntxee.hhfph;
		}

		/// <summary>
		/// Passes the handshake to handshakeController, then runs zxact unless qzglj.vivia is set.
		/// </summary>
		private async uasit ProcessHandshakeAsync(zqvmk handshake, xaiez context)
		{
			await cibgh.qxheh(this.handshakeController.sgvmz(ufkpb.sczge<zqvmk>(handshake), context), false);
			if (!handshake.qzglj.vivia)
			{
				await cibgh.qxheh(this.zxact(handshake), false);
			}
		}

		/// <summary>
		/// Bundles the four collaborators that ixglx installs; the constructor refuses a null for
		/// any of them.
		/// </summary>
		public struct eknuk
		{
			public Func<pkmnu<rquxy>, xaiez, uybxl<pkmnu<hcwin>>> amvcc { get; private set; }

			public Func<pkmnu<vxybu>, xaiez, uybxl<pkmnu<hcwin>>> vijgk { get; private set; }

			public Func<pkmnu<yrfrw>, xaiez, uybxl<pkmnu<mnqim>>> feyui { get; private set; }

			public edssb elqcx { get; private set; }

			public eknuk(edssb handshakeController, Func<pkmnu<vxybu>, xaiez, uybxl<pkmnu<hcwin>>> receiveFunc, Func<pkmnu<rquxy>, xaiez, uybxl<pkmnu<hcwin>>> sendFunc, Func<pkmnu<yrfrw>, xaiez, uybxl<pkmnu<mnqim>>> processHandshakeMessageFunc) : this()
			{
				// Checks run in the order send, receive, process, controller, and all happen
				// before any property is set.
				if (sendFunc == null)
				{
					throw new ArgumentNullException("sendFunc");
				}
				if (receiveFunc == null)
				{
					throw new ArgumentNullException("receiveFunc");
				}
				if (processHandshakeMessageFunc == null)
				{
					throw new ArgumentNullException("processHandshakeMessageFunc");
				}
				if (handshakeController == null)
				{
					throw new ArgumentNullException("handshakeController");
				}
				this.amvcc = sendFunc;
				this.vijgk = receiveFunc;
				this.feyui = processHandshakeMessageFunc;
				this.elqcx = handshakeController;
			}
		}
	}
}
