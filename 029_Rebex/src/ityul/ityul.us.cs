/*
 * Implements a TLS 1.3 data-flow channel that sends, receives and handles handshake messages
 * through three injected delegates and a handshake controller, which are bundled in the nested
 * ytrzi struct and installed by mhtco. Three async locks coordinate the work: receiveLock
 * serializes the receive paths, sendLock serializes sends, and actorLock briefly guards shared
 * state such as the rytrx schedule and every rmelf dispatch of produced messages. In the shown
 * methods, actorLock is only ever taken alone or inside receiveLock or sendLock, never the other
 * way round. Shutdown in dorvc drains each lock before disposing it.
 */
using System;
using Rebex.Net.Tls13;

namespace ityul
{
	class itrcg : hjpwx
	{
		/// <summary>
		/// Name reported by kihyg and by ToString.
		/// </summary>
		public const string umces = "TlsSimpleDataFlowChannel 1.3";

		private readonly nwbdn actorLock;
		private readonly nwbdn receiveLock;
		private readonly nwbdn sendLock;
		private udzzr handshakeController;
		/// <summary>
		/// Single instances reused by every qnmqq and eaupv call, so each call overwrites the
		/// fields of the previous request.
		/// </summary>
		private readonly dbkdi receiveRecord;
		private readonly vffta sendRecord;
		private Func<vsxja<vffta>, bdqfm, zqpvy<vsxja<dxuxw>>> sendFunc;
		private Func<vsxja<dbkdi>, bdqfm, zqpvy<vsxja<dxuxw>>> receiveFunc;
		private Func<vsxja<fwmjj>, bdqfm, zqpvy<vsxja<hhnsr>>> processHandshakeMessageFunc;

		/// <summary>
		/// Used by kshns to project each processed handshake result onto its qqvgi message.
		/// </summary>
		private static readonly rrgkr<hhnsr, dxuxw> messageSelector = e => e.qqvgi;

		public itrcg(oktns p0) : base(p0)
		{
			actorLock = new nwbdn();
			receiveLock = new nwbdn();
			sendLock = new nwbdn();
			receiveRecord = dbkdi.aemur();
			sendRecord = vffta.dqfqb();
		}

		public override string kihyg
		{
			get { return umces; }
		}

		protected override bool vqinw
		{
			get { return false; }
		}

		public override async zqpvy<int> etlqo()
		{
			// Runs vfovj under actorLock so its result is consistent with other actor-locked
			// operations.
			using (await tmirz.ymuij(actorLock.cbxxy(), false))
			{
				return vfovj();
			}
		}

		/// <summary>
		/// Must run before any send or receive, because the delegate fields stay null until then.
		/// xgdtd and zjswd are called only after all four dependencies are stored.
		/// </summary>
		public void mhtco(ytrzi p0)
		{
			handshakeController = p0.qeolr;
			receiveFunc = p0.plfak;
			sendFunc = p0.mhizl;
			processHandshakeMessageFunc = p0.bcjxk;
			mxwaj.xgdtd();
			mxwaj.zjswd();
		}

		/// <summary>
		/// Holds receiveLock for the whole handshake step, so unxog cannot read a record in the
		/// middle of it. It returns -1 when messages.ftiuf is false, and otherwise returns the
		/// record's kzdbn.
		/// </summary>
		public async zqpvy<int> kshns(vsxja<fwmjj> p0, bdqfm p1)
		{
			tahsx record = p1.lvzpu as tahsx;
			using (await tmirz.ymuij(receiveLock.cbxxy(), false))
			{
				vsxja<hhnsr> processed = await tmirz.ymuij(processHandshakeMessageFunc(p0, p1), false);
				vsxja<dxuxw> messages = jnkxj.xttdu<hhnsr, dxuxw>(processed, messageSelector);
				using (await tmirz.ymuij(actorLock.cbxxy(), false))
				{
					await tmirz.zamqo(rmelf(messages, p1), false);
				}
				if (!messages.ftiuf)
				{
					return -1;
				}
			}
			// The -2 check runs after receiveLock is released; yryab(yefnj.ipeqe) is awaited, and
			// -2 is still returned.
			if (record.kzdbn == -2)
			{
				await tmirz.ymuij(yryab(yefnj.ipeqe), false);
			}
			return record.kzdbn.Value;
		}

		public override string ToString()
		{
			return kgqsw.bknir("Name: {0} - ConnectionId: {1} - RequestId {2}", umces, xcxkn, hrnxj);
		}

		/// <summary>
		/// The p1.yaoei completion is awaited while actorLock is held, so every other actor-locked
		/// operation waits until it finishes.
		/// </summary>
		protected override async zqpvy<int> uakzg(dxuxw p0, fzakx<int> p1, yefnj p2)
		{
			using (await tmirz.ymuij(actorLock.cbxxy(), false))
			{
				await tmirz.zamqo(p0.shxmt(this), false);
				return await tmirz.ymuij(p1.yaoei, false);
			}
		}

		/// <summary>
		/// receiveLock stays held across iterations, while actorLock covers only the nkbxt read. A
		/// null bmbhc ends the loop with odfts. An aesqw result of -2 means read again, so results
		/// of -2, -2, 5 take three passes and return 5.
		/// </summary>
		protected override async zqpvy<int> unxog(pwext<byte> p0, yefnj p1, zrbod p2, TimeSpan p3)
		{
			using (await tmirz.ymuij(receiveLock.xaeoa(p2), false))
			{
				while (true)
				{
					hjpwx.lruxw read;
					using (await tmirz.ymuij(actorLock.xaeoa(p2), false))
					{
						read = nkbxt(p0, rytrx, null, p2, p3);
					}
					if (read.bmbhc == null)
					{
						return read.odfts;
					}
					int received = await tmirz.ymuij(aesqw(jnkxj.nvmio<dbkdi>(read.bmbhc), read.vlbfj), false);
					if (received != -2)
					{
						return received;
					}
				}
			}
		}

		/// <summary>
		/// Only jpzxh and beshj records whose message has a non-empty wesnd are routed to
		/// ProcessHandshakeMessages. Any exception, including a failed crgcj cast, is rethrown as a
		/// general Tls13Exception.
		/// </summary>
		protected override yrpio puyyn(dxuxw p0, bdqfm p1)
		{
			try
			{
				if (p1.lvzpu.bxebg == btrdx.jpzxh || p1.lvzpu.bxebg == btrdx.beshj)
				{
					crgcj message = (crgcj)(object)p0;
					if (message.wesnd.Count > 0)
					{
						return ProcessHandshakeMessages(message, p1);
					}
				}
				return base.puyyn(p0, p1);
			}
			catch (Exception ex)
			{
				throw Tls13Exception.CreateGeneralTls13Exception(ex);
			}
		}

		/// <summary>
		/// Same routing without the record-type check: an empty wesnd goes straight to ycdrj.
		/// </summary>
		protected yrpio xecra(crgcj p0, bdqfm p1)
		{
			if (p0.wesnd.Count <= 0)
			{
				return ycdrj(p0);
			}
			return ProcessHandshakeMessages(p0, p1);
		}

		protected override async yrpio zsgju(gtdcb p0, tahsx p1, bdqfm p2)
		{
			await tmirz.zamqo(base.zsgju(p0, p1, p2), false);
			// The controller sees the message only after base processing has completed.
			await tmirz.zamqo(handshakeController.ajoic(jnkxj.veslb<crgcj>(p0), p2), false);
		}

		/// <summary>
		/// The new schedule from p1 is stored in rytrx before icjbj prepares the record. The send
		/// itself runs outside actorLock so that receive dispatch can continue. The p2 schedule is
		/// applied only after the send succeeds, and xyado runs in the finally block when p3 is
		/// set, whether or not the send failed.
		/// </summary>
		protected override async zqpvy<int> pqnml(hqqox p0, ujybb<kfemm> p1, ujybb<kfemm> p2, bool p3)
		{
			try
			{
				using (await tmirz.ymuij(sendLock.cbxxy(), false))
				{
					try
					{
						hjpwx.infkh prepared;
						using (await tmirz.ymuij(actorLock.cbxxy(), false))
						{
							ujybb<kfemm> schedule = p1.wbzxc(rytrx);
							rytrx = schedule;
							prepared = icjbj(p0, schedule, null, zrbod.qrwpr);
						}
						zqpvy<int> sending = ibuoq((vsxja<vffta>)prepared.pwade, prepared.uithv);
						yppel.zhcea((yrpio)sending);
						int result = await tmirz.ymuij(sending, false);
						using (await tmirz.ymuij(actorLock.cbxxy(), false))
						{
							rytrx = p2.wbzxc(rytrx);
						}
						return result;
					}
					finally
					{
						if (p3)
						{
							mxwaj.xyado();
						}
					}
				}
			}
			catch (OperationCanceledException)
			{
				// Cancellation propagates without being reported to mxwaj.kpvrx; every other
				// exception is reported first and then rethrown.
				throw;
			}
			catch (Exception ex)
			{
				mxwaj.kpvrx(ex);
				throw;
			}
		}

		protected override async zqpvy<int> aesqw(vsxja<dbkdi> p0, bdqfm p1)
		{
			// The record is captured before receiveFunc runs, but kzdbn is read only after the
			// messages have been dispatched.
			dbkdi record = p0.srdcw;
			vsxja<dxuxw> messages = await tmirz.ymuij(receiveFunc(p0, p1), false);
			using (await tmirz.ymuij(actorLock.cbxxy(), false))
			{
				await tmirz.zamqo(rmelf(messages, p1), false);
			}
			return record.kzdbn.Value;
		}

		protected override async zqpvy<int> ibuoq(vsxja<vffta> p0, bdqfm p1)
		{
			vsxja<dxuxw> messages = await tmirz.ymuij(sendFunc(p0, p1), false);
			using (await tmirz.ymuij(actorLock.cbxxy(), false))
			{
				await tmirz.zamqo(rmelf(messages, p1), false);
			}
			// Returns -1 when p0.ftiuf is false; otherwise returns the first record's kzdbn.
			if (p0.ftiuf)
			{
				return p0.srdcw.kzdbn.Value;
			}
			return -1;
		}

		protected override dbkdi qnmqq(pwext<byte> p0, ujybb<kfemm> p1, fzakx<int> p2, zrbod p3, TimeSpan p4, bool p5)
		{
			long requestId = wtowk();
			hjpwx.lvgdb limits = hjpwx.dsxyt(p3, nudzx);
			// The timeout is cast from TotalMilliseconds, so fractions are truncated: 2.9 ms
			// becomes 2 and 1.5 s becomes 1500.
			receiveRecord.dqgju(p0, xcxkn, requestId, p1, p2, limits.jcegt.tduts, limits.qugpw, (int)p4.TotalMilliseconds, p5, null);
			return receiveRecord;
		}

		protected override vffta eaupv(hqqox p0, ujybb<kfemm> p1, fzakx<int> p2, zrbod p3)
		{
			long requestId = wtowk();
			hjpwx.lvgdb limits = hjpwx.dsxyt(p3, tibfn);
			// Mirrors qnmqq, using the tibfn limits and qfmlp.koroq in place of a timeout.
			sendRecord.edusg(p0, xcxkn, requestId, p1, p2, limits.jcegt.tduts, limits.qugpw, qfmlp.koroq, null);
			return sendRecord;
		}

		protected override async zqpvy<yrpio> dorvc()
		{
			// When egkir returns false, the existing ovfas task is returned and none of the
			// teardown below runs.
			if (!mxwaj.egkir())
			{
				return mxwaj.ovfas;
			}
			try
			{
				yxvck.sslnt(Rebex.LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Shutting down.");
				try
				{
					// Each teardown step catches and logs its own exceptions, so a failure in one
					// step does not stop the later ones.
					await tmirz.zamqo(cafsu(), false);
				}
				catch (Exception ex)
				{
					yxvck.sslnt(Rebex.LogLevel.Verbose, "TLS", ex.ToString());
				}
				yxvck.sslnt(Rebex.LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Stopping communication.");
				mxwaj.rimvu();
				yxvck.sslnt(Rebex.LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Scheduling cancel.");
				try
				{
					await tmirz.zamqo(hcych(), false);
				}
				catch (Exception ex)
				{
					yxvck.sslnt(Rebex.LogLevel.Verbose, "TLS", ex.ToString());
				}
				yxvck.sslnt(Rebex.LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - trying to take 'receive lock'.");
				try
				{
					// Taking and immediately releasing the lock waits for any receive in progress
					// to exit before buffers are released and the lock is disposed.
					using (await tmirz.ymuij(receiveLock.cbxxy(), false))
					{
						yxvck.sslnt(Rebex.LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - 'receive lock' acquired.");
					}
					yxvck.sslnt(Rebex.LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - 'receive lock' released.");
				}
				catch (Exception ex)
				{
					yxvck.sslnt(Rebex.LogLevel.Verbose, "TLS", ex.ToString());
				}
				yxvck.sslnt(Rebex.LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Releasing buffers.");
				jvrwo();
				yxvck.sslnt(Rebex.LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Canceling remaining requests.");
				foreach (eubww request in ktraj)
				{
					try
					{
						request.dalpt();
					}
					catch (Exception ex)
					{
						yxvck.sslnt(Rebex.LogLevel.Verbose, "TLS", ex.ToString());
					}
				}
				yxvck.sslnt(Rebex.LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - disposing Receive async lock.");
				receiveLock.Dispose();
				yxvck.sslnt(Rebex.LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - trying to take 'send lock'.");
				try
				{
					// Waits in the same way for an in-flight send before sendLock is disposed;
					// actorLock is disposed last.
					using (await tmirz.ymuij(sendLock.cbxxy(), false))
					{
						yxvck.sslnt(Rebex.LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - 'send lock' acquired.");
					}
					yxvck.sslnt(Rebex.LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - 'send lock' released.");
				}
				catch (Exception ex)
				{
					yxvck.sslnt(Rebex.LogLevel.Verbose, "TLS", ex.ToString());
				}
				yxvck.sslnt(Rebex.LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - disposing Send async lock.");
				sendLock.Dispose();
				yxvck.sslnt(Rebex.LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - disposing Actor async lock.");
				actorLock.Dispose();
				if (rytrx.xhgja)
				{
					yxvck.sslnt(Rebex.LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Destroying schedule.");
					kfemm schedule = rytrx.hryvb();
					schedule.yarva();
					schedule.Dispose();
				}
			}
			finally
			{
				// Ensures ovfas completes even if a step escaped the try block.
				if (!mxwaj.ovfas.IsCompleted)
				{
					mxwaj.szgmz();
				}
			}
			return mxwaj.ovfas;
		}

		private async yrpio ProcessHandshakeMessages(crgcj p0, bdqfm p1)
		{
			await tmirz.zamqo(handshakeController.ajoic(jnkxj.nvmio<crgcj>(p0), p1), false);
			// When udbrk.rdyit is false, ycdrj also runs after the controller has handled the
			// message.
			if (!p0.udbrk.rdyit)
			{
				await tmirz.zamqo(ycdrj(p0), false);
			}
		}

		/// <summary>
		/// Holds the four dependencies for mhtco. The constructor throws ArgumentNullException for
		/// a null send delegate, then receive delegate, then handshake delegate, then controller,
		/// in that order. Because the setters are private, only the constructor fills the
		/// properties, and default(ytrzi) leaves all four null.
		/// </summary>
		public struct ytrzi
		{
			public ytrzi(udzzr p0, Func<vsxja<dbkdi>, bdqfm, zqpvy<vsxja<dxuxw>>> p1, Func<vsxja<vffta>, bdqfm, zqpvy<vsxja<dxuxw>>> p2, Func<vsxja<fwmjj>, bdqfm, zqpvy<vsxja<hhnsr>>> p3)
			{
				this = default(ytrzi);
				if (p2 == null)
				{
					throw new ArgumentNullException("sendFunc");
				}
				if (p1 == null)
				{
					throw new ArgumentNullException("receiveFunc");
				}
				if (p3 == null)
				{
					throw new ArgumentNullException("processHandshakeMessageFunc");
				}
				if (p0 == null)
				{
					throw new ArgumentNullException("handshakeController");
				}
				mhizl = p2;
				plfak = p1;
				bcjxk = p3;
				qeolr = p0;
			}

			public Func<vsxja<vffta>, bdqfm, zqpvy<vsxja<dxuxw>>> mhizl { get; private set; }

			public Func<vsxja<dbkdi>, bdqfm, zqpvy<vsxja<dxuxw>>> plfak { get; private set; }

			public Func<vsxja<fwmjj>, bdqfm, zqpvy<vsxja<hhnsr>>> bcjxk { get; private set; }

			public udzzr qeolr { get; private set; }
		}
	}
}
