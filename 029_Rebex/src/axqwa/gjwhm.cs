/*
 * Builds one TLS 1.3 protocol object per channel, reusing components that live as long as the
 * factory. The constructor creates those shared pieces: two random generators, the record reader,
 * a handshake handler table, alert and writer state, and the suite selector. jwhxx then wires a
 * per-channel pipeline. Incoming data goes transport, parser, record combiner, dispatch by record
 * type, then handshake or alert processing. Outgoing data is encrypted and then written to the
 * transport. The reader, writer and message processor closures are handed to the record layer
 * before the ituox is returned. DisposeAsync releases the shared resources, and later calls to
 * jwhxx go through the cqhbp disposal check.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace axqwa
{
    /// <summary>
    ///     Represents a TLS 1.3 protocol <see cref="T:Rebex.Net.ProtocolFactory" /> for creating TLS 1.3 Protocol instances.
    /// </summary>
    internal class gjwhm : exfiz, IAsyncDisposable
    {
        /// <summary>
        /// Five times PoolItemCount, so 5 while PoolItemCount is 1; a const may refer to one
        /// declared below it. It sizes the per-channel infoPool created in jwhxx.
        /// </summary>
        private const                                 int                                      PoolCapacity = PoolItemCount + PoolItemCount + PoolItemCount + PoolItemCount + PoolItemCount;
        private const                                 int                                      PoolItemCount = 1;
        /// <summary>
        /// Shared by every protocol object this factory creates, because each jwhxx call passes
        /// this same instance to voeob.iabqp.
        /// </summary>
        private readonly                              flmxn                                    alertParserState;
        /// <summary>
        /// Shared state for all three gxugp.iyhlk writers built in every jwhxx call, across all
        /// channels of this factory.
        /// </summary>
        private readonly                              nwwhm                                    writerState;
        private readonly                              qupkv                                    handshakeConnectionStateFactory;
        private readonly                              gcadk                                    handshakeMessageHandler;
        private readonly                              uyaae                                    recordReader;
        private readonly                              bvqpv                                    connectionStateProvider;
        private                                       bool                                     disposed;
        private readonly                              uxwsw                                    suiteSelector;
        /// <summary>
        /// Separate generator instances: recordRandom feeds only recordReader, and handshakeRandom
        /// feeds only the handshake handler table.
        /// </summary>
        private readonly                              qqdhy                                    recordRandom;
        private readonly                              qqdhy                                    handshakeRandom;
        /// <summary>
        /// Item factory used by each per-channel hvpbo pool to create wkmxj instances when the pool
        /// needs new ones.
        /// </summary>
        private static readonly                       Func<wkmxj>                              protocolInfoFactory = wkmxj.jxbos;
        /// <summary>
        /// Ignores both arguments and returns gqagr.pczik. It is the callback given to the
        /// connection info and to every writer built in jwhxx.
        /// </summary>
        private static readonly                       Func<mkwdn, zzinr, Task>                 emptyMessageCallback = (message, token) => gqagr.pczik;
        /// <summary>
        /// Built once with a new ieape as its handshake connection state factory and exposed
        /// through anpnv, so every caller of anpnv shares one instance and its disposal state.
        /// </summary>
        private static readonly                       exfiz                                    defaultInstance = new gjwhm(new ieape());

        /// <summary>
        ///     Initializes a new instance of the <see cref="T:Rebex.Net.Tls13.Tls13ProtocolFactory" /> class.
        /// </summary>
        /// <param name="handshakeConnectionStateFactory">
        ///     A <see cref="T:Rebex.Net.Tls13.Tls13HandshakeConnectionStateFactory" /> object for initializing encryption of
        ///     the handshake protocol.
        /// </param>
        public gjwhm(qupkv handshakeConnectionStateFactory)
        {
            // Checked first, so nothing is allocated when the argument is null.
            if (handshakeConnectionStateFactory == null)
                throw new ArgumentNullException(nameof(handshakeConnectionStateFactory));

            connectionStateProvider = new bvqpv(new pieoh());
            // recordRandom must exist before recordReader is built from it on the next line.
            recordRandom = CreateRandomGenerator();
            recordReader = new uyaae(recordRandom);
            this.handshakeConnectionStateFactory = handshakeConnectionStateFactory;
            handshakeRandom = CreateRandomGenerator();
            // handshakeRandom is created just above because the handler table and every handler in
            // it receive it.
            handshakeMessageHandler = CreateHandshakeMessageHandler(handshakeRandom);
            alertParserState = new flmxn();
            writerState = new nwwhm();
            // The field is typed uxwsw but always holds a ctghk, which jwhxx passes to
            // nexgx.oipzq.
            suiteSelector = new ctghk();
        }

        /// <summary>
        ///     Gets the shared TLS 1.3 protocol factory.
        /// </summary>
        public static exfiz anpnv => defaultInstance;

        /// <summary>
        ///     Creates a TLS 1.3 protocol object that can be plugged into a communication channel.
        /// </summary>
        /// <param name="lowerLayerChannel">
        ///     A <see cref="T:Rebex.Net.ProtocolChannel" /> that represents the underlying connection
        ///     used by the protocol.
        /// </param>
        /// <param name="protocolId">The protocol identifier.</param>
        /// <param name="log">A logger target.</param>
        /// <param name="channelSettings">A communication channel settings.</param>
        public ituox jwhxx(ldqbu lowerLayerChannel, int protocolId, rsjzl log, zjntd channelSettings)
        {
            // The disposal check runs before argument validation, so a disposed factory rejects
            // the call even when the arguments are null.
            cqhbp();

            if (lowerLayerChannel == null)
                throw new ArgumentNullException(nameof(lowerLayerChannel));
            if (log == null)
                throw new ArgumentNullException(nameof(log));
            if (channelSettings == null)
                throw new ArgumentNullException(nameof(channelSettings));

            // A new pool is created on every call, so pooled protocol info is never shared between
            // channels.
            var infoPool = new hvpbo<wkmxj>(PoolCapacity, protocolInfoFactory);
            // Captured by GetProtocolInfo and filled on first use, so each channel has at most one
            // primary and one secondary shared info.
            wkmxj primaryInfo = null,
                  secondaryInfo = null;

            // Chooses by context.ggtei. mqgvd and soogm get lazily cached SharedProtocolInfo
            // objects that are not pooled. Any other context takes a fresh item from infoPool,
            // initialised with PoolItemCount and the pool itself.
            zzinr GetProtocolInfo(ojduh context)
            {
                switch (context.ggtei)
                {
                    case wnshu.mqgvd:
                        // With ??=, the first request creates the info and later requests for the
                        // same context return that same object.
                        return primaryInfo ??= CreateSharedProtocolInfo(protocolId, log, context);

                    case wnshu.soogm:
                        return secondaryInfo ??= CreateSharedProtocolInfo(protocolId, log, context);

                    default:
                        {
                            // The cast to oydkk is needed to reach oeonz, which hands out an item
                            // from the pool.
                            var info = ((oydkk<wkmxj>)infoPool).oeonz();
                            info.selcx(protocolId, "TLS 1.3", context, false, log, PoolItemCount, infoPool);
                            return info;
                        }
                }
            }

            jdtbc keyState;

            // Only wotqy.eumdn uses ysddf; every other nbeem value falls to crfcv. Both calls
            // receive the same protocol id, waqhz and log.
            switch (channelSettings.nbeem)
            {
                case wotqy.eumdn:
                    keyState = handshakeConnectionStateFactory.ysddf(protocolId, channelSettings.waqhz, log);
                    break;

                default:
                    keyState = handshakeConnectionStateFactory.crfcv(protocolId, channelSettings.waqhz, log);
                    break;
            }

            var transportReader = hkkyg.bpfjk(lowerLayerChannel);
            var transportWriter = xwwoo.mvgvx(lowerLayerChannel, log);
            // The encryptor reads from connectionStateProvider, which is shared by all channels of
            // this factory.
            var recordEncryptor = nlgbe.neokk(connectionStateProvider, channelSettings, log);
            var recordParser = oqnhu.inygn(recordReader, log);
            // The first delegate returns the completed gqagr.pczik, and GetProtocolInfo supplies
            // per-context info as described above.
            var connectionInfo = new owtph(protocolId, () => gqagr.pczik, GetProtocolInfo, emptyMessageCallback, channelSettings, log);
            var recordLayer = new rppsl(connectionInfo);
            var handshakeMessageProcessor = nexgx.oipzq(keyState, handshakeConnectionStateFactory, suiteSelector);
            // One filter is chosen from nbeem, and the incoming and outgoing filters are both
            // derived from it.
            var messageFilter = gezad.edfdo(channelSettings.nbeem);
            var incomingMessageFilter = xwqzl.uifeb(messageFilter);
            var outgoingMessageFilter = xwqzl.lhrsy(messageFilter);

            // This writes into the caller's settings object. It must run before the next line,
            // because handshakeState reads wtxbn.sezgt() and must see the replacement uxbgm.
            if (channelSettings.waqhz.wtxbn.cngzg)
                channelSettings.waqhz.wtxbn = new uxbgm();

            // Receives recordLayer together with two values read from connectionInfo and
            // recordLayer at this point.
            var handshakeState = new nahbf(recordLayer, connectionInfo.asrjn.sghky, recordLayer.qalra, channelSettings.nbeem, channelSettings.waqhz.wtxbn.sezgt(), true);
            var alertParser = voeob.iabqp(alertParserState, log);
            var alertWriter = gxugp.iyhlk<ojpgp>(recordLayer, emptyMessageCallback, writerState, log);
            var applicationDataHandler = rwfaq.leonk(false);
            var handshakeSplitter = ryxaz.caljp(handshakeMessageHandler, log);
            var actionRunner = dmaek.rsjlc(recordLayer);
            var alertHandler = rwfaq.ddcgn(false);
            var responseHandler = rwfaq.szbna();
            // The lambda reads handshakeState.hvufm on each call, so the combiner sees the value
            // current at that time rather than at creation.
            var recordCombiner = fwuet.fmlip(() => handshakeState.hvufm);
            // outgoingWriter and handshakeWriter are separate instances, but both share
            // writerState with alertWriter.
            var outgoingWriter = gxugp.iyhlk<efdfy>(recordLayer, emptyMessageCallback, writerState, log);
            var handshakeWriter = gxugp.iyhlk<efdfy>(recordLayer, emptyMessageCallback, writerState, log);
            // One vysws per channel. The reader loop and the handshake and alert methods below
            // read and write its fields to signal completion and carry data.
            var handshakeResult = new vysws();
            var handshakeContext = new sslpo(log, transportReader, recordParser, recordCombiner, handshakeSplitter, handshakeMessageProcessor, actionRunner, handshakeWriter, alertParser, alertWriter, alertHandler, responseHandler, applicationDataHandler, incomingMessageFilter, outgoingMessageFilter, handshakeResult);
            var reader = CreateReader(handshakeContext);
            var writer = CreateWriter(log, recordEncryptor, transportWriter, outgoingWriter);
            var messageProcessor = CreateMessageProcessor(handshakeContext);
            var layerFunctions = new rppsl.ccacp(handshakeState, reader, writer, messageProcessor);
            // recordLayer exists before its functions do, so the reader, writer and processor are
            // attached here, after everything they capture has been built.
            recordLayer.tmvxa(layerFunctions);
            // recordLayer is passed twice, filling two separate constructor slots.
            return new ituox(recordLayer, recordLayer, handshakeState, handshakeResult);
        }

        /// <summary>
        ///     Creates protocol information that is not returned to the pool.
        /// </summary>
        /// <param name="protocolId">Protocol id</param>
        /// <param name="log">Diagnostic logger</param>
        /// <param name="context">Protocol information context</param>
        /// <returns>Protocol information</returns>
        private static SharedProtocolInfo CreateSharedProtocolInfo(int protocolId, rsjzl log, ojduh context) => new SharedProtocolInfo(protocolId, "TLS 1.3", context, false, log);

        /// <summary>
        ///     Creates the function that reads records from the transport and processes them.
        /// </summary>
        /// <param name="context">Handshake processing context</param>
        /// <returns>Function reading the next incoming message</returns>
        private static Func<xyeyp<wcfsy>, zzinr, Task<xyeyp<efdfy>>> CreateReader(sslpo context)
        {
            // These three locals live in the closure, so each call of the returned reader resumes
            // from the transport, parser and pending-record state left by the previous call.
            var transportState = default(hkkyg.kvavc);
            oqnhu.ybajo parserState = null;
            noeyl pendingRecord = null;
            var handshakeResult = context.bbpvp;

            return async (input, token) =>
            {
                // Cleared at the start of every read, so a result from an earlier read cannot end
                // this one.
                handshakeResult.gkthv = false;
                handshakeResult.zsobg = null;

                try
                {
                    // Seeded with handshakeResult so the loop condition can be checked even when a
                    // record type leaves outcome unchanged.
                    var outcome = (xyeyp<vysws>)handshakeResult;
                    do
                    {
                        var read = await context.nydxj(input.gvqyq, transportState, token).ConfigureAwait(false);
                        // The transport state is stored before the error check, whereas
                        // parserState is only stored after a successful parse.
                        transportState = read.aziil;
                        if (read.vpcvz.duuwn)
                            return (xyeyp<efdfy>)read.vpcvz.lvezz;

                        var parsed = context.szqfu(read.vpcvz.gvqyq, parserState, token);
                        if (parsed.vpcvz.duuwn)
                            return (xyeyp<efdfy>)parsed.vpcvz.lvezz;
                        parserState = parsed.aziil;

                        var combined = context.aqxzk(parsed.vpcvz, pendingRecord, token);
                        // The pending record is kept even when the combine step reports an error.
                        pendingRecord = combined.aziil;
                        if (combined.vpcvz.duuwn)
                            return (xyeyp<efdfy>)combined.vpcvz.lvezz;

                        var record = combined.vpcvz.gvqyq;
                        switch (record.tcspv)
                        {
                            // When data handling succeeds, gkthv becomes true and the loop ends
                            // with zsobg as the returned data. When it fails, outcome becomes the
                            // converted error.
                            case hdsed.lozxf:
                                {
                                    var data = context.otbfz(record, npjsp.ugjnu, token).vpcvz;
                                    if (data.duuwn)
                                    {
                                        outcome = fgxhb.uzdza<vysws>(data.lvezz);
                                        break;
                                    }
                                    handshakeResult.gkthv = true;
                                    handshakeResult.zsobg = data.gvqyq;
                                    break;
                                }

                            // Clearing gkthv keeps the loop running, so another record is read
                            // while outcome still allows it.
                            case hdsed.holbi:
                                handshakeResult.gkthv = false;
                                break;

                            // ProcessAlertRecordAsync sets gkthv to true, so a successfully
                            // handled alert ends the loop.
                            case hdsed.bfsup:
                                outcome = await ProcessAlertRecordAsync(token, record, context).ConfigureAwait(false);
                                break;

                            case hdsed.xpxqf:
                                outcome = await ProcessHandshakeRecordAsync(token, record, context).ConfigureAwait(false);
                                break;

                            default:
                                // Unknown record types throw here, and the catch below turns the
                                // exception into a failure result.
                                throw new ArgumentOutOfRangeException();
                        }
                    }
                    while (outcome.uiqfy && !outcome.gvqyq.gkthv);

                    // An error is first handed to the shbdf target and then returned to the
                    // caller.
                    if (outcome.duuwn)
                    {
                        var error = new xyeyp<efdfy>(outcome.lvezz);
                        await context.shbdf(error, npjsp.ugjnu, token).ConfigureAwait(false);
                        return error;
                    }

                    return fgxhb.nrbbv<efdfy>(outcome.gvqyq.zsobg);
                }
                catch (Exception ex)
                {
                    // Converts any exception, including one rethrown from
                    // ProcessHandshakeMessageAsync, into a failure built from the input and
                    // context.bdphb, then reports it through shbdf.
                    var failure = fayyt.rdneg<efdfy>(ex, input.gvqyq, context.bdphb);
                    await context.shbdf(failure, npjsp.ugjnu, token).ConfigureAwait(false);
                    return failure;
                }
            };
        }

        /// <summary>
        ///     Splits a handshake record into messages and processes them one by one.
        /// </summary>
        private static async Task<xyeyp<vysws>> ProcessHandshakeRecordAsync(zzinr token, noeyl record, sslpo context)
        {
            var handshakeResult = context.bbpvp;
            // The split state nrvnn is stored back in handshakeResult, so data left over from one
            // record carries into the split of the next record.
            var split = context.ehrpj(record, handshakeResult.nrvnn, token);
            handshakeResult.nrvnn = split.aziil;

            foreach (var message in split.skrqo)
            {
                // The first failed message stops processing; later messages from this split are
                // not handled.
                if (message.duuwn)
                    return (xyeyp<vysws>)message.lvezz;

                // A message of type lzkag returns at once with gkthv cleared, so the reader loop
                // goes on to read the next record.
                if (message.uiqfy && message.gvqyq.gjztj.nbtwo == bcrsz.lzkag)
                {
                    handshakeResult.gkthv = false;
                    return (xyeyp<vysws>)handshakeResult;
                }

                // Processing stops at the first message that fails or that sets gkthv, which means
                // data is ready to return.
                var outcome = await ProcessHandshakeMessageAsync(message, token, context).ConfigureAwait(false);
                if (outcome.duuwn || outcome.gvqyq.gkthv)
                    return outcome;
            }

            // Reached when the split produces no messages, or when none of them returns early.
            throw new Rebex.Net.Tls13.Tls13Exception("TLS 1.3 - Unexpected error.");
        }

        /// <summary>
        ///     Parses an alert record and handles the alert.
        /// </summary>
        private static async Task<xyeyp<vysws>> ProcessAlertRecordAsync(zzinr token, xyeyp<noeyl> record, sslpo context)
        {
            var handshakeResult = context.bbpvp;
            // Set before parsing, so a successful alert ends the reader loop with zsobg as its
            // data.
            handshakeResult.gkthv = true;

            // The record is converted by gdtcl, and the result is passed to the alert parser
            // dsspv.
            var alert = await context.dsspv(context.gdtcl(record), npjsp.ugjnu, token).ConfigureAwait(false);
            if (alert.vpcvz.duuwn)
                return (xyeyp<vysws>)alert.vpcvz.lvezz;

            var handled = context.mkprf(alert.vpcvz.gvqyq, npjsp.ugjnu, token).vpcvz;
            if (handled.duuwn)
                return (xyeyp<vysws>)handled.lvezz;

            // The handler's result becomes the data the reader returns.
            handshakeResult.zsobg = handled.gvqyq;
            return (xyeyp<vysws>)handshakeResult;
        }

        /// <summary>
        ///     Creates the function that processes a single handshake message.
        /// </summary>
        /// <param name="context">Handshake processing context</param>
        /// <returns>Function processing a handshake message</returns>
        private static Func<xyeyp<xfdmg>, zzinr, Task<xyeyp<vysws>>> CreateMessageProcessor(sslpo context) => (message, token) => ProcessHandshakeMessageAsync(message, token, context);

        /// <summary>
        ///     Processes a handshake message, runs the resulting actions and writes the response.
        /// </summary>
        private static async Task<xyeyp<vysws>> ProcessHandshakeMessageAsync(xyeyp<xfdmg> message, zzinr token, sslpo context)
        {
            var handshakeResult = context.bbpvp;

            // zmbtm applies onocn to the parsed message together with the current aylvg state. The
            // new state is stored only when this step succeeds.
            var processed = fgxhb.zmbtm<xfdmg, jdtbc, enist<jdtbc, xyeyp<jugcv>>>(context.jcpgt(message, npjsp.ugjnu, token).vpcvz, context.onocn, handshakeResult.aylvg);
            if (!processed.uiqfy)
                return (xyeyp<vysws>)processed.lvezz;
            handshakeResult.aylvg = processed.gvqyq.aziil;

            var handled = processed.gvqyq.vpcvz;
            if (handled.duuwn)
                return (xyeyp<vysws>)handled.lvezz;

            // The handled result is passed through xcbmo before any actions are produced from it.
            var filtered = context.xcbmo(handled, npjsp.ugjnu, token);
            // Errors can arrive at two levels, from the outer zmbtm result and from its inner
            // value, and each is checked in turn below.
            var actions = fgxhb.zmbtm<jugcv, dmaek.xnnqu, enist<dmaek.xnnqu, xyeyp<jugcv>>>(filtered.vpcvz, context.gyimi, handshakeResult.qetnb);
            if (actions.duuwn)
                return (xyeyp<vysws>)actions.lvezz;
            if (actions.gvqyq.vpcvz.duuwn)
                return (xyeyp<vysws>)actions.gvqyq.vpcvz.lvezz;
            // The action state is stored only after both error checks pass.
            handshakeResult.qetnb = actions.gvqyq.aziil;

            // The pending tasks in pzhuk are awaited together only when any exist. A failure is
            // passed to izgcz.tgqsk, and the bare throw keeps the original stack trace.
            if (handshakeResult.qetnb.pzhuk.Count > 0)
            {
                try
                {
                    await gqagr.xbnjf((IEnumerable<Task>)handshakeResult.qetnb.pzhuk).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    izgcz.tgqsk(ex);
                    throw;
                }
            }

            var response = fgxhb.ojxjv<jugcv, npjsp, zzinr, enist<npjsp, xyeyp<efdfy>>>(actions.gvqyq.vpcvz, context.zwbge, npjsp.ugjnu, token);
            // Data is taken only when all three success flags hold. gkthv becomes true exactly
            // when data is non-null, so a null response makes the reader keep reading.
            if (response.uiqfy && response.gvqyq.xxfsx && response.gvqyq.vpcvz.uiqfy)
            {
                var data = response.gvqyq.vpcvz.gvqyq;
                handshakeResult.gkthv = data != null;
                handshakeResult.zsobg = data;
            }

            // Returns the shared handshakeResult even when no response data was produced.
            return (xyeyp<vysws>)handshakeResult;
        }

        /// <summary>
        ///     Creates the function that encrypts outgoing data and writes it to the transport.
        /// </summary>
        /// <param name="log">Log target</param>
        /// <param name="encryptor">Record encryption</param>
        /// <param name="transport">Transport function</param>
        /// <param name="target">Message target</param>
        /// <returns>Function writing an outgoing message</returns>
        private Func<xyeyp<dfpzg>, zzinr, Task<xyeyp<efdfy>>> CreateWriter(rsjzl log, pzrrm<dfpzg, xyeyp<dfpzg>> encryptor, Func<dfpzg, xwwoo.rfwwq, zzinr, Task<enist<xwwoo.rfwwq, efdfy>>> transport, Func<xyeyp<efdfy>, npjsp, zzinr, Task<enist<npjsp, xyeyp<efdfy>>>> target)
        {
            // Captured by the closure, so each write continues from the transport state left by
            // the previous write.
            var transportState = default(xwwoo.rfwwq);

            return async (input, token) =>
            {
                try
                {
                    // An input that is already a failure is reported to target and returned
                    // without reaching the encryptor or the transport.
                    if (input.duuwn)
                    {
                        await target((xyeyp<efdfy>)input.lvezz, npjsp.ugjnu, token).ConfigureAwait(false);
                        return fgxhb.uzdza<efdfy>(input.lvezz);
                    }

                    // Encryption failures are also reported to target before being returned.
                    var encrypted = encryptor.Invoke(input.gvqyq);
                    if (encrypted.duuwn)
                    {
                        await target((xyeyp<efdfy>)encrypted.lvezz, npjsp.ugjnu, token).ConfigureAwait(false);
                        return fgxhb.uzdza<efdfy>(encrypted.lvezz);
                    }

                    var sent = await transport(encrypted.gvqyq, transportState, token).ConfigureAwait(false);
                    // The new transport state is stored only after a successful send.
                    transportState = sent.aziil;
                    return fgxhb.nrbbv<efdfy>(sent.vpcvz);
                }
                catch (Exception ex)
                {
                    // Exceptions from encryption, transport or target are converted into a
                    // failure, reported to target and returned instead of propagating.
                    var failure = fayyt.rdneg<efdfy>(ex, input.gvqyq, log);
                    await target(failure, npjsp.ugjnu, token).ConfigureAwait(false);
                    return failure;
                }
            };
        }

        /// <summary>
        ///     Dispose asynchronously discarded resources.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            // The disposed flag is set only after xvidw completes, so if xvidw throws, the flag
            // stays false.
            await xvidw().ConfigureAwait(false);
            disposed = true;
        }

        /// <summary>
        ///     Async Dispose method.
        /// </summary>
        protected virtual Task xvidw()
        {
            // Releases the connection state provider, both random generators and the handshake
            // connection state factory. Subclasses can override this virtual method to extend it.
            connectionStateProvider.Dispose();
            recordRandom.Dispose();
            handshakeRandom.Dispose();
            handshakeConnectionStateFactory.Dispose();

            return Task.CompletedTask;
        }

        /// <summary>
        ///     Checks if the object has been disposed, and raises <see cref="T:System.ObjectDisposedException" /> if it has.
        /// </summary>
        protected void cqhbp()
        {
            // Delegates the disposed case to izgcz.cdzli with the runtime type.
            if (disposed)
                izgcz.cdzli(GetType());
        }

        /// <summary>
        ///     Creates the handshake message handler
        /// </summary>
        /// <param name="random">Random generator</param>
        /// <returns>Handler of handshake messages</returns>
        private static gcadk CreateHandshakeMessageHandler(qqdhy random)
        {
            // Every handler and the final jrovh share this one fnmna instance and the same random
            // generator.
            var sharedState = new fnmna();
            // Ten entries keyed by bcrsz, each mapping a handshake message type to its handler.
            var handlers = new Dictionary<bcrsz, gcadk>
            {
                {
                    bcrsz.Certificate, new jvcfg(sharedState, random)
                },
                {
                    bcrsz.CertificateRequest, new ictzf(sharedState, random)
                },
                {
                    bcrsz.CertificateVerify, new qftgv(sharedState, random)
                },
                {
                    bcrsz.ClientHello, new aestk(sharedState, random)
                },
                {
                    bcrsz.ServerHello, new xyldr(sharedState, random)
                },
                {
                    bcrsz.EncryptedExtensions, new fbtqw(sharedState, random)
                },
                {
                    bcrsz.EndOfEarlyData, new qbwoj(sharedState, random)
                },
                {
                    bcrsz.Finished, new eopzq(sharedState, random)
                },
                {
                    bcrsz.KeyUpdate, new ciwfh(sharedState, random)
                },
                {
                    bcrsz.NewSessionTicket, new jtrut(sharedState, random)
                },
            };
            return new jrovh(handlers, sharedState, random);
        }

        /// <summary>
        ///     Random key generator
        /// </summary>
        private static qqdhy CreateRandomGenerator()
        {
            // Decided by rjauo.adokh each time it is called, and the constructor calls it twice,
            // so the two generators are distinct instances.
            if (rjauo.adokh)
                return new gixrs();

            return new eikwt();
        }

        /// <summary>
        /// Built directly by CreateSharedProtocolInfo, without a pool or pool count. Its xntcq
        /// override calls molit.uiqwi, unlike pooled wkmxj items.
        /// </summary>
        private class SharedProtocolInfo : wkmxj
        {
            public SharedProtocolInfo(int protocolId, string protocolName, ojduh context, bool flag, rsjzl log) : base(protocolId, protocolName, context, flag, log)
            {
            }

            protected override void xntcq() => molit.uiqwi();
        }
    }
}
