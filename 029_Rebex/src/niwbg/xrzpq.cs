/*
 * Builds, for each lower-layer channel, a graph of dataflow nodes that carries TLS 1.3 traffic.
 * Received bytes become records, which are validated and split into application data, handshake,
 * alert and change-cipher-spec paths, while outgoing handshake messages and serialized records
 * flow to the send channel. The instance holds the parts every graph it builds uses: record reader
 * and writer, two crypto providers, the handshake message parser, alert and error contexts, the
 * handshake processor and the handshake connection state factory. Disposal releases the writer,
 * both providers and the factory. Lazy delegates let nodes created early reach the handshake
 * controller and the completion task, which are assigned later.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebex.Net.Tls13.DataFlow;
using Rebex.Net;
using Rebex;
using System.Collections.Concurrent;

namespace niwbg
{
	/// <summary>
	/// jbszc hands out either astra.wckkh or a static default instance built over a cxlsq factory,
	/// so callers normally reuse one set of shared components across channels.
	/// </summary>
	internal class xrzpq : cjpag, ratzv
	{
		/// <summary>
		/// The record and handshake paths each get their own crypto provider: the record reader
		/// uses the first and the handshake parser the second. Both are released in wymet.
		/// </summary>
		public xrzpq(yudxh handshakeConnectionStateFactory)
		{
			if (handshakeConnectionStateFactory == null)
			{
				throw new ArgumentNullException("handshakeConnectionStateFactory");
			}
			this.recordWriter = new xunap(new odekl());
			this.recordCryptoProvider = xrzpq.CreateCryptoProvider();
			this.recordReader = new wiffg(this.recordCryptoProvider);
			this.handshakeConnectionStateFactory = handshakeConnectionStateFactory;
			this.handshakeCryptoProvider = xrzpq.CreateCryptoProvider();
			this.handshakeMessageParser = xrzpq.CreateHandshakeMessageParser(this.handshakeCryptoProvider);
			this.alertDeserializerContext = new anmmg();
			this.errorHandlerContext = new ftapk();
			this.handshakeProcessor = new srpza();
		}

		/// <summary>
		/// The flag is read on every access, so the result follows the current value of fxdsh.tgaum
		/// rather than the value at type initialization.
		/// </summary>
		public static cjpag jbszc
		{
			get
			{
				if (fxdsh.tgaum)
				{
					return astra.wckkh;
				}
				return xrzpq.defaultInstance;
			}
		}

		/// <summary>
		/// jmeie runs before the argument checks, so a disposed instance fails that way even when
		/// the arguments are null. The returned iewfq carries the channel node in two positions
		/// plus the handshake controller. The channel node is started only after every link is in
		/// place.
		/// </summary>
		public iewfq luglz(dwvzn lowerLayerChannel, int channelId, ugkjo log, ipvkl channelSettings)
		{
			this.jmeie();
			if (lowerLayerChannel == null)
			{
				throw new ArgumentNullException("lowerLayerChannel");
			}
			if (log == null)
			{
				throw new ArgumentNullException("log");
			}
			if (channelSettings == null)
			{
				throw new ArgumentNullException("channelSettings");
			}
			// Each call makes its own pool of five channel states, filled by tufuk.zmgif. Each
			// state receives the pool itself through khjzp.
			lvfda<tufuk> statePool = new lvfda<tufuk>(xrzpq.StatePoolSize, xrzpq.channelStateCreator);
			Func<vywek, frvws> createChannelState = delegate(vywek settings)
			{
				dcbab<tufuk> pool = statePool;
				tufuk tufuk = pool.zsoop();
				// Record mode is 2 when settings.umvtu is keezw.lkgfz or keezw.gbeqb and 1
				// otherwise. For example, any other umvtu value gives DefaultRecordMode.
				tufuk.khjzp(channelId, "TLS 1.3", settings, false, log, (settings.umvtu == keezw.lkgfz || settings.umvtu == keezw.gbeqb) ? xrzpq.AlternateRecordMode : xrzpq.DefaultRecordMode, statePool);
				return tufuk;
			};
			vttex<object, gmszx> logger = bleum.nopfl<object>(kmhpn.hsqrj(log), krjcl.keqsq);
			logger.vppjy = "Logger";
			// channelSettings.oqfso equal to efecw.enlad selects qlvsw, and any other value
			// selects qdprk. Both receive the same channel id, yqjcq and log.
			zgnyu handshakeState = (channelSettings.oqfso == efecw.enlad) ? this.handshakeConnectionStateFactory.qlvsw(channelId, channelSettings.yqjcq, log) : this.handshakeConnectionStateFactory.qdprk(channelId, channelSettings.yqjcq, log);
			vttex<aydjw<kbzmu>, aydjw<gaksa<byte>>> receiveChannelNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<kbzmu, gaksa<byte>, sppdp.hozok>(sppdp.qopdc(lowerLayerChannel), new Func<aydjw<kbzmu>, frvws, bool>(sppdp.cnpkj));
			receiveChannelNode.vppjy = "Receive_Channel";
			vttex<aydjw<ffgej>, aydjw<mapee>> sendChannelNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<ffgej, mapee, rpbdy.mdtqj>(rpbdy.mqgxw(lowerLayerChannel, log));
			sendChannelNode.vppjy = "Send_Channel";
			vttex<aydjw<ffgej>, aydjw<ffgej>> recordSerializerNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<ffgej, ffgej>(vatxc.knrdd(this.recordWriter, channelSettings, log), krjcl.keqsq);
			recordSerializerNode.vppjy = "Record_Serializer";
			vttex<aydjw<gaksa<byte>>, aydjw<hnzvm>> recordDeserializerNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<gaksa<byte>, hnzvm, fbnky.joylp>(fbnky.zbefr(this.recordReader, log));
			recordDeserializerNode.vppjy = "Record_Deserializer";
			// completion and handshakeControllerNode are still null here. The proxy and
			// channelCompletion lambdas capture the variables, not their values, so they see the
			// assignments made further down. Invoking them before those assignments would yield
			// null.
			Task completion = null;
			jcehk handshakeControllerNode = null;
			vttex<aydjw<wtsis>, gmszx> handshakeControllerProxy = kwhqj.kubyk<aydjw<wtsis>, gmszx>(() => handshakeControllerNode);
			Func<librg, frvws, Task> handshakeSendChannelNodeSelector = lvnyt.ithpf<lahwh<aydjw<wtsis>>, Func<librg, frvws, Task>>(xrzpq.CreateHandshakeSenderFactory(log), handshakeControllerProxy);
			Func<Task> channelCompletion = () => completion;
			vblsq channelNode = TlsDataFlowNodeFactory.CreateTlsDataFlowChannelNode(new hudpi(channelId, ldmfa.pjier<lahwh<aydjw<kbzmu>>>(receiveChannelNode), ldmfa.pjier<lahwh<aydjw<ffgej>>>(recordSerializerNode), ldmfa.pjier<lahwh<object>>(logger), channelCompletion, createChannelState, handshakeSendChannelNodeSelector, channelSettings, log));
			vttex<aydjw<ronca>, aydjw<wtsis>> processHandshakeNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<ronca, wtsis, zgnyu>(iqpkx.ocdpy(handshakeState, this.handshakeConnectionStateFactory, this.handshakeProcessor), new Func<aydjw<ronca>, frvws, bool>(iqpkx.cgepv));
			processHandshakeNode.vppjy = "Process_Handshake_Message";
			// This replacement of tcglc must happen before the controller node is created, because
			// that call reads tcglc.auoxn().
			if (channelSettings.yqjcq.tcglc.ygtvc)
			{
				channelSettings.yqjcq.tcglc = ldmfa.pjier<tcprj>(new nueem());
			}
			// Offers the first handshake message to processHandshakeNode. A rejection throws ijnoh
			// instead of waiting. An accepted message is awaited through xxhcv, and the result is
			// always -1.
			Func<aydjw<ronca>, frvws, Task<int>> startHandshake = async delegate(aydjw<ronca> message, frvws state)
			{
				if (!processHandshakeNode.rsrxm(message, state))
				{
					throw new ijnoh("Could not start handshake. Handshake dataflow node rejected initial message.");
				}
				await processHandshakeNode.xxhcv(message, state).ConfigureAwait(false);
				return -1;
			};
			handshakeControllerNode = TlsDataFlowNodeFactory.CreateHandshakeControllerNode(channelNode, startHandshake, channelSettings.oqfso, channelSettings.yqjcq.tcglc.auoxn(), false);
			vttex<aydjw<uwyhz>, aydjw<mapee>> alertToChannelMessageNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<uwyhz, mapee, gmszx>(onaiq.bghdw(true));
			alertToChannelMessageNode.vppjy = "AlertData2ChannelMessage";
			vttex<aydjw<hnzvm>, aydjw<uwyhz>> alertDeserializerNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<hnzvm, uwyhz>(uivau.bydof(this.alertDeserializerContext, log), new Func<aydjw<hnzvm>, frvws, bool>(uivau.jwyad));
			alertDeserializerNode.vppjy = "Alert_Deserializer";
			vttex<aydjw<hnzvm>, aydjw<mapee>> appDataToChannelMessageNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<hnzvm, mapee, gmszx>(onaiq.hxepr(true), new Func<aydjw<hnzvm>, frvws, bool>(onaiq.ddczj));
			appDataToChannelMessageNode.vppjy = "AppData2ChannelMessage";
			vttex<aydjw<ronca>, aydjw<kbzmu>> handshakeFragmentNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<ronca, kbzmu, gmszx>(qrcrz.zpeqx(), new Func<aydjw<ronca>, frvws, bool>(qrcrz.ofchi));
			handshakeFragmentNode.vppjy = "Handshake_Fragment";
			vttex<aydjw<hnzvm>, aydjw<ronca>> handshakeDeserializerNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<hnzvm, ronca, yddhx<ronca>>(twszd.xstdo(this.handshakeMessageParser, log), new Func<aydjw<hnzvm>, frvws, bool>(twszd.lcsyx));
			handshakeDeserializerNode.vppjy = "Handshake_Deserializer";
			vttex<aydjw<wtsis>, aydjw<wtsis>> sendHandshakeMessageNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<wtsis, wtsis, zhrqu.fvepn>(zhrqu.fkjec(channelNode));
			sendHandshakeMessageNode.vppjy = "Send_Handshake_Message";
			vttex<aydjw<wtsis>, aydjw<mapee>> handshakeToChannelMessageNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<wtsis, mapee, gmszx>(onaiq.wcnnf());
			handshakeToChannelMessageNode.vppjy = "Handshake2ChannelMessage";
			Func<Task> awaitCompletion = () => handshakeControllerNode.ucpfs;
			// awaitCompletion reads ucpfs from the controller each time it is called, so the
			// validation node gets the controller's current task rather than a snapshot.
			vttex<aydjw<hnzvm>, aydjw<hnzvm>> validateRecordNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<hnzvm, hnzvm, hnzvm>(hjclg.yyqim(awaitCompletion), new Func<aydjw<hnzvm>, frvws, bool>(hjclg.nqwbo));
			validateRecordNode.vppjy = "Validate_Full_Record";
			// The alert and handshake error handlers are separate nodes with the same name. Both
			// use policy krjcl.tntvr, start with no extra targets, and share errorHandlerContext
			// and the handshake sender selector.
			vttex<aydjw<uwyhz>, aydjw<uwyhz>> errorHandlerNode = kwhqj.eydfc<aydjw<uwyhz>, aydjw<uwyhz>, gmszx>(jtkig.gjvpr<uwyhz>(channelNode, handshakeSendChannelNodeSelector, this.errorHandlerContext, log), krjcl.tntvr, new lahwh<aydjw<uwyhz>>[0]);
			errorHandlerNode.vppjy = "Error_Handler";
			vttex<aydjw<wtsis>, aydjw<wtsis>> errorHandlerNode2 = kwhqj.eydfc<aydjw<wtsis>, aydjw<wtsis>, gmszx>(jtkig.gjvpr<wtsis>(channelNode, handshakeSendChannelNodeSelector, this.errorHandlerContext, log), krjcl.tntvr, new lahwh<aydjw<wtsis>>[0]);
			errorHandlerNode2.vppjy = "Error_Handler";
			Func<aydjw<hnzvm>, gmszx, frvws, Task<poxtw<gmszx, aydjw<hnzvm>>>> staticErrorHandlerChannelNodeSelector = jtkig.gjvpr<hnzvm>(channelNode, handshakeSendChannelNodeSelector, this.errorHandlerContext, log);
			ihewo errorPolicy = krjcl.tntvr;
			// Only records whose srfph is set reach recordErrorHandlerNode. The channel-message
			// handler below uses the same test on messages.
			Func<aydjw<hnzvm>, frvws, bool> filter = (record, state) => record.srfph;
			vttex<aydjw<hnzvm>, aydjw<hnzvm>> recordErrorHandlerNode = kwhqj.gtbsn<aydjw<hnzvm>, aydjw<hnzvm>, gmszx>(staticErrorHandlerChannelNodeSelector, errorPolicy, filter, new lahwh<aydjw<hnzvm>>[0]);
			recordErrorHandlerNode.vppjy = "Error_Handler";
			Func<aydjw<mapee>, gmszx, frvws, Task<poxtw<gmszx, aydjw<mapee>>>> staticErrorHandlerChannelNodeSelector2 = jtkig.gjvpr<mapee>(channelNode, handshakeSendChannelNodeSelector, this.errorHandlerContext, log);
			errorPolicy = krjcl.tntvr;
			Func<aydjw<mapee>, frvws, bool> filter2 = (message, state) => message.srfph;
			vttex<aydjw<mapee>, aydjw<mapee>> channelMessageErrorHandlerNode = kwhqj.gtbsn<aydjw<mapee>, aydjw<mapee>, gmszx>(staticErrorHandlerChannelNodeSelector2, errorPolicy, filter2, new lahwh<aydjw<mapee>>[0]);
			channelMessageErrorHandlerNode.vppjy = "Error_Handler";
			vttex<aydjw<hnzvm>, aydjw<kbzmu>> changeCipherSpecNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<hnzvm, kbzmu, gmszx>(xgyvl.wclhv(log), new Func<aydjw<hnzvm>, frvws, bool>(xgyvl.rjrtx));
			changeCipherSpecNode.vppjy = "ChangeCipherSpecNode (Compatibility layer)";
			// One downgrade protection object, chosen from oqfso, is shared by the receive and
			// send downgrade nodes. The receive node reuses the processHandshakeNode filter,
			// iqpkx.cgepv.
			wzosk downgradeProtection = wzosk.hnccn(channelSettings.oqfso);
			vttex<aydjw<ronca>, aydjw<ronca>> downgradeReceiveNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<ronca, ronca, gmszx>(fvqkb.pvxoy(downgradeProtection), new Func<aydjw<ronca>, frvws, bool>(iqpkx.cgepv));
			vttex<aydjw<wtsis>, aydjw<wtsis>> downgradeSendNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<wtsis, wtsis, gmszx>(fvqkb.aeubi(downgradeProtection), klasb.lmedr<aydjw<wtsis>>.vtarv);
			downgradeReceiveNode.vppjy = "DowngradeTls";
			downgradeSendNode.vppjy = "DowngradeTls";
			// Output from sendChannelNode goes both to the channel's output target and to the
			// channel-message error handler.
			lahwh<aydjw<mapee>> outputNode = channelNode.cwcel.auoxn();
			sendChannelNode.ddoyx(outputNode);
			sendChannelNode.ddoyx(channelMessageErrorHandlerNode);
			// The combined task covers the controller, the three nodes that turn alerts,
			// application data and handshake messages into channel messages, the send channel, its
			// error handler and the logger. channelCompletion returns it once this assignment has
			// run.
			completion = nhwgw.zygbd(new Task[]
			{
				handshakeControllerNode.kwqvn,
				alertToChannelMessageNode.kwqvn,
				appDataToChannelMessageNode.kwqvn,
				handshakeToChannelMessageNode.kwqvn,
				sendChannelNode.kwqvn,
				channelMessageErrorHandlerNode.kwqvn,
				logger.kwqvn
			});
			// Receive path: bytes become records and are validated, then fan out to five nodes.
			// The change-cipher-spec and handshake-fragment nodes link back into
			// receiveChannelNode, which forms loops in the graph.
			receiveChannelNode.ddoyx(recordDeserializerNode);
			recordDeserializerNode.ddoyx(validateRecordNode);
			validateRecordNode.ddoyx(appDataToChannelMessageNode);
			validateRecordNode.ddoyx(handshakeDeserializerNode);
			validateRecordNode.ddoyx(recordErrorHandlerNode);
			validateRecordNode.ddoyx(alertDeserializerNode);
			validateRecordNode.ddoyx(changeCipherSpecNode);
			changeCipherSpecNode.ddoyx(receiveChannelNode);
			recordErrorHandlerNode.ddoyx(appDataToChannelMessageNode);
			// Handshake messages pass through downgrade checking, processing, downgrade checking
			// again and sending. They then reach errorHandlerNode2, which feeds both the channel
			// output path and the controller.
			handshakeDeserializerNode.ddoyx(handshakeFragmentNode);
			handshakeDeserializerNode.ddoyx(downgradeReceiveNode);
			downgradeReceiveNode.ddoyx(processHandshakeNode);
			handshakeFragmentNode.ddoyx(receiveChannelNode);
			processHandshakeNode.ddoyx(downgradeSendNode);
			downgradeSendNode.ddoyx(sendHandshakeMessageNode);
			errorHandlerNode2.ddoyx(handshakeToChannelMessageNode);
			errorHandlerNode2.ddoyx(handshakeControllerNode);
			sendHandshakeMessageNode.ddoyx(errorHandlerNode2);
			// Alerts go through the error handler before becoming channel messages.
			alertDeserializerNode.ddoyx(errorHandlerNode);
			errorHandlerNode.ddoyx(alertToChannelMessageNode);
			handshakeToChannelMessageNode.ddoyx(outputNode);
			appDataToChannelMessageNode.ddoyx(outputNode);
			alertToChannelMessageNode.ddoyx(outputNode);
			// Records serialized by the channel node's send target are written to the lower-layer
			// channel.
			recordSerializerNode.ddoyx(sendChannelNode);
			channelMessageErrorHandlerNode.ddoyx(outputNode);
			iewfq result = new iewfq(channelNode, channelNode, handshakeControllerNode, null);
			channelNode.gynvi();
			return result;
		}

		/// <summary>
		/// disposed is set only after wymet completes. If wymet throws, the flag stays false and
		/// the instance still counts as usable.
		/// </summary>
		public async Task DisposeAsync()
		{
			await this.wymet().ConfigureAwait(false);
			this.disposed = true;
		}

		/// <summary>
		/// Only recordWriter is null-checked. The other members are assigned unconditionally in the
		/// constructor. Overrides can release more resources, and the base version finishes
		/// synchronously.
		/// </summary>
		protected virtual Task wymet()
		{
			xunap xunap = this.recordWriter;
			if (xunap != null)
			{
				xunap.Dispose();
			}
			this.recordCryptoProvider.Dispose();
			this.handshakeCryptoProvider.Dispose();
			this.handshakeConnectionStateFactory.Dispose();
			return Task.CompletedTask;
		}

		/// <summary>
		/// When disposed is set, the runtime type is passed to bhymh.yxzar, so the reported type is
		/// the subclass when one is used.
		/// </summary>
		protected void jmeie()
		{
			if (this.disposed)
			{
				bhymh.yxzar(base.GetType());
			}
		}

		/// <summary>
		/// Returns a factory that, given a target, builds a sender. Each sender casts the librg
		/// message to aydjw&lt;wtsis&gt;, so any other message type raises InvalidCastException.
		/// The send runs through lvnyt.zvury. The exception handler is created on first use and
		/// shared by every sender from the same factory. It logs at level 0 under "TLS" and returns
		/// a completed task.
		/// </summary>
		private static Func<lahwh<aydjw<wtsis>>, Func<librg, frvws, Task>> CreateHandshakeSenderFactory(ugkjo log)
		{
			Func<Exception, Task> handleException = null;
			return delegate(lahwh<aydjw<wtsis>> target)
			{
				return delegate(librg message, frvws state)
				{
					if (handleException == null)
					{
						handleException = delegate(Exception error)
						{
							orxgn.kaavb(log, (LogLevel)0, "TLS", "HandshakeController - Exception while handling error: {0}", new object[]
							{
								error
							});
							return Task.CompletedTask;
						};
					}
					return lvnyt.zvury(() => target.xxhcv((aydjw<wtsis>)message, state), handleException);
				};
			};
		}

		/// <summary>
		/// Maps ten rimho values to their parsers, all sharing one cgkvi context and the given
		/// crypto provider. The map is copied into a ConcurrentDictionary and passed to oiohv
		/// together with the same context and provider.
		/// </summary>
		private static xcaic CreateHandshakeMessageParser(esitl cryptoProvider)
		{
			cgkvi context = new cgkvi();
			return new oiohv(new ConcurrentDictionary<rimho, xcaic>(new Dictionary<rimho, xcaic>
			{
				{
					(rimho)11,
					new tipqm(context, cryptoProvider)
				},
				{
					(rimho)13,
					new gakrz(context, cryptoProvider)
				},
				{
					(rimho)15,
					new zyjxz(context, cryptoProvider)
				},
				{
					(rimho)1,
					new luqnw(context, cryptoProvider)
				},
				{
					(rimho)2,
					new svzhp(context, cryptoProvider)
				},
				{
					(rimho)8,
					new lybxm(context, cryptoProvider)
				},
				{
					(rimho)5,
					new agscm(context, cryptoProvider)
				},
				{
					(rimho)20,
					new giubd(context, cryptoProvider)
				},
				{
					(rimho)24,
					new zngmt(context, cryptoProvider)
				},
				{
					(rimho)4,
					new huora(context, cryptoProvider)
				}
			}), context, cryptoProvider);
		}

		/// <summary>
		/// Every call creates a new provider: tacgx when fxdsh.xxjhi is set, otherwise bsepd.
		/// </summary>
		private static esitl CreateCryptoProvider()
		{
			if (fxdsh.xxjhi)
			{
				return new tacgx();
			}
			return new bsepd();
		}

		/// <summary>
		/// Size of the per-channel state pool built in luglz.
		/// </summary>
		private const int StatePoolSize = 5;

		/// <summary>
		/// Record mode values passed to khjzp. The alternate mode is chosen by the umvtu test in
		/// luglz.
		/// </summary>
		private const int AlternateRecordMode = 2;

		private const int DefaultRecordMode = 1;

		/// <summary>
		/// luglz assigns these node names as literals, so a renamed node needs both the constant
		/// and the literal changed.
		/// </summary>
		private const string ErrorHandlerNodeName = "Error_Handler";

		private const string ReceiveChannelNodeName = "Receive_Channel";

		private const string SendChannelNodeName = "Send_Channel";

		private const string RecordSerializerNodeName = "Record_Serializer";

		private const string RecordDeserializerNodeName = "Record_Deserializer";

		private const string AlertToChannelMessageNodeName = "AlertData2ChannelMessage";

		private const string AppDataToChannelMessageNodeName = "AppData2ChannelMessage";

		private const string HandshakeFragmentNodeName = "Handshake_Fragment";

		private const string HandshakeDeserializerNodeName = "Handshake_Deserializer";

		private const string ProcessHandshakeMessageNodeName = "Process_Handshake_Message";

		private const string HandshakeToChannelMessageNodeName = "Handshake2ChannelMessage";

		private const string SendHandshakeMessageNodeName = "Send_Handshake_Message";

		private const string ValidateFullRecordNodeName = "Validate_Full_Record";

		private const string AlertDeserializerNodeName = "Alert_Deserializer";

		private const string ChangeCipherSpecNodeName = "ChangeCipherSpecNode (Compatibility layer)";

		private const string LoggerNodeName = "Logger";

		private const string DowngradeNodeName = "DowngradeTls";

		private readonly anmmg alertDeserializerContext;

		private readonly ftapk errorHandlerContext;

		private readonly yudxh handshakeConnectionStateFactory;

		private readonly xcaic handshakeMessageParser;

		private readonly wiffg recordReader;

		private readonly xunap recordWriter;

		/// <summary>
		/// Set only by DisposeAsync and checked by jmeie at the start of luglz.
		/// </summary>
		private bool disposed;

		private readonly axfnd handshakeProcessor;

		private readonly esitl recordCryptoProvider;

		private readonly esitl handshakeCryptoProvider;

		/// <summary>
		/// Shared by every state pool as its item factory.
		/// </summary>
		private static readonly Func<tufuk> channelStateCreator = new Func<tufuk>(tufuk.zmgif);

		/// <summary>
		/// Created during type initialization with a cxlsq factory. jbszc returns it whenever
		/// fxdsh.tgaum is not set.
		/// </summary>
		private static readonly cjpag defaultInstance = new xrzpq(new cxlsq());
	}
}
