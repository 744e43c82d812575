/*
 * Builds, for each connection, a TLS 1.3 pipeline of named data-flow nodes and returns it as an
 * sbrxo. The constructor creates the record writer, the record and handshake parsers, the two
 * crypto providers and the decoders once, and every pipeline that jrazi builds reuses them. jrazi
 * creates the nodes, links them with sqsqp into inbound record, handshake, alert and outbound
 * paths, and only then calls drnzc on the channel node. DisposeAsync releases the shared resources
 * and sets disposed, after which gvkbh makes jrazi call ycuei.atdcj. ruyjy holds the two option
 * sets passed to the logger, serializer and error-handler nodes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Rebex.Net.Tls13.DataFlow;

namespace sfpmj
{
	internal class queku : dowgs, tlxoq
	{
		/// <summary>
		/// Capacity of the kfrny pool that each jrazi call creates, so channels never share pooled
		/// atykk states.
		/// </summary>
		private const int StatePoolSize = 5;

		/// <summary>
		/// State mode passed to zdhzk when info.rjerw is gbmvr.stepv or gbmvr.rcbhp; any other
		/// value gets DefaultStateMode.
		/// </summary>
		private const int ExtendedStateMode = 2;

		private const int DefaultStateMode = 1;

		/// <summary>
		/// Labels matching the strings jrazi sets on each node's qlibu; the four error-handler
		/// nodes share one label, and both downgrade nodes share another.
		/// </summary>
		private const string ErrorHandlerNodeName = "Error_Handler";

		private const string ReceiveChannelNodeName = "Receive_Channel";

		private const string SendChannelNodeName = "Send_Channel";

		private const string RecordSerializerNodeName = "Record_Serializer";

		private const string RecordDeserializerNodeName = "Record_Deserializer";

		private const string AlertToChannelNodeName = "AlertData2ChannelMessage";

		private const string AppDataToChannelNodeName = "AppData2ChannelMessage";

		private const string HandshakeFragmentNodeName = "Handshake_Fragment";

		private const string HandshakeDeserializerNodeName = "Handshake_Deserializer";

		private const string ProcessHandshakeNodeName = "Process_Handshake_Message";

		private const string HandshakeToChannelNodeName = "Handshake2ChannelMessage";

		private const string SendHandshakeNodeName = "Send_Handshake_Message";

		private const string ValidateFullRecordNodeName = "Validate_Full_Record";

		private const string AlertDeserializerNodeName = "Alert_Deserializer";

		private const string ChangeCipherSpecNodeName = "ChangeCipherSpecNode (Compatibility layer)";

		private const string LoggerNodeName = "Logger";

		private const string DowngradeNodeName = "DowngradeTls";

		/// <summary>
		/// The parsers, decoders, writer and crypto providers below are created once per queku, and
		/// every pipeline from jrazi reuses them.
		/// </summary>
		private readonly oydjy alertDecoder;

		private readonly zdzes errorHandler;

		private readonly hvaie handshakeStateFactory;

		private readonly atvdn handshakeMessageParser;

		private readonly lrfls recordParser;

		private readonly gvdlc recordWriter;

		private bool disposed;

		private readonly ykakf handshakeDecoder;

		/// <summary>
		/// Two separate providers: this one backs recordParser, the other backs the handshake
		/// parsers; pezvk disposes both.
		/// </summary>
		private readonly bbswj recordCryptoProvider;

		private readonly bbswj handshakeCryptoProvider;

		/// <summary>
		/// Used by every pool to create fresh atykk instances when it needs one.
		/// </summary>
		private static readonly Func<atykk> stateFactory = atykk.iblro;

		/// <summary>
		/// Shared instance built during type initialization with a qmgtk handshake state factory.
		/// </summary>
		private static readonly dowgs defaultInstance = new queku(new qmgtk());

		public static dowgs xrmwy
		{
			get
			{
				// When riujb.ugfnp is set, vzbrp.ryixd is returned instead of the shared default.
				if (riujb.ugfnp)
				{
					return vzbrp.ryixd;
				}
				return defaultInstance;
			}
		}

		public queku(hvaie handshakeConnectionStateFactory)
		{
			if (handshakeConnectionStateFactory == null)
			{
				throw new ArgumentNullException("handshakeConnectionStateFactory");
			}
			// Each crypto provider is created before the parser that takes it, so neither parser
			// receives a null provider.
			recordWriter = new gvdlc(new czcqs());
			recordCryptoProvider = CreateCryptoProvider();
			recordParser = new lrfls(recordCryptoProvider);
			handshakeStateFactory = handshakeConnectionStateFactory;
			handshakeCryptoProvider = CreateCryptoProvider();
			handshakeMessageParser = CreateHandshakeMessageParser(handshakeCryptoProvider);
			alertDecoder = new oydjy();
			errorHandler = new zdzes();
			handshakeDecoder = new tulqp();
		}

		public sbrxo jrazi(oagma lowerLayerChannel, int channelId, vgjgv log, rgctr channelSettings)
		{
			// The disposed check runs before the argument checks.
			gvkbh();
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
			kfrny<atykk> statePool = new kfrny<atykk>(StatePoolSize, stateFactory);
			// Closure capturing channelId, log and this call's pool; each call takes a pooled
			// state, initializes it and passes the pool along to zdhzk.
			Func<wmmjz, umqzw> createState = delegate(wmmjz info)
			{
				atykk state = ((iidru<atykk>)statePool).yfakv();
				// Example: info.rjerw equal to gbmvr.rcbhp gives mode 2, while any other value
				// gives mode 1.
				state.zdhzk(channelId, "TLS 1.3", info, false, log, (info.rjerw == gbmvr.stepv || info.rjerw == gbmvr.rcbhp) ? ExtendedStateMode : DefaultStateMode, statePool);
				return state;
			};
			hialz<object, vdwcd> logger = yihtr.xmaje<object>(ukdpo.unevm(log), ruyjy.cbstj);
			logger.qlibu = "Logger";
			// Settings whose izfiw equals vohwb.oabvk get a state from ylfpy; any other value uses
			// wanhm.
			ipqyz handshakeState = ((channelSettings.izfiw == vohwb.oabvk) ? handshakeStateFactory.ylfpy(channelId, channelSettings.nlbqs, log) : handshakeStateFactory.wanhm(channelId, channelSettings.nlbqs, log));
			hialz<dfxab<gnmuq>, dfxab<vahyc<byte>>> receiveChannel = TlsDataFlowNodeFactory.CreateTlsTransformNode<gnmuq, vahyc<byte>, dnlll.vuycm>(dnlll.ruwtq(lowerLayerChannel), dnlll.zpqjg);
			receiveChannel.qlibu = "Receive_Channel";
			hialz<dfxab<uqtfv>, dfxab<evqcf>> sendChannel = TlsDataFlowNodeFactory.CreateTlsTransformNode<uqtfv, evqcf, frndo.wmcls>(frndo.qteng(lowerLayerChannel, log));
			sendChannel.qlibu = "Send_Channel";
			hialz<dfxab<uqtfv>, dfxab<uqtfv>> recordSerializer = TlsDataFlowNodeFactory.CreateTlsTransformNode<uqtfv, uqtfv>(hdxyl.crpde(recordWriter, channelSettings, log), ruyjy.cbstj);
			recordSerializer.qlibu = "Record_Serializer";
			hialz<dfxab<vahyc<byte>>, dfxab<qnzdw>> recordDeserializer = TlsDataFlowNodeFactory.CreateTlsTransformNode<vahyc<byte>, qnzdw, cdqye.zwfsi>(cdqye.efxzi(recordParser, log));
			recordDeserializer.qlibu = "Record_Deserializer";
			// completion and handshakeController are still null here; the lambdas below read them
			// later, because the channel node and error reporter must exist before either can be
			// built.
			Task completion = null;
			ouecc handshakeController = null;
			hialz<dfxab<azene>, vdwcd> handshakeControllerProxy = zldoc.yzxzd<dfxab<azene>, vdwcd>(() => handshakeController);
			// The reporter forwards through the proxy, so reported errors reach the handshake
			// controller once it has been assigned.
			Func<ihrut, umqzw, Task> errorReporter = jcigr.pbhkf<kumgi<dfxab<azene>>, Func<ihrut, umqzw, Task>>(CreateErrorReporterFactory(log), handshakeControllerProxy);
			okbrj channelNode = TlsDataFlowNodeFactory.CreateTlsDataFlowChannelNode(new zdsic(channelId, mzrac.mywhn<kumgi<dfxab<gnmuq>>>(receiveChannel), mzrac.mywhn<kumgi<dfxab<uqtfv>>>(recordSerializer), mzrac.mywhn<kumgi<object>>(logger), () => completion, createState, errorReporter, channelSettings, log));
			hialz<dfxab<syjgk>, dfxab<azene>> processHandshakeMessage = TlsDataFlowNodeFactory.CreateTlsTransformNode<syjgk, azene, ipqyz>(patnf.dsfwt(handshakeState, handshakeStateFactory, handshakeDecoder), patnf.pkqwn);
			processHandshakeMessage.qlibu = "Process_Handshake_Message";
			// A default mclpz is swapped for a new ijysn before the controller is created, because
			// its blrdd() value is read there.
			if (channelSettings.nlbqs.mclpz.ubpui)
			{
				channelSettings.nlbqs.mclpz = mzrac.mywhn<eoyjt>(new ijysn());
			}
			// The controller's start delegate throws zifty when processHandshakeMessage refuses
			// the first message; otherwise it awaits processing and returns -1.
			handshakeController = TlsDataFlowNodeFactory.CreateHandshakeControllerNode(channelNode, async delegate(dfxab<syjgk> message, umqzw context)
			{
				if (!processHandshakeMessage.jgsfr(message, context))
				{
					throw new zifty("Could not start handshake. Handshake dataflow node rejected initial message.");
				}
				await wqcqq.embag(processHandshakeMessage.rzygu(message, context), false);
				return -1;
			}, channelSettings.izfiw, channelSettings.nlbqs.mclpz.blrdd(), false);
			hialz<dfxab<oriao>, dfxab<evqcf>> alertToChannel = TlsDataFlowNodeFactory.CreateTlsTransformNode<oriao, evqcf, vdwcd>(rbvvx.rojrj(true));
			alertToChannel.qlibu = "AlertData2ChannelMessage";
			hialz<dfxab<qnzdw>, dfxab<oriao>> alertDeserializer = TlsDataFlowNodeFactory.CreateTlsTransformNode<qnzdw, oriao>(xxygp.ezywt(alertDecoder, log), xxygp.lzxbe);
			alertDeserializer.qlibu = "Alert_Deserializer";
			hialz<dfxab<qnzdw>, dfxab<evqcf>> appDataToChannel = TlsDataFlowNodeFactory.CreateTlsTransformNode<qnzdw, evqcf, vdwcd>(rbvvx.qoriw(true), rbvvx.quxqg);
			appDataToChannel.qlibu = "AppData2ChannelMessage";
			hialz<dfxab<syjgk>, dfxab<gnmuq>> handshakeFragment = TlsDataFlowNodeFactory.CreateTlsTransformNode<syjgk, gnmuq, vdwcd>(fclak.xlvcw(), fclak.vrwst);
			handshakeFragment.qlibu = "Handshake_Fragment";
			hialz<dfxab<qnzdw>, dfxab<syjgk>> handshakeDeserializer = TlsDataFlowNodeFactory.CreateTlsTransformNode<qnzdw, syjgk, hauxx<syjgk>>(gtsme.xbcby(handshakeMessageParser, log), gtsme.jdbzk);
			handshakeDeserializer.qlibu = "Handshake_Deserializer";
			hialz<dfxab<azene>, dfxab<azene>> sendHandshakeMessage = TlsDataFlowNodeFactory.CreateTlsTransformNode<azene, azene, eqasz.pyrjh>(eqasz.zeard(channelNode));
			sendHandshakeMessage.qlibu = "Send_Handshake_Message";
			hialz<dfxab<azene>, dfxab<evqcf>> handshakeToChannel = TlsDataFlowNodeFactory.CreateTlsTransformNode<azene, evqcf, vdwcd>(rbvvx.ifkei());
			handshakeToChannel.qlibu = "Handshake2ChannelMessage";
			// Reads handshakeController.zbjdw through a lambda at validation time, not once at
			// build time.
			hialz<dfxab<qnzdw>, dfxab<qnzdw>> validateFullRecord = TlsDataFlowNodeFactory.CreateTlsTransformNode<qnzdw, qnzdw, qnzdw>(cmdzp.xhwez(() => handshakeController.zbjdw), cmdzp.mknqj);
			validateFullRecord.qlibu = "Validate_Full_Record";
			hialz<dfxab<oriao>, dfxab<oriao>> alertErrorHandler = zldoc.ednlf<dfxab<oriao>, dfxab<oriao>, vdwcd>(kcjwq.zvmvv<oriao>(channelNode, errorReporter, errorHandler, log), ruyjy.qyjjc);
			alertErrorHandler.qlibu = "Error_Handler";
			hialz<dfxab<azene>, dfxab<azene>> handshakeErrorHandler = zldoc.ednlf<dfxab<azene>, dfxab<azene>, vdwcd>(kcjwq.zvmvv<azene>(channelNode, errorReporter, errorHandler, log), ruyjy.qyjjc);
			handshakeErrorHandler.qlibu = "Error_Handler";
			// The record and channel error handlers use korze with a selector that returns
			// message.lottd; the alert and handshake handlers use ednlf without one.
			hialz<dfxab<qnzdw>, dfxab<qnzdw>> recordErrorHandler = zldoc.korze<dfxab<qnzdw>, dfxab<qnzdw>, vdwcd>(kcjwq.zvmvv<qnzdw>(channelNode, errorReporter, errorHandler, log), ruyjy.qyjjc, (dfxab<qnzdw> message, umqzw context) => message.lottd);
			recordErrorHandler.qlibu = "Error_Handler";
			hialz<dfxab<evqcf>, dfxab<evqcf>> channelErrorHandler = zldoc.korze<dfxab<evqcf>, dfxab<evqcf>, vdwcd>(kcjwq.zvmvv<evqcf>(channelNode, errorReporter, errorHandler, log), ruyjy.qyjjc, (dfxab<evqcf> message, umqzw context) => message.lottd);
			channelErrorHandler.qlibu = "Error_Handler";
			hialz<dfxab<qnzdw>, dfxab<gnmuq>> changeCipherSpec = TlsDataFlowNodeFactory.CreateTlsTransformNode<qnzdw, gnmuq, vdwcd>(qhvgi.xqetf(log), qhvgi.tyfpv);
			changeCipherSpec.qlibu = "ChangeCipherSpecNode (Compatibility layer)";
			// One compatibility object built from izfiw is shared by the incoming and outgoing
			// downgrade nodes.
			clhis compatibility = clhis.nitze(channelSettings.izfiw);
			hialz<dfxab<syjgk>, dfxab<syjgk>> downgradeIncoming = TlsDataFlowNodeFactory.CreateTlsTransformNode<syjgk, syjgk, vdwcd>(ydsoz.hqrdz(compatibility), patnf.pkqwn);
			hialz<dfxab<azene>, dfxab<azene>> downgradeOutgoing = TlsDataFlowNodeFactory.CreateTlsTransformNode<azene, azene, vdwcd>(ydsoz.mpvuf(compatibility), uragm.csgyr<dfxab<azene>>.utbrw);
			downgradeIncoming.qlibu = "DowngradeTls";
			downgradeOutgoing.qlibu = "DowngradeTls";
			// Outbound sink taken from the channel node; sendChannel and every to-channel node
			// link into it.
			kumgi<dfxab<evqcf>> bufferEmpty = channelNode.tvcsm.blrdd();
			sendChannel.sqsqp(bufferEmpty);
			sendChannel.sqsqp(channelErrorHandler);
			// completion joins seven tasks: the handshake controller, the three to-channel nodes,
			// the send channel, the channel error handler and the logger. It is assigned before
			// drnzc, so the channel node's completion lambda no longer returns null.
			completion = nxgbu.drdzn(new Task[] { handshakeController.zgzer, alertToChannel.zgzer, appDataToChannel.zgzer, handshakeToChannel.zgzer, sendChannel.zgzer, channelErrorHandler.zgzer, logger.zgzer });
			// Inbound path: raw bytes are deserialized into records, validated, then fanned out to
			// application data, handshake, error, alert and change-cipher-spec nodes.
			receiveChannel.sqsqp(recordDeserializer);
			recordDeserializer.sqsqp(validateFullRecord);
			validateFullRecord.sqsqp(appDataToChannel);
			validateFullRecord.sqsqp(handshakeDeserializer);
			validateFullRecord.sqsqp(recordErrorHandler);
			validateFullRecord.sqsqp(alertDeserializer);
			validateFullRecord.sqsqp(changeCipherSpec);
			// changeCipherSpec and handshakeFragment both link back to receiveChannel.
			changeCipherSpec.sqsqp(receiveChannel);
			recordErrorHandler.sqsqp(appDataToChannel);
			handshakeDeserializer.sqsqp(handshakeFragment);
			// Handshake path: incoming downgrade, processing, outgoing downgrade, sending, then
			// the handshake error handler, which feeds both handshakeToChannel and the controller.
			handshakeDeserializer.sqsqp(downgradeIncoming);
			downgradeIncoming.sqsqp(processHandshakeMessage);
			handshakeFragment.sqsqp(receiveChannel);
			processHandshakeMessage.sqsqp(downgradeOutgoing);
			downgradeOutgoing.sqsqp(sendHandshakeMessage);
			handshakeErrorHandler.sqsqp(handshakeToChannel);
			handshakeErrorHandler.sqsqp(handshakeController);
			sendHandshakeMessage.sqsqp(handshakeErrorHandler);
			// Alert path: deserialized alerts pass the alert error handler before being turned
			// into channel messages.
			alertDeserializer.sqsqp(alertErrorHandler);
			alertErrorHandler.sqsqp(alertToChannel);
			handshakeToChannel.sqsqp(bufferEmpty);
			appDataToChannel.sqsqp(bufferEmpty);
			alertToChannel.sqsqp(bufferEmpty);
			// Outgoing records are serialized and then written by sendChannel to the lower-layer
			// channel.
			recordSerializer.sqsqp(sendChannel);
			channelErrorHandler.sqsqp(bufferEmpty);
			sbrxo result = new sbrxo(channelNode, channelNode, handshakeController, null);
			// drnzc is called only after every link is in place and completion has been set.
			channelNode.drnzc();
			return result;
		}

		/// <summary>
		/// disposed is set only after pezvk's task completes; if it faults, disposed stays false.
		/// </summary>
		public async Task DisposeAsync()
		{
			await wqcqq.embag(pezvk(), false);
			disposed = true;
		}

		/// <summary>
		/// Disposes the record writer, both crypto providers and the handshake state factory, then
		/// returns nxgbu.sycne.
		/// </summary>
		protected virtual Task pezvk()
		{
			recordWriter.Dispose();
			recordCryptoProvider.Dispose();
			handshakeCryptoProvider.Dispose();
			handshakeStateFactory.Dispose();
			return nxgbu.sycne;
		}

		protected void gvkbh()
		{
			if (disposed)
			{
				// Called with the runtime type, so a subclass reports its own type.
				ycuei.atdcj(GetType());
			}
		}

		/// <summary>
		/// Two-level factory: given a target it returns a reporter that casts each reported message
		/// to dfxab&lt;azene&gt;, sends it to the target, and routes any exception to onError. A
		/// message of another type throws InvalidCastException when send runs.
		/// </summary>
		private static Func<kumgi<dfxab<azene>>, Func<ihrut, umqzw, Task>> CreateErrorReporterFactory(vgjgv log)
		{
			return delegate(kumgi<dfxab<azene>> target)
			{
				return delegate(ihrut message, umqzw context)
				{
					Func<Task> send = () => target.rzygu((dfxab<azene>)message, context);
					Func<Exception, Task> onError = delegate(Exception error)
					{
						// Send failures are logged at level 0 and answered with nxgbu.sycne, so
						// the reporter's task does not carry the exception.
						sygry.sqghr(log, 0, "TLS", "HandshakeController - Exception while handling error: {0}", new object[] { error });
						return nxgbu.sycne;
					};
					return jcigr.mcsqg(send, onError);
				};
			};
		}

		/// <summary>
		/// Maps each of the ten handshake types to its own parser, all sharing one message factory
		/// and crypto provider; Dictionary.Add throws on a repeated key, so each type maps to
		/// exactly one parser.
		/// </summary>
		private static atvdn CreateHandshakeMessageParser(bbswj cryptoProvider)
		{
			veyot messageFactory = new veyot();
			Dictionary<rgyev, atvdn> dictionary = new Dictionary<rgyev, atvdn>();
			dictionary.Add(rgyev.Certificate, new qwgkk(messageFactory, cryptoProvider));
			dictionary.Add(rgyev.CertificateRequest, new xupwf(messageFactory, cryptoProvider));
			dictionary.Add(rgyev.CertificateVerify, new ghsko(messageFactory, cryptoProvider));
			dictionary.Add(rgyev.ClientHello, new zmmbx(messageFactory, cryptoProvider));
			dictionary.Add(rgyev.ServerHello, new pqlid(messageFactory, cryptoProvider));
			dictionary.Add(rgyev.EncryptedExtensions, new bfxtn(messageFactory, cryptoProvider));
			dictionary.Add(rgyev.EndOfEarlyData, new lmwzz(messageFactory, cryptoProvider));
			dictionary.Add(rgyev.Finished, new kzpxf(messageFactory, cryptoProvider));
			dictionary.Add(rgyev.KeyUpdate, new ddguv(messageFactory, cryptoProvider));
			dictionary.Add(rgyev.NewSessionTicket, new narhf(messageFactory, cryptoProvider));
			Dictionary<rgyev, atvdn> dictionary2 = dictionary;
			ConcurrentDictionary<rgyev, atvdn> parsers = new ConcurrentDictionary<rgyev, atvdn>(dictionary2);
			return new vxzaw(parsers, messageFactory, cryptoProvider);
		}

		private static bbswj CreateCryptoProvider()
		{
			// riujb.tdgym selects izhnw; otherwise glnbi is used.
			if (!riujb.tdgym)
			{
				bbswj obj = new glnbi();
				return obj;
			}
			return new izhnw();
		}
	}

	/// <summary>
	/// Two shared julas option sets that differ only in their vteuy value: qyjjc for the
	/// error-handler nodes, cbstj for the logger and record serializer.
	/// </summary>
	internal class ruyjy
	{
		private static readonly julas errorHandlingOptions = new julas(vteuy.nindg, sspgr.rlfxx, true);

		private static readonly julas standardOptions = new julas(vteuy.jabhc, sspgr.rlfxx, true);

		public static julas qyjjc => errorHandlingOptions;

		public static julas cbstj => standardOptions;

		/// <summary>
		/// The private constructor keeps ruyjy from being instantiated; it is used only through its
		/// static properties.
		/// </summary>
		private ruyjy()
		{
		}
	}
}
