/*
 * Builds a TLS 1.3 handshake engine from two crypto providers, a key schedule and a message
 * processor that sends each handshake message to a handler chosen by its bnnkq value. The runner
 * from CreateHandshakeRunner loops: it sends data, reads a hello, applies extensions, then
 * branches on the message kind to finish, retry or process a batch of messages. Between rounds the
 * state lives in the handshake's shared yxonc object, which ProcessMessagesAsync,
 * ProcessRetryAsync and ProcessMessageAsync all change. Failures found after the loop, and
 * exceptions, are passed to the handshake's tlzmt before being returned. DisposeAsync releases the
 * providers and sets the flag that ohnlk checks.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
using Rebex.Net.Tls13;

namespace rtuin
{
	internal class fdnbm
		: dhmpn, pfpip
	{
		/// <summary>
		/// Gives out connections by request kind: bssqq and zeewm each create one
		/// HandshakeConnection on first use and return that same object on every later call, while
		/// any other kind takes a new revka from the pool and sets it up with ntecv.
		/// </summary>
		private sealed class ConnectionSelector
		{
			public jebhx<revka> connectionPool;
			public revka firstConnection;
			public revka secondConnection;
			public oukmg completion;
			public int connectionId;
			public knohp log;

			public tkndg GetConnection(jzpyd p0)
			{
				switch (p0.cjyfx)
				{
					case jfwbh.bssqq:
						return (firstConnection ??= CreateConnection(connectionId, log, p0));
					case jfwbh.zeewm:
						return (secondConnection ??= CreateConnection(connectionId, log, p0));
					default:
						revka result = ((ussic<revka>)connectionPool).dnpub();
						result.ntecv(connectionId, "TLS 1.3", p0, false, log, 1, connectionPool);
						return result;
				}
			}

			/// <summary>
			/// Returns the completion object's eqtbz task; nothing in this class awaits it.
			/// </summary>
			public Task GetCompletion()
			{
				return completion.eqtbz;
			}
		}

		/// <summary>
		/// A revka built directly rather than taken from the pool; its vihvj override only calls
		/// ydmrq.mzqzw.
		/// </summary>
		private class HandshakeConnection
			: revka
		{
			public HandshakeConnection(
				int connectionId,
				string networkProtocol,
				jzpyd request,
				bool dataFlowHistoryEnabled,
				knohp log)
				: base(connectionId, networkProtocol, request, dataFlowHistoryEnabled, log)
			{
			}

			protected override void vihvj()
			{
				ydmrq.mzqzw();
			}
		}

		private const int MaxPendingMessages = 5;
		private const int MinPendingMessages = 1;
		private readonly anjkw sessionState;
		private readonly ejfsz extensionHandler;
		private readonly txvxu connectionStateFactory;
		private readonly ieerd messageProcessor;
		private readonly nbhcz keySchedule;
		private readonly vjtui disposer;
		private bool disposed;
		private readonly ixfyp cipherProvider;
		private readonly mctqd cryptoProvider;
		private readonly mctqd messageCryptoProvider;
		private static readonly Func<revka> connectionFactory = revka.jzbwe;
		private static readonly Func<mnnyq, tkndg, Task> emptyHandler = IgnoreAsync;
		/// <summary>
		/// The shared instance returned by ndnsu, built once with a gwmzd state factory.
		/// </summary>
		private static readonly dhmpn defaultInstance = new fdnbm(new gwmzd());

		/// <summary>
		/// Two separate crypto providers are created, one for the key schedule and one for the
		/// message processor, so they never share an instance; akajd disposes both. A null factory
		/// throws before any provider exists.
		/// </summary>
		public fdnbm(txvxu handshakeConnectionStateFactory)
		{
			if (handshakeConnectionStateFactory is null)
			{
				throw new ArgumentNullException(nameof(handshakeConnectionStateFactory));
			}

			disposer = new vjtui(new cuxtz());
			cryptoProvider = CreateCryptoProvider();
			keySchedule = new nbhcz(cryptoProvider);
			connectionStateFactory = handshakeConnectionStateFactory;
			messageCryptoProvider = CreateCryptoProvider();
			messageProcessor = CreateMessageProcessor(messageCryptoProvider);
			sessionState = new anjkw();
			extensionHandler = new ejfsz();
			cipherProvider = new cimix();
		}

		public static dhmpn ndnsu
		{
			get
			{
				return defaultInstance;
			}
		}

		/// <summary>
		/// The returned delegate captures sendState, helloState and extensionsState, so each call
		/// picks up the states stored by the previous call; state is the same yxonc object the
		/// helper methods below change.
		/// </summary>
		private static Func<slddj<aloou>, tkndg, Task<slddj<rjxdq>>> CreateHandshakeRunner(lwbad p0)
		{
			lwbad handshake = p0;
			stjra.erkcg sendState = default;
			ezdot.plitj helloState = null;
			prfse extensionsState = null;
			yxonc state = handshake.cdnpf;
			return RunAsync;

			async Task<slddj<rjxdq>> RunAsync(slddj<aloou> p1, tkndg p2)
			{
				// Clears the last run's flag and stored result so that old values cannot end the
				// loop early.
				state.onoil = false;
				state.gokyv = null;
				try
				{
					slddj<yxonc> result = state;
					do
					{
						zxjrf<stjra.erkcg, slddj<rmsom<byte>>> sent = await xntmc.qkafj(handshake.wtlvs(p1.fbvlt, sendState, p2), false);
						sendState = sent.qwkce;
						// Returns made here, before the loop ends, skip the tlzmt call that
						// failures found after the loop receive.
						if (sent.hshcv.cuzqk)
						{
							return sent.hshcv.ntwse;
						}

						zxjrf<ezdot.plitj, slddj<prfse>> hello = handshake.nyfcj(sent.hshcv.fbvlt, helloState, p2);
						if (hello.hshcv.cuzqk)
						{
							return hello.hshcv.ntwse;
						}

						helloState = hello.qwkce;
						zxjrf<prfse, slddj<prfse>> extensions = handshake.jfvek(hello.hshcv, extensionsState, p2);
						extensionsState = extensions.qwkce;
						if (extensions.hshcv.cuzqk)
						{
							return extensions.hshcv.ntwse;
						}

						prfse message = extensions.hshcv.fbvlt;
						// donak finishes through htenf and, on success, sets onoil and stores the
						// result; yxfti clears onoil, so another send and read round follows;
						// lqigk and dcmrw hand off to the retry and batch helpers.
						switch (message.mvkte)
						{
							case lqlmn.donak:
							{
								slddj<rjxdq> processed = handshake.htenf(message, odtwp.rzxji, p2).hshcv;
								if (processed.cuzqk)
								{
									result = yzfbq.mevsy<yxonc>(processed.ntwse);
								}
								else
								{
									state.onoil = true;
									state.gokyv = processed.fbvlt;
								}

								break;
							}
							case lqlmn.yxfti:
								state.onoil = false;
								break;
							case lqlmn.lqigk:
								result = await xntmc.qkafj(ProcessRetryAsync(p2, message, handshake), false);
								break;
							case lqlmn.dcmrw:
								result = await xntmc.qkafj(ProcessMessagesAsync(p2, message, handshake), false);
								break;
							default:
								throw new ArgumentOutOfRangeException();
						}
					}
					while (result.hobzr && !result.fbvlt.onoil);

					// The loop goes on while hobzr holds and onoil stays false; for example, a
					// yxfti message leaves onoil false and starts a new round. When it stops, a
					// failed result goes to tlzmt, otherwise the stored gokyv is returned.
					if (result.cuzqk)
					{
						slddj<rjxdq> failure = new slddj<rjxdq>(result.ntwse);
						await xntmc.qkafj(handshake.tlzmt(failure, odtwp.rzxji, p2), false);
						return failure;
					}

					return yzfbq.utuyr<rjxdq>(result.fbvlt.gokyv);
				}
				catch (Exception ex)
				{
					// Any exception is turned into a failure by wtktq.rbfss, using the last sent
					// data and handshake.smewo, then reported through tlzmt like other failures.
					slddj<rjxdq> failure = wtktq.rbfss<rjxdq>(ex, p1.fbvlt, handshake.smewo);
					await xntmc.qkafj(handshake.tlzmt(failure, odtwp.rzxji, p2), false);
					return failure;
				}
			}
		}

		/// <summary>
		/// disposed is set only after akajd completes, so if akajd throws, the flag stays false.
		/// </summary>
		public async Task DisposeAsync()
		{
			await xntmc.offit(akajd(), false);
			disposed = true;
		}

		protected virtual Task akajd()
		{
			disposer.Dispose();
			cryptoProvider.Dispose();
			messageCryptoProvider.Dispose();
			connectionStateFactory.Dispose();
			return vchmy.oyemi;
		}

		/// <summary>
		/// Guard for members that need the instance to still be alive; after DisposeAsync it calls
		/// iptqy.vyoxc with the runtime type.
		/// </summary>
		protected void ohnlk()
		{
			if (disposed)
			{
				iptqy.vyoxc(GetType());
			}
		}

		/// <summary>
		/// All handlers share one ibvyc and the message crypto provider, and byjpg gets the map
		/// together with that same ibvyc and provider.
		/// </summary>
		private static ieerd CreateMessageProcessor(mctqd p0)
		{
			ibvyc ibvyc = new();
			Dictionary<bnnkq, ieerd> dictionary = new()
			{
				{
					(bnnkq)11,
					new mzwrl(ibvyc, p0)
				},
				{
					(bnnkq)13,
					new vukuz(ibvyc, p0)
				},
				{
					(bnnkq)15,
					new aydmc(ibvyc, p0)
				},
				{
					(bnnkq)1,
					new zbzda(ibvyc, p0)
				},
				{
					(bnnkq)2,
					new ebava(ibvyc, p0)
				},
				{
					(bnnkq)8,
					new zhuoh(ibvyc, p0)
				},
				{
					(bnnkq)5,
					new ozfkd(ibvyc, p0)
				},
				{
					(bnnkq)20,
					new zwpqg(ibvyc, p0)
				},
				{
					(bnnkq)24,
					new uwfhv(ibvyc, p0)
				},
				{
					(bnnkq)4,
					new zlkoc(ibvyc, p0)
				}
			};
			return new byjpg(dictionary, ibvyc, p0);
		}

		/// <summary>
		/// The constructor calls this twice, giving two independent instances of whichever type
		/// ddnjz.mqlro selects.
		/// </summary>
		private static mctqd CreateCryptoProvider()
		{
			if (ddnjz.mqlro)
			{
				return new babcw();
			}

			return new mxhoc();
		}

		private static Task GetCompletedTask()
		{
			return vchmy.oyemi;
		}

		private static Task IgnoreAsync(mnnyq p0, tkndg p1)
		{
			return vchmy.oyemi;
		}

		private static HandshakeConnection CreateConnection(int p0, knohp p1, jzpyd p2)
		{
			return new HandshakeConnection(p0, "TLS 1.3", p2, dataFlowHistoryEnabled: false, p1);
		}

		/// <summary>
		/// jbqwq splits the message, and its continuation is saved in state.ebtfh before the parts
		/// are handled in order. A caosj part clears onoil and returns, so the runner loops again;
		/// a failure, or a part that sets onoil, stops early. If every part passes without either,
		/// a Tls13Exception is thrown.
		/// </summary>
		private static async Task<slddj<yxonc>> ProcessMessagesAsync(tkndg p0, prfse p1, lwbad p2)
		{
			yxonc state = p2.cdnpf;
			zxjrf<mrfub<zldxg>, slddj<zldxg>> messages = p2.jbqwq(p1, state.ebtfh, p0);
			state.ebtfh = messages.qwkce;
			foreach (slddj<zldxg> message in messages.izsih)
			{
				if (message.cuzqk)
				{
					return message.ntwse;
				}

				if (message.hobzr && message.fbvlt.fjceo.ucoje == bnnkq.caosj)
				{
					state.onoil = false;
					return state;
				}

				slddj<yxonc> result = await xntmc.qkafj(ProcessMessageAsync(message, p0, p2), false);
				if (result.cuzqk || result.fbvlt.onoil)
				{
					return result;
				}
			}

			throw new Tls13Exception("TLS 1.3 - Unexpected error.");
		}

		private static async Task<slddj<yxonc>> ProcessRetryAsync(tkndg p0, slddj<prfse> p1, lwbad p2)
		{
			yxonc state = p2.cdnpf;
			// onoil is set first, so a successful retry ends the runner loop, and the runner then
			// returns the gokyv stored below.
			state.onoil = true;
			zxjrf<odtwp, slddj<bcrir>> response = await xntmc.qkafj(p2.hlyeb(p2.ghech(p1), odtwp.rzxji, p0), false);
			if (response.hshcv.cuzqk)
			{
				return response.hshcv.ntwse;
			}

			slddj<rjxdq> processed = p2.aahxy(response.hshcv.fbvlt, odtwp.rzxji, p0).hshcv;
			if (processed.cuzqk)
			{
				return processed.ntwse;
			}

			state.gokyv = processed.fbvlt;
			return state;
		}

		private static Func<slddj<zldxg>, tkndg, Task<slddj<yxonc>>> CreateMessageHandler(lwbad p0)
		{
			// Binds the handshake so that callers pass only the message and token.
			return (message, token) => ProcessMessageAsync(message, token, p0);
		}

		/// <summary>
		/// A message passes through rqpwo, kiiuz validation using state.dkhxs, yyoka, qdwpj
		/// scheduling using state.skkoi, and naavo; the updated dkhxs and skkoi are written back to
		/// state for the next message.
		/// </summary>
		private static async Task<slddj<yxonc>> ProcessMessageAsync(slddj<zldxg> p0, tkndg p1, lwbad p2)
		{
			yxonc state = p2.cdnpf;
			zxjrf<odtwp, slddj<zldxg>> parsed = p2.rqpwo(p0, odtwp.rzxji, p1);
			slddj<zxjrf<oxnqr, slddj<gpzho>>> validated = yzfbq.hqbav<zldxg, oxnqr, zxjrf<oxnqr, slddj<gpzho>>>(parsed.hshcv, p2.kiiuz, state.dkhxs);
			if (!validated.hobzr)
			{
				return validated.ntwse;
			}

			state.dkhxs = validated.fbvlt.qwkce;
			slddj<gpzho> message = validated.fbvlt.hshcv;
			if (message.cuzqk)
			{
				return message.ntwse;
			}

			zxjrf<odtwp, slddj<gpzho>> handled = p2.yyoka(message, odtwp.rzxji, p1);
			slddj<zxjrf<ctbub.gamom, slddj<gpzho>>> scheduled = yzfbq.hqbav<gpzho, ctbub.gamom, zxjrf<ctbub.gamom, slddj<gpzho>>>(handled.hshcv, p2.qdwpj, state.skkoi);
			if (scheduled.cuzqk)
			{
				return scheduled.ntwse;
			}

			if (scheduled.fbvlt.hshcv.cuzqk)
			{
				return scheduled.fbvlt.hshcv.ntwse;
			}

			state.skkoi = scheduled.fbvlt.qwkce;
			// Exceptions from awaiting the pending tasks go to iptqy.vrlwb instead of ending this
			// method.
			if (state.skkoi.krrlm.Count > 0)
			{
				try
				{
					await xntmc.offit(vchmy.vtzss((IEnumerable<Task>)state.skkoi.krrlm), false);
				}
				catch (Exception ex)
				{
					iptqy.vrlwb(ex);
				}
			}

			slddj<zxjrf<odtwp, slddj<rjxdq>>> finished = yzfbq.hfxpq<gpzho, odtwp, tkndg, zxjrf<odtwp, slddj<rjxdq>>>(scheduled.fbvlt.hshcv, p2.naavo, odtwp.rzxji, p1);
			// The alert is recorded only when naavo ran (gqpwu) and succeeded; a null alert leaves
			// onoil false so more messages are read, and in the other cases state comes back
			// unchanged.
			if (finished.hobzr && finished.fbvlt.gqpwu && finished.fbvlt.hshcv.hobzr)
			{
				rjxdq alert = finished.fbvlt.hshcv.fbvlt;
				state.onoil = alert != null;
				state.gokyv = alert;
			}

			return state;
		}

		/// <summary>
		/// stepState is captured and replaced after each p2 call. A failed input, or a failure
		/// returned by p1, is first passed to p3; exceptions are converted with p0 and also sent to
		/// p3 before being returned.
		/// </summary>
		private Func<slddj<aapjw>, tkndg, Task<slddj<rjxdq>>> CreateStepHandler(knohp p0, gwgvz<aapjw, slddj<aapjw>> p1, Func<aapjw, keyap.scrsp, tkndg, Task<zxjrf<keyap.scrsp, rjxdq>>> p2, Func<slddj<rjxdq>, odtwp, tkndg, Task<zxjrf<odtwp, slddj<rjxdq>>>> p3)
		{
			keyap.scrsp stepState = default;
			return HandleAsync;

			async Task<slddj<rjxdq>> HandleAsync(slddj<aapjw> p4, tkndg p5)
			{
				try
				{
					if (p4.cuzqk)
					{
						await xntmc.qkafj(p3(p4.ntwse, odtwp.rzxji, p5), false);
						return yzfbq.mevsy<rjxdq>(p4.ntwse);
					}

					slddj<aapjw> checkedInput = p1.Invoke(p4.fbvlt);
					if (checkedInput.cuzqk)
					{
						await xntmc.qkafj(p3(checkedInput.ntwse, odtwp.rzxji, p5), false);
						return yzfbq.mevsy<rjxdq>(checkedInput.ntwse);
					}

					zxjrf<keyap.scrsp, rjxdq> result = await xntmc.qkafj(p2(checkedInput.fbvlt, stepState, p5), false);
					stepState = result.qwkce;
					return yzfbq.utuyr<rjxdq>(result.hshcv);
				}
				catch (Exception ex)
				{
					slddj<rjxdq> failure = wtktq.rbfss<rjxdq>(ex, p4.fbvlt, p0);
					await xntmc.qkafj(p3(failure, odtwp.rzxji, p5), false);
					return failure;
				}
			}
		}
	}
}
