/*
 * Builds, for each TLS 1.3 connection, a graph of data-flow transform nodes around a channel node
 * and a handshake controller, and returns them wrapped in a ztafr. The vgjxi instance holds parts
 * that every connection it builds shares: a channel context, two timers, a record reader, a
 * handshake supervisor, a handshake parser, a node monitor and handshake services. vejsg makes a
 * state pool and the nodes for one connection, then joins them through cbomk calls. DisposeAsync
 * releases the shared parts through ajxxv and then sets the flag that pwewt checks at the start of
 * vejsg. aoces supplies the two ttlln option sets that the nodes use.
 */
using System;
using Rebex;
using mxnds;
using Rebex.Net.Tls13;
using jzgvy;
using System.Linq;
using dgxes;
using Rebex.IO;
using Rebex.Net;
using muepg;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Rebex.Net.Tls13.DataFlow;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Collections.Concurrent;
using nmudu;

namespace mytju
{
	/// <summary>
	/// Builds the data-flow nodes of a TLS 1.3 connection.
	/// </summary>
	internal class vgjxi : zzvgn, IAsyncDisposable
	{
		#region Members

		/// <summary>
		/// Size of the smtyv pool that each vejsg call creates, so every connection gets its own
		/// pool of this capacity.
		/// </summary>
		private const int StatePoolCapacity = 5;
		/// <summary>
		/// Passed to umefb when the handshake input's yjgon is ewjgn or slfpu; DefaultStateMode is
		/// passed for any other value.
		/// </summary>
		private const int ExtendedStateMode = 2;
		private const int DefaultStateMode = 1;

		private const string ErrorHandlerName = "Error_Handler";
		private const string ReceiveChannelName = "Receive_Channel";
		private const string SendChannelName = "Send_Channel";
		private const string RecordSerializerName = "Record_Serializer";
		private const string RecordDeserializerName = "Record_Deserializer";
		private const string AlertToChannelName = "AlertData2ChannelMessage";
		private const string AppDataToChannelName = "AppData2ChannelMessage";
		private const string HandshakeFragmentName = "Handshake_Fragment";
		private const string HandshakeDeserializerName = "Handshake_Deserializer";
		private const string ProcessHandshakeMessageName = "Process_Handshake_Message";
		private const string HandshakeToChannelName = "Handshake2ChannelMessage";
		private const string SendHandshakeMessageName = "Send_Handshake_Message";
		private const string ValidateFullRecordName = "Validate_Full_Record";
		private const string AlertDeserializerName = "Alert_Deserializer";
		private const string ChangeCipherSpecName = "ChangeCipherSpecNode (Compatibility layer)";
		private const string LoggerName = "Logger";
		private const string DowngradeTlsName = "DowngradeTls";

		// Inner members
		private readonly yfprs handshakeParser;
		/// <summary>
		/// The parser, monitor, supervisor, reader and services are made once in the constructor
		/// and reused by every connection this instance builds.
		/// </summary>
		private readonly fmnro nodeMonitor;
		private readonly ehlyd handshakeStateFactory;
		private readonly zyloe handshakeSupervisor;
		private readonly ymstf recordReader;
		private readonly cmtps channelContext;

		/// <summary>
		/// The record reader is built on this timer, and ajxxv disposes it.
		/// </summary>
		private readonly fpvzy persistentCheckTimer;

		/// <summary>
		/// Given to the handshake supervisor and to each of its ten children.
		/// </summary>
		private readonly fpvzy keepAliveTimer;

		/// <summary>
		/// Set only after ajxxv has completed, and read by pwewt.
		/// </summary>
		private bool isDisposed;
		private readonly ohdep handshakeServices;

		/// <summary>
		/// Used by each per-connection pool to create nlmhl instances.
		/// </summary>
		private static readonly Func<nlmhl> stateFactory = nlmhl.nvzou;
		/// <summary>
		/// Built once with a geuwt state factory; rfwle returns it unless ixyxu.ybudj is set.
		/// </summary>
		private static readonly zzvgn sharedInstance = new vgjxi(new geuwt());

		#endregion
		#region (Static) constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="vgjxi" /> class.
		/// </summary>
		/// <param name="handshakeConnectionStateFactory">The handshake connection state factory.</param>
		/// <exception cref="System.ArgumentNullException">handshakeConnectionStateFactory</exception>
		public vgjxi(ehlyd handshakeConnectionStateFactory)
		{
			// Checked before any timer or context is created, so a null argument leaves nothing
			// behind to dispose.
			if (handshakeConnectionStateFactory == null)
				throw new ArgumentNullException(global::fs.gh(52336));

			// The check timer must exist before the record reader, because the reader's
			// constructor takes it.
			channelContext = new cmtps(new zfcge());

			var checkTimer = CreateTimer();

			persistentCheckTimer = checkTimer;
			recordReader = new ymstf(persistentCheckTimer);

			handshakeStateFactory = handshakeConnectionStateFactory;

			keepAliveTimer = CreateTimer();
			handshakeSupervisor = CreateHandshakeSupervisor(keepAliveTimer);

			handshakeParser = new yfprs();
			nodeMonitor = new fmnro();

			handshakeServices = new ijcpr();
		}

		#endregion

		/// <summary>
		/// Gets the sharable instance.
		/// </summary>
		/// <value>The instance.</value>
		public static zzvgn rfwle
		{
			get
			{
				// When ixyxu.ybudj is true, callers get ffeff.rpefm instead of the shared vgjxi.
				if (ixyxu.ybudj)
					return ffeff.rpefm;

				return sharedInstance;
			}
		}

		#region Factory methods

		/// <summary>
		/// Creates the connection (data-flow) node.
		/// </summary>
		/// <param name="instanceID">The instance ID.</param>
		/// <param name="id">The connection ID.</param>
		/// <param name="logger">The logger.</param>
		/// <param name="activationSettings">The activation settings.</param>
		/// <returns></returns>
		public ztafr vejsg(lepny instanceID, int id, qbtxe logger, srdjb activationSettings)
		{
			// Disposal is checked before the arguments, so a disposed instance fails through
			// lgvhx.eoira even when the arguments are also null.
			pwewt();

			if (instanceID is null)
				throw new ArgumentNullException(global::fs.gh(65407));
			if (logger is null)
				throw new ArgumentNullException(global::fs.gh(50033));
			if (activationSettings == null)
				throw new ArgumentNullException(global::fs.gh(57759));

			var statePool = new smtyv<nlmhl>(StatePoolCapacity, stateFactory);

			// The channel node calls this to get handshake state. Each call takes an nlmhl from
			// the pool and initializes it with the connection id, the logger and the pool itself.
			// For example, if z.yjgon is slfpu the mode is 2, and if it is any other value outside
			// the two listed the mode is 1.
			System.Func<twmru, nhkzj> createHandshakeState = z =>
			{
				var handshakeState = ((iufod<nlmhl>)statePool).evwzu(); // obtains handshake state from pool
				handshakeState.umefb(id, global::fs.gh(62443), z, false, logger, z.yjgon == yzaof.ewjgn || z.yjgon == yzaof.slfpu ? ExtendedStateMode : DefaultStateMode, statePool);

				return handshakeState;
			};

			// Uses the rfnki option set, which differs from the filters' udwhb set only in its
			// edacy value.
			irgzm<object, wskxt> errorHandler = rmmou.chsak<object>(vtxxy.jeuqf(logger), aoces.rfnki);
			errorHandler.zwtda = global::fs.gh(40263);

			// When sxeog equals nibft.nsrvr the handshake comes from vtdjb, otherwise from knqzf;
			// both receive the same id, hchrg and logger.
			oeiwa handshake = activationSettings.sxeog == nibft.nsrvr ? handshakeStateFactory.vtdjb(id,
				activationSettings.hchrg, logger) : handshakeStateFactory.knqzf(id, activationSettings.hchrg, logger);

			irgzm<evwwe<dcdmw>, evwwe<txedd<byte>>> recordSerializer =
				TlsDataFlowNodeFactory.
				CreateTlsTransformNode
				<dcdmw, txedd<byte>, eswre.gqkno>
				(eswre.ulzfi(instanceID), eswre.gnbry);
			recordSerializer.zwtda = global::fs.gh(40270);

			irgzm<evwwe<omvgg>, evwwe<vuxlz>> channelOutputWrapper =
				TlsDataFlowNodeFactory.
				CreateTlsTransformNode
				<omvgg, vuxlz, zytbb.keasm>
				(zytbb.vlsqh(instanceID, logger));
			channelOutputWrapper.zwtda = global::fs.gh(40318);

			irgzm<evwwe<omvgg>, evwwe<omvgg>> sendToChannel =
				TlsDataFlowNodeFactory.
				CreateTlsTransformNode
				<omvgg, omvgg>
				(scglk.visdy(channelContext, activationSettings, logger), aoces.rfnki);
			sendToChannel.zwtda = global::fs.gh(40291);

			irgzm<evwwe<txedd<byte>>, evwwe<niqne>> recordDeserializer =
				TlsDataFlowNodeFactory.
				CreateTlsTransformNode
				<txedd<byte>, niqne, egsjs.hvdeu>
				(egsjs.puxxz(recordReader, logger));
			recordDeserializer.zwtda = global::fs.gh(40221);

			// Both start as null and are captured by lambdas (the channel's task getter, the lazy
			// controller node and the alert filter). The lambdas read the current value when they
			// run, so they see the controller and the combined task that are assigned further
			// down.
			Task allTasks = null;
			faape handshakeController = null; // Controls handshake messages

			// Reading handshakeController only on demand lets the output aggregator and the
			// channel be built before the controller, which itself needs the channel.
			irgzm<evwwe<sspyk>, wskxt> lazyHandshakeController = cptot.onvsz<evwwe<sspyk>, wskxt>(() => handshakeController);
			System.Func<giiol, nhkzj, Task> outputAggregator = ifqyy.mnxxr<pqddq<evwwe<sspyk>>, System.Func<giiol, nhkzj, Task>>(CreateOutputAggregator(logger), lazyHandshakeController);

			xsgwl channel = TlsDataFlowNodeFactory.CreateTlsDataFlowChannelNode(new lqlrm(
				id,
				ukmjo.ncjau<pqddq<evwwe<dcdmw>>>(recordSerializer),
				ukmjo.ncjau<pqddq<evwwe<omvgg>>>(sendToChannel),
				ukmjo.ncjau<pqddq<object>>(errorHandler),
				() => allTasks,
				createHandshakeState,
				outputAggregator,
				activationSettings,
				logger));

			irgzm<evwwe<gwirv>, evwwe<sspyk>> handshakeProcessor = TlsDataFlowNodeFactory.
				CreateTlsTransformNode
				<gwirv, sspyk, oeiwa>
				(pbwtb.kmvfw(handshake, handshakeStateFactory, handshakeServices), pbwtb.grvhb);
			handshakeProcessor.zwtda = global::fs.gh(40201);

			// The hchrg.vfodp value is swapped for a wrapped zsjuc before the controller reads it
			// through omamo below, so the controller gets the replacement.
			if (activationSettings.hchrg.vfodp.ujkex)
				activationSettings.hchrg.vfodp = ukmjo.ncjau<emjda>(new zsjuc());

			handshakeController = TlsDataFlowNodeFactory.CreateHandshakeControllerNode(
				channel,
				async (message, context) =>
				{
					// A message the processor reports through vhvpm that it will not take fails
					// with todth instead of being dropped; an accepted message is awaited through
					// cnvsl and the delegate returns -1.
					if (!handshakeProcessor.vhvpm(message, context))
						throw new todth(global::fs.gh(39995));

					await handshakeProcessor.cnvsl(message, context).ConfigureAwait(false);
					return -1;
				},
				activationSettings.sxeog,
				activationSettings.hchrg.vfodp.omamo(),
				false);

			irgzm<evwwe<dezqs>, evwwe<vuxlz>> handshakeMessageLogger = TlsDataFlowNodeFactory.
				CreateTlsTransformNode
				<dezqs, vuxlz, wskxt>(fsuzc.vmxye(true));
			handshakeMessageLogger.zwtda = global::fs.gh(40227);

			irgzm<evwwe<niqne>, evwwe<dezqs>> handshakeDeserializer = TlsDataFlowNodeFactory.
				CreateTlsTransformNode
				<niqne, dezqs>
				(jfdfp.xgcwq(handshakeParser, logger), jfdfp.cgmej);
			handshakeDeserializer.zwtda = global::fs.gh(40388);

			irgzm<evwwe<niqne>, evwwe<vuxlz>> recordLogger = TlsDataFlowNodeFactory.
				CreateTlsTransformNode
				<niqne, vuxlz, wskxt>
				(fsuzc.qxveq(true), fsuzc.dizwy);
			recordLogger.zwtda = global::fs.gh(40439);

			irgzm<evwwe<gwirv>, evwwe<dcdmw>> plainDataWrapper = TlsDataFlowNodeFactory.
				CreateTlsTransformNode
				<gwirv, dcdmw, wskxt>
				(tsnsu.mxslm(), tsnsu.ynlqy);
			plainDataWrapper.zwtda = global::fs.gh(40430);

			irgzm<evwwe<niqne>, evwwe<gwirv>> recordToApplicationDataWrapper = TlsDataFlowNodeFactory.
				CreateTlsTransformNode
				<niqne, gwirv, kptsh<gwirv>>
				(xhkid.kpxoq(handshakeSupervisor, logger), xhkid.rxgaz);
			recordToApplicationDataWrapper.zwtda = global::fs.gh(40345);

			irgzm<evwwe<sspyk>, evwwe<sspyk>> messageSender = TlsDataFlowNodeFactory.
				CreateTlsTransformNode
				<sspyk, sspyk, sclxa.byvox>
				(sclxa.ezuwg(channel));
			messageSender.zwtda = global::fs.gh(40368);

			irgzm<evwwe<sspyk>, evwwe<vuxlz>> messageLogger = TlsDataFlowNodeFactory.
				CreateTlsTransformNode
				<sspyk, vuxlz, wskxt>(fsuzc.bympg());
			messageLogger.zwtda = global::fs.gh(40367);

			// The alert filter reads handshakeController.btweo through a lambda, because the
			// controller is assigned only after this node's factory call.
			irgzm<evwwe<niqne>, evwwe<niqne>> alertFilter = TlsDataFlowNodeFactory.
				CreateTlsTransformNode
				<niqne, niqne, niqne>
				(gctyu.tsurf(() => handshakeController.btweo), gctyu.sytkn);
			alertFilter.zwtda = global::fs.gh(40000);

			// All four filters take pimyl.lcclp with the same channel, aggregator, monitor and
			// logger and the udwhb options. The record and log variants also get a predicate that
			// returns message.traep.
			irgzm<evwwe<dezqs>, evwwe<dezqs>> handshakeMessageFilter = cptot.yfnop<evwwe<dezqs>, evwwe<dezqs>, wskxt>(
				pimyl.lcclp<dezqs>(channel, outputAggregator, nodeMonitor, logger), aoces.udwhb, Array.Empty<pqddq<evwwe<dezqs>>>());
			handshakeMessageFilter.zwtda = global::fs.gh(40061);

			irgzm<evwwe<sspyk>, evwwe<sspyk>> messageFilter = cptot.yfnop<evwwe<sspyk>, evwwe<sspyk>, wskxt>(
				pimyl.lcclp<sspyk>(channel, outputAggregator, nodeMonitor, logger), aoces.udwhb, Array.Empty<pqddq<evwwe<sspyk>>>());
			messageFilter.zwtda = global::fs.gh(40061);

			irgzm<evwwe<niqne>, evwwe<niqne>> recordFilter = cptot.fenqj<evwwe<niqne>, evwwe<niqne>, wskxt>(
				pimyl.lcclp<niqne>(channel, outputAggregator, nodeMonitor, logger), aoces.udwhb, (message, context) => message.traep, Array.Empty<pqddq<evwwe<niqne>>>());
			recordFilter.zwtda = global::fs.gh(40061);

			irgzm<evwwe<vuxlz>, evwwe<vuxlz>> logFilter = cptot.fenqj<evwwe<vuxlz>, evwwe<vuxlz>, wskxt>(
				pimyl.lcclp<vuxlz>(channel, outputAggregator, nodeMonitor, logger), aoces.udwhb, (message, context) => message.traep, Array.Empty<pqddq<evwwe<vuxlz>>>());
			logFilter.zwtda = global::fs.gh(40061);

			irgzm<evwwe<niqne>, evwwe<dcdmw>> promoteAlertToChannel = TlsDataFlowNodeFactory.
				CreateTlsTransformNode
				<niqne, dcdmw, wskxt>
				(rhepx.ndpsj(logger), rhepx.rhwll);
			promoteAlertToChannel.zwtda = global::fs.gh(40035);

			// One state object serves both downgrade checks, so the record-level and message-level
			// checks see the same state, created from sxeog.
			jmxga downgradeState = jmxga.ildhg(activationSettings.sxeog);
			irgzm<evwwe<gwirv>, evwwe<gwirv>> downgradeCheck = TlsDataFlowNodeFactory.
				CreateTlsTransformNode
				<gwirv, gwirv, wskxt>
				(yvnjz.kvpae(downgradeState), pbwtb.grvhb);
			irgzm<evwwe<sspyk>, evwwe<sspyk>> downgradeMessageCheck = TlsDataFlowNodeFactory.
				CreateTlsTransformNode
				<sspyk, sspyk, wskxt>
				(yvnjz.hskxr(downgradeState), zhddq.yvanu<evwwe<sspyk>>.ntgue);
			downgradeCheck.zwtda = global::fs.gh(39990);
			downgradeMessageCheck.zwtda = global::fs.gh(39990);

			// Shared sink for the log outputs: the three loggers, the log filter and the channel
			// output wrapper all feed it.
			pqddq<evwwe<vuxlz>> logTarget = channel.luahj.omamo();
			channelOutputWrapper.cbomk(logTarget);
			channelOutputWrapper.cbomk(logFilter);

			// Combines the eivby tasks of seven nodes; the channel reads the result through the ()
			// => allTasks getter passed to it earlier.
			allTasks = hhlvk.vtvxr(new Task[]
			{
				handshakeController.eivby,
				handshakeMessageLogger.eivby,
				recordLogger.eivby,
				messageLogger.eivby,
				channelOutputWrapper.eivby,
				logFilter.eivby,
				errorHandler.eivby
			});

			// Records from the deserializer reach the alert filter, which fans out to logging,
			// application data, the record filter, handshake parsing and alert promotion.
			recordSerializer.cbomk(recordDeserializer);
			recordDeserializer.cbomk(alertFilter);

			alertFilter.cbomk(recordLogger);
			alertFilter.cbomk(recordToApplicationDataWrapper);
			alertFilter.cbomk(recordFilter);
			alertFilter.cbomk(handshakeDeserializer);
			alertFilter.cbomk(promoteAlertToChannel);

			promoteAlertToChannel.cbomk(recordSerializer);
			recordFilter.cbomk(recordLogger);

			// Application data is both re-serialized and passed through the downgrade check to the
			// handshake processor.
			recordToApplicationDataWrapper.cbomk(plainDataWrapper);
			recordToApplicationDataWrapper.cbomk(downgradeCheck);
			downgradeCheck.cbomk(handshakeProcessor);
			plainDataWrapper.cbomk(recordSerializer);

			// Processor output passes the message downgrade check and the sender, then goes
			// through the message filter to the logger and the handshake controller.
			handshakeProcessor.cbomk(downgradeMessageCheck);
			downgradeMessageCheck.cbomk(messageSender);

			messageFilter.cbomk(messageLogger);
			messageFilter.cbomk(handshakeController);
			messageSender.cbomk(messageFilter);

			handshakeDeserializer.cbomk(handshakeMessageFilter);
			handshakeMessageFilter.cbomk(handshakeMessageLogger);

			messageLogger.cbomk(logTarget);
			recordLogger.cbomk(logTarget);
			handshakeMessageLogger.cbomk(logTarget);

			sendToChannel.cbomk(channelOutputWrapper);
			logFilter.cbomk(logTarget);

			// The channel is passed as both of the first two arguments, with the controller third
			// and null fourth.
			ztafr channelNode = new ztafr(channel, channel, handshakeController, null);
			// Runs after all nodes are created and joined.
			channel.vfvqj(); // prevents reading from channels
			return channelNode;
		}

		#endregion

		#region DisposeAsync

		/// <summary>
		/// Asynchronously releases the resources held by this instance.
		/// </summary>
		/// <remarks>
		/// Calls virtual method <see cref="ajxxv"/>.
		/// </remarks>
		public async ValueTask
		DisposeAsync()
		{
			// If ajxxv throws, isDisposed stays false and vejsg remains callable.
			await this.ajxxv().ConfigureAwait(false);
			isDisposed = true;
		}

		/// <summary>
		/// Releases the channel context, both timers and the handshake state factory.
		/// </summary>
		/// <remarks>
		/// Derived classes overriding this method should also call this base method.
		/// </remarks>
		protected virtual Task
		ajxxv()
		{
			// Releases only parts owned by this instance; nodes built by vejsg are not touched
			// here.
			channelContext.Dispose();
			persistentCheckTimer.Dispose();
			keepAliveTimer.Dispose();
			handshakeStateFactory.Dispose();

			// Returns hhlvk.rkqps without awaiting anything.
			return hhlvk.rkqps;
		}

		protected void pwewt()
		{
			// Passes the runtime type, so a derived class is reported under its own type.
			if (isDisposed)
				lgvhx.eoira(GetType());
		}

		#endregion

		#region General

		/// <summary>
		/// Creates the output aggregator.
		/// </summary>
		/// <param name="logger">The logger.</param>
		/// <returns></returns>
		private static System.Func<pqddq<evwwe<sspyk>>, System.Func<giiol, nhkzj, Task>> CreateOutputAggregator(qbtxe logger)
		{
			// Given a target node, returns a delegate that casts each message to evwwe<sspyk> and
			// sends it to target.cnvsl through ifqyy.exotg. The error lambda logs through
			// zokvq.aksdn and returns hhlvk.rkqps.
			System.Func<pqddq<evwwe<sspyk>>, System.Func<giiol, nhkzj, Task>> aggregator =
				target => (message, context) => ifqyy.exotg(
					() => target.cnvsl((evwwe<sspyk>)message, context),
					error =>
					{
						zokvq.aksdn(logger, default(alrkb), global::fs.gh(3465), global::fs.gh(40168), new object[] { error });
						return hhlvk.rkqps;
					});
			return aggregator;
		}

		/// <summary>
		/// Generates handshake supervisor
		/// </summary>
		/// <param name="timer">The timer.</param>
		/// <returns></returns>
		private static zyloe CreateHandshakeSupervisor(fpvzy timer)
		{
			// One locker and one timer are shared by the ten children and by the ejhqp that wraps
			// them.
			var supervisorLocker = new zfoze();
			var children = new ConcurrentDictionary<fopfb, zyloe>
			(
				new Dictionary<fopfb, zyloe>
				{
					[fopfb.gtxqm] = new jdtgt(supervisorLocker, timer),
					[fopfb.ekgyi] = new wipoq(supervisorLocker, timer),
					[fopfb.hvwlf] = new puhfm(supervisorLocker, timer),
					[fopfb.rfdri] = new cufiq(supervisorLocker, timer),
					[fopfb.gaowz] = new noekn(supervisorLocker, timer),
					[fopfb.uqwsf] = new mhmic(supervisorLocker, timer),
					[fopfb.dprdb] = new eupar(supervisorLocker, timer),
					[fopfb.zxdao] = new snmle(supervisorLocker, timer),
					[fopfb.vukvm] = new yxfxv(supervisorLocker, timer),
					[fopfb.jdxfv] = new lzzvp(supervisorLocker, timer)
				}
			);
			return new ejhqp(children, supervisorLocker, timer);
		}

		private static fpvzy CreateTimer()
		{
			// ixyxu.hieur chooses lobxe; otherwise each timer is an flfwj. The constructor calls
			// this twice, giving two separate timers.
			if (ixyxu.hieur)
				return new lobxe();

			return new flfwj();
		}

		#endregion
	}

	/// <summary>
	/// The private constructor leaves only the two static option sets.
	/// </summary>
	internal class aoces
	{
		private aoces() { }

		public static ttlln udwhb => ezrqz;

		public static ttlln rfnki => ebrbh;

		/// <summary>
		/// Both sets use ijyei.kptax and true; udwhb (jlcrr) goes to the four filters, and rfnki
		/// (demfz) to the error handler and the send-to-channel node.
		/// </summary>
		private static readonly ttlln ezrqz = new ttlln(edacy.jlcrr, ijyei.kptax, true);
		private static readonly ttlln ebrbh =
			new ttlln(edacy.demfz, ijyei.kptax, true);
	}
}
