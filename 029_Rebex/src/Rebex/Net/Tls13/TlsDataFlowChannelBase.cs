/*
 * Provides the abstract base of a TLS 1.3 channel that carries application data, handshake
 * messages and alerts as transfers, which it hands to an outside scheduler through the
 * registerTransfer delegate. Public send and receive entry points pass their work to abstract core
 * methods that subclasses implement. Callbacks such as zxact, jbbkq, hroxz and
 * ProcessOperationAsync complete those transfers. Received bytes that do not fit the caller's
 * buffer are held in a current buffer plus a FIFO queue and are served to later receives before
 * any new receive transfer is created. Failures are routed through
 * HandleExceptionAndCloseResourcesAsync, which invalidates the shared state object, cancels the
 * data flow cancellation source, moves tracked transfers to the abandoned set and reports the
 * exception through the exception callback. Shutdown waits for the last send, queues a close
 * notify alert and then waits on the state object's completion.
 */
using hyohg = System.Threading.CancellationToken;
using uauzs = System.Threading.CancellationTokenSource;
#pragma warning disable
namespace Rebex.Net.Tls13
{
    using System;
    using System.Collections.Generic;

    using Rebex;
    using idwzl;

    /// <summary>
    /// TLS data flow channel base class.
    /// </summary>
    internal abstract class TlsDataFlowChannelBase : ioqdg, mpfzv, rcyyr, wvbgl, yvszf, mxpya, IDisposable, dfofa, wvwat
    {
        /// <summary>
        /// Message for the exception PrepareDataSendTransferInfo throws when the data to send is
        /// empty and its kind (vpqip) is nostu or ihjlu.
        /// </summary>
        public const string aueaz = "Send operation failed. Data for handshake message/alert should not be empty.";

        public const int qfjpj = 3;

        /// <summary>
        /// Formatted once with the class name and passed to the state object's trkbh check by
        /// CheckNotDisposed.
        /// </summary>
        private static readonly string ObjectDisposedExceptionMessage = buqhy.hzwmp("TLS 1.3: Cannot access a disposed instance ({0}).", "TlsDataFlowChannelBase");

        /// <summary>
        /// Built once per type and shared by every instance; SendCloseNotifyAlertAsync sends this
        /// same message object.
        /// </summary>
        protected static readonly jpmnn CloseNotifyMessage = CreateCloseNotifyMessage();

        /// <summary>
        /// Passed to the state object's throw checks (apxvs, uuhpj), which use it to build the
        /// exception they throw.
        /// </summary>
        protected static readonly Func<Exception, Exception> GeneralExceptionFactory = new Func<Exception, Exception>(Tls13Exception.CreateGeneralTls13Exception);

        /// <summary>
        /// Holds the unread tail of receivedDataBuffer. CopyRemainingDataBuffer advances it, and
        /// when it becomes empty the next queued chunk replaces it.
        /// </summary>
        private supgy<byte> remainingReceivedDataBuffer;
        /// <summary>
        /// Holds the whole current chunk, so it can be released through xcnll.zuhxk once its tail
        /// has been fully consumed.
        /// </summary>
        private supgy<byte> receivedDataBuffer;
        /// <summary>
        /// Starts at -1, so the first GetUniqueSequenceNumber call returns 0.
        /// </summary>
        private long sequenceNumber;
        /// <summary>
        /// Stores kstmv from the transfer of the most recently received message; it is passed on to
        /// every receive transfer created afterwards.
        /// </summary>
        private bool lastReceiveOption;
        /// <summary>
        /// Holds the most recently prepared send transfer. ProcessOperationAsync clears it when a
        /// transfer with the same eetjl finishes, and vnjdf checks it to decide how to release old
        /// keys.
        /// </summary>
        private rquxy lastSendTransferInfo;
        /// <summary>
        /// Collects the transfers that were still tracked each time ResetTransferInformation ran.
        /// </summary>
        private IEnumerable<ftntf> abandonedDataFlowChannels;
        private readonly bruip channelState;
        /// <summary>
        /// Hands a transfer to the outside scheduler and returns the cancellation info used when
        /// processing it.
        /// </summary>
        private readonly Func<ftntf, xaiez> registerTransfer;
        /// <summary>
        /// Holds received chunks, in arrival order, that wait behind remainingReceivedDataBuffer.
        /// </summary>
        private readonly Queue<supgy<byte>> receivedDataQueue;
        /// <summary>
        /// Lists transfers that have been registered and are not yet finished. They are removed in
        /// ProcessOperationAsync or moved to the abandoned set on reset.
        /// </summary>
        private readonly List<yigld> dataFlowChannels;
        private readonly cwljs settings;
        private readonly int applicationBufferSize;
        /// <summary>
        /// Cancelled by ResetTransferInformation. ProcessOperationAsync never disposes this source
        /// or channelCts, because both are shared across transfers.
        /// </summary>
        private uauzs dataFlowCts;
        /// <summary>
        /// Cancelled in the finally block of ewzeg once shutdown ends.
        /// </summary>
        private uauzs channelCts;
        private Func<ohuvg, xaiez, uasit> exceptionCallback;
        private kfstl<rhoes> currentKeys;
        private cjbnu logger;
        /// <summary>
        /// Awaited by ewzeg before the close notify is sent, and handed to a downgrade exception in
        /// HandleTransferFailureAsync.
        /// </summary>
        private jfetv<uasit> lastSendCompletion;
        /// <summary>
        /// Set when PrepareDataReceiveTransferInfo registers a receive transfer. Cleared by
        /// ReadyTransferOutsideDataBufferAsyncInternal and, for wzupm transfers, by
        /// HandleTransferFailureAsync.
        /// </summary>
        private bool isReceivePending;

        public abstract string gphmz
        {
            get;
        }

        /// <summary>
        /// Gets a value indicating whether follow-up transfers are processed directly by this channel.
        /// </summary>
        protected abstract bool ProcessesTransfersInline
        {
            // When true, zxact prepares and awaits the follow-up receive transfer itself, and
            // SendCloseNotifyAlertAsync awaits the send. When false, zxact completes the transfer
            // with -2, and the send is started without being awaited.
            get;
        }

        public abstract uybxl<int> qdilu();

        /// <summary>
        /// Both EnqueueOperation overloads lead here; subclasses decide how queued operations are
        /// ordered and run.
        /// </summary>
        protected abstract uybxl<int> EnqueueOperationCore(hcwin operation, clydx<int> result, nxaca options);

        /// <summary>
        /// Called by sphyy with the caller's buffer and by nhfhr with an empty buffer.
        /// </summary>
        protected abstract uybxl<int> ReceiveCore(supgy<byte> buffer, nxaca options, hyohg cancellationToken, TimeSpan timeout);

        /// <summary>
        /// Reached through fxfam only after ThrowIfCorruptedData has passed.
        /// </summary>
        protected abstract uybxl<int> SendCore(jpmnn sendDataInfo, kfstl<rhoes> currentKeys, kfstl<rhoes> nextKeys, bool immediate);

        protected abstract uybxl<int> ProcessSendTransfer(pkmnu<rquxy> transferInfo, xaiez cancellationInfo);

        protected abstract uybxl<uasit> CloseCore();

        /// <summary>
        /// Called in this class from PrepareDataReceiveTransferInfo, which passes lastReceiveOption
        /// as the last argument.
        /// </summary>
        protected abstract vxybu CreateDataReceiveTransferInfo(supgy<byte> buffer, kfstl<rhoes> currentKeys, clydx<int> asyncResult, hyohg cancellationToken, TimeSpan timeout, bool lastReceiveOption);

        /// <summary>
        /// Used both for ordinary sends in PrepareDataSendTransferInfo and for the close notify
        /// alert in SendCloseNotifyAlertAsync.
        /// </summary>
        protected abstract rquxy CreateDataSendTransferInfo(jpmnn sendDataInfo, kfstl<rhoes> currentKeys, clydx<int> asyncResult, hyohg cancellationToken);

        /// <summary>
        /// Awaited by zxact when ProcessesTransfersInline is true, to re-arm a receive after a
        /// record that did not satisfy it.
        /// </summary>
        protected abstract uybxl<int> ProcessReceiveTransfer(pkmnu<vxybu> transferInfo, xaiez cancellationInfo);

        /// <summary>
        /// Initializes a new instance of the <see cref="TlsDataFlowChannelBase"/> class.
        /// </summary>
        /// <param name="tlsDataFlowChannelData">Collection of TLS data for communication over a data channel.</param>
        protected TlsDataFlowChannelBase(kxaje tlsDataFlowChannelData)
        {
            // The argument is checked before any of its members are read, so a null input fails
            // before any state is built.
            if (tlsDataFlowChannelData == null)
            {
                throw new System.ArgumentNullException("tlsDataFlowChannelData");
            }
            // Exposed through blrcx and used as the size of empty receive transfers.
            this.applicationBufferSize = tlsDataFlowChannelData.eochd;
            this.channelState = new bruip();
            // Starts with kfstl.oacfq, the same key value that cfgwv and the close notify send
            // pass in.
            this.CurrentKeys = kfstl<rhoes>.oacfq;
            this.Logger = tlsDataFlowChannelData.inxdw;
            this.registerTransfer = tlsDataFlowChannelData.pvjek;
            this.ExceptionCallback = ogjhp.ydith<ohuvg, xaiez>(tlsDataFlowChannelData.nkscv);
            this.settings = tlsDataFlowChannelData.svgfh.webcv;
            this.receivedDataQueue = new System.Collections.Generic.Queue<supgy<byte>>();
            // Gives ewzeg a task to await even when nothing has been sent yet.
            this.LastSendCompletion = new jfetv<uasit>(dwxsl.jtzzd);
            // Pre-incremented by GetUniqueSequenceNumber, so numbering starts at 0.
            this.sequenceNumber = -1L;
            this.dataFlowChannels = new System.Collections.Generic.List<yigld>();
            this.IsReceivePending = false;
            // The channel source and the data flow source are kept separate. A reset cancels only
            // the data flow one, and ewzeg cancels only the channel one.
            this.ivwhv = new uauzs();
            this.DataFlowCts = new uauzs();
            this.abandonedDataFlowChannels = System.Linq.Enumerable.Empty<ftntf>();
            // Both fields start as jyiin, the same value CopyRemainingDataBuffer uses to mark a
            // released buffer.
            this.remainingReceivedDataBuffer = this.receivedDataBuffer = supgy<byte>.jyiin;
        }

        public int blrcx
        {
            get
            {
                return this.applicationBufferSize;
            }
        }

        protected bruip State
        {
            get
            {
                return this.channelState;
            }
        }

        protected uauzs DataFlowCts
        {
            get
            {
                return this.dataFlowCts;
            }
            private set
            {
                this.dataFlowCts = value;
            }
        }

        public uauzs ivwhv
        {
            get
            {
                return this.channelCts;
            }
            private set
            {
                this.channelCts = value;
            }
        }

        protected Func<ftntf, xaiez> RegisterTransfer
        {
            get
            {
                return this.registerTransfer;
            }
        }

        protected Queue<supgy<byte>> ReceivedDataQueue
        {
            get
            {
                return this.receivedDataQueue;
            }
        }

        protected Func<ohuvg, xaiez, uasit> ExceptionCallback
        {
            get
            {
                return this.exceptionCallback;
            }
            private set
            {
                this.exceptionCallback = value;
            }
        }

        protected kfstl<rhoes> CurrentKeys
        {
            get
            {
                return this.currentKeys;
            }
            set
            {
                this.currentKeys = value;
            }
        }

        protected cjbnu Logger
        {
            get
            {
                return this.logger;
            }
            private set
            {
                this.logger = value;
            }
        }

        protected jfetv<uasit> LastSendCompletion
        {
            get
            {
                return this.lastSendCompletion;
            }
            private set
            {
                this.lastSendCompletion = value;
            }
        }

        protected bool IsReceivePending
        {
            get
            {
                return this.isReceivePending;
            }
            set
            {
                this.isReceivePending = value;
            }
        }

        protected long SequenceNumber
        {
            get
            {
                return this.sequenceNumber;
            }
            set
            {
                this.sequenceNumber = value;
            }
        }

        protected IEnumerable<ftntf> AbandonedDataFlowChannels
        {
            get
            {
                return this.abandonedDataFlowChannels;
            }
            set
            {
                this.abandonedDataFlowChannels = value;
            }
        }

        protected cwljs Settings
        {
            get
            {
                return this.settings;
            }
        }

        /// <summary>
        /// Receives application data into the given buffer.
        /// </summary>
        /// <param name="buffer">The buffer to receive data into.</param>
        /// <returns>The number of bytes received.</returns>
        public virtual uybxl<int> sphyy(System.ArraySegment<byte> buffer)
        {
            // A zero-length buffer returns dwxsl.xqiyf at once, without calling ReceiveCore.
            if (buffer.Count == 0)
            {
                return dwxsl.xqiyf;
            }
            // Uses the settings value lktgz as the timeout and passes no cancellation token.
            return this.ReceiveCore((supgy<byte>)buffer, nxaca.eezjy, hyohg.None, this.settings.lktgz);
        }

        /// <summary>
        /// Sends data as application data over the secured connection.
        /// </summary>
        /// <param name="buffer">The buffer containing data to be sent.</param>
        public virtual uybxl<int> cfgwv(System.ArraySegment<byte> buffer)
        {
            // Wraps the bytes as kind pknnb, the kind that zxact treats as application data. It
            // passes oacfq for both key arguments and false for immediate.
            return this.fxfam(new jpmnn(buffer, gyxol.pknnb), kfstl<rhoes>.oacfq, kfstl<rhoes>.oacfq, false);
        }

        /// <summary>
        /// Shuts the channel down: waits for the last send, sends the close notify alert and waits for the channel to finish.
        /// </summary>
        public virtual async uasit ewzeg()
        {
            // Only a call for which the state's ufqmg returns true runs the shutdown sequence. Any
            // other call just awaits the state's bhqbl task.
            if (!this.channelState.ufqmg())
            {
                await cibgh.qxheh(this.channelState.bhqbl, false);
                return;
            }
            try
            {
                try
                {
                    this.Logger.tbmai(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - awaiting last send task.");
                    try
                    {
                        // A failure of the last send is only logged, so the close notify alert is
                        // still attempted.
                        await cibgh.qxheh(this.LastSendCompletion.hkntc, false);
                    }
                    catch (System.Exception ex)
                    {
                        this.Logger.tbmai(LogLevel.Verbose, "TLS", ex.ToString());
                    }
                    // The same result object is given both to the queue and to
                    // SendCloseNotifyAlertAsync, so the queued operation and the alert send report
                    // through one result.
                    clydx<int> closeNotifyResult = new clydx<int>();
                    await cibgh.gkcfi<int>(this.EnqueueOperation(async () =>
                    {
                        await cibgh.qxheh(this.SendCloseNotifyAlertAsync(closeNotifyResult), false);
                    }, closeNotifyResult, nxaca.eezjy), false);
                    // Waits for the state's bhqbl task, together with the settings value lnsqh.
                    await cibgh.qxheh(fovsm.zmkcl(this.channelState.bhqbl, this.settings.lnsqh), false);
                }
                catch (System.Exception ex)
                {
                    // Any shutdown error is logged and not rethrown; the finally block below still
                    // runs.
                    nfitb.qdsgh(this.Logger, LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Exception while shutdown: {0}", ex);
                }
            }
            finally
            {
                // Runs jhwvs on the state and cancels the channel source whether shutdown
                // succeeded or failed.
                this.channelState.jhwvs();
                this.ivwhv.Cancel();
            }
        }

        public virtual uybxl<int> vwpwx(nxaca options)
        {
            // Uses the settings value lktgz as the default timeout.
            return this.nhfhr(options, this.settings.lktgz);
        }

        public uybxl<int> nhfhr(nxaca options, System.TimeSpan timeout)
        {
            // Passes an empty buffer. PrepareDataReceiveTransferInfo then returns -255 when data
            // is already buffered, instead of copying it.
            return this.ReceiveCore(supgy<byte>.jyiin, options, hyohg.None, timeout);
        }

        /// <summary>
        /// Processes a received record and completes the matching receive transfer.
        /// </summary>
        /// <param name="receivedMessage">The received message.</param>
        public async uasit zxact(zqvmk receivedMessage)
        {
            // This is a no-op hook in the base class; subclasses may throw from it before the
            // message is examined.
            this.ThrowIfToBeProcessedExceptionExists();
            if (receivedMessage == null)
            {
                throw new System.ArgumentNullException("receivedMessage");
            }
            // When the receiving transfer's khoea is ahwvj, the message is dropped and the
            // transfer completes with -1.
            if (receivedMessage.qzglj.khoea == yvkml.ahwvj)
            {
                receivedMessage.qzglj.rowau(-1);
                return;
            }
            vxybu transferInfo = receivedMessage.bcwba;
            // Remembered here so that receive transfers created later, including the re-armed one
            // below, carry the same option.
            this.lastReceiveOption = transferInfo.kstmv;
            System.Exception error = null;
            try
            {
                // Sets ahtkc on the state before the record's data is examined.
                this.channelState.ahtkc = true;
                supgy<byte> data = receivedMessage.wyecc;
                int result = 0;
                if (receivedMessage.utywi == gyxol.pknnb)
                {
                    // An empty application record does not complete the caller. Either a new
                    // receive transfer for the same buffer, keys, result, token and timeout is
                    // prepared and awaited, or the transfer completes with -2.
                    if (data.ffiau)
                    {
                        this.Logger.tbmai(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Received empty application data.");
                        if (this.ProcessesTransfersInline)
                        {
                            CreateDataFlowReceiveTransferInfoAsyncResult next = this.PrepareDataReceiveTransferInfo(transferInfo.vmscr, this.CurrentKeys, transferInfo.ddsaa, transferInfo.avsdx, transferInfo.vtdfd);
                            await cibgh.gkcfi<int>(this.ProcessReceiveTransfer((pkmnu<vxybu>)next.transferInfo, next.cancellationInfo), false);
                        }
                        else
                        {
                            transferInfo.rowau(-2);
                        }
                        return;
                    }
                    // Because result is still 0 and data is not empty here, this check reduces to
                    // the transfer's jhwgu flag. In that case the whole record is queued and -255
                    // is reported.
                    if (this.ShouldBufferReceivedData(transferInfo, result, data))
                    {
                        result = -255;
                        this.AddRemainingReceivedDataToTheLocalBufferQueue(data);
                    }
                    else
                    {
                        // For example, with a 10-byte target, a 25-byte record and nothing
                        // buffered, 10 bytes are copied, 10 is returned and the other 15 bytes
                        // stay in remainingReceivedDataBuffer.
                        result = this.CopyRemainingDataBuffer(receivedMessage.qzglj.vmscr, data);
                    }
                    transferInfo.xjsnk();
                }
                else
                {
                    // A non-application record yields 1 when the transfer's yqnns is set and -1
                    // otherwise. It is reported only if jhwgu is already set.
                    result = transferInfo.yqnns ? 1 : -1;
                    // When jhwgu is false, the receive is re-armed exactly as for empty
                    // application data, and the computed result is not reported.
                    if (IsNotCompleted(transferInfo))
                    {
                        if (this.ProcessesTransfersInline)
                        {
                            CreateDataFlowReceiveTransferInfoAsyncResult next = this.PrepareDataReceiveTransferInfo(transferInfo.vmscr, this.CurrentKeys, transferInfo.ddsaa, transferInfo.avsdx, transferInfo.vtdfd);
                            await cibgh.gkcfi<int>(this.ProcessReceiveTransfer((pkmnu<vxybu>)next.transferInfo, next.cancellationInfo), false);
                        }
                        else
                        {
                            transferInfo.rowau(-2);
                        }
                        return;
                    }
                }
                // The result is reported first; in the base class the following call then only
                // clears IsReceivePending.
                transferInfo.rowau(result);
                await cibgh.qxheh(this.ReadyTransferOutsideDataBufferAsyncInternal(), false);
            }
            catch (System.Exception ex)
            {
                error = ex;
            }
            if (error != null)
            {
                // The transfer is failed directly, and its ddsaa result is also failed through
                // HandleExceptionAndCloseResourcesAsync, which invalidates the channel.
                transferInfo.paxmf(error);
                await cibgh.qxheh(this.HandleExceptionAndCloseResourcesAsync(error, transferInfo.ddsaa, null), false);
            }
        }

        /// <summary>
        /// Completes the send transfer of a message that has been sent.
        /// </summary>
        /// <param name="sendMessage">The sent message.</param>
        public async uasit jbbkq(koikd sendMessage)
        {
            this.ThrowIfToBeProcessedExceptionExists();
            if (sendMessage == null)
            {
                throw new System.ArgumentNullException("sendMessage");
            }
            rquxy transferInfo = sendMessage.yeptl;
            System.Exception error = null;
            try
            {
                this.channelState.ahtkc = true;
                // Completes the send transfer with the byte count or code that the sent message
                // carries in ehkyo.
                transferInfo.rowau(sendMessage.ehkyo);
            }
            catch (System.Exception ex)
            {
                error = ex;
            }
            if (error != null)
            {
                // Unlike zxact, the transfer itself is not failed here. Only its ddsaa result is
                // failed, through the channel-closing handler.
                await cibgh.qxheh(this.HandleExceptionAndCloseResourcesAsync(error, transferInfo.ddsaa, null), false);
            }
        }

        /// <summary>
        /// Runs the given message operation and handles its failure.
        /// </summary>
        /// <param name="message">The message operation.</param>
        public async uasit hroxz(gdsfm message)
        {
            this.ThrowIfToBeProcessedExceptionExists();
            System.Exception error = null;
            if (message == null)
            {
                throw new System.ArgumentNullException("message");
            }
            try
            {
                // Runs the message's own fatyg task; its failure is caught and handled below
                // rather than thrown.
                await cibgh.qxheh(message.fatyg(), false);
            }
            catch (System.Exception ex)
            {
                error = ex;
            }
            if (error != null)
            {
                // The handler first fails bxjpn with the wrapped exception and the cancellation
                // info from miedg; tmcpx then receives the raw error.
                await cibgh.qxheh(this.HandleExceptionAndCloseResourcesAsync(error, message.bxjpn, message.miedg()), false);
                message.bxjpn.tmcpx(error);
            }
            try
            {
                // clasv is attempted on every path that gets past the null check, and any
                // exception it throws is swallowed.
                message.clasv();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Sends handshake message, alert or application data.
        /// </summary>
        /// <param name="sendDataInfo">Data to be sent.</param>
        /// <param name="currentKeys">The current keys.</param>
        /// <param name="nextKeys">The next keys.</param>
        /// <param name="immediate">Option passed to the send implementation.</param>
        public virtual uybxl<int> fxfam(jpmnn sendDataInfo, kfstl<rhoes> currentKeys, kfstl<rhoes> nextKeys, bool immediate)
        {
            // Checks the state through apxvs with GeneralExceptionFactory before any send reaches
            // SendCore.
            this.ThrowIfCorruptedData();
            return this.SendCore(sendDataInfo, currentKeys, nextKeys, immediate);
        }

        public uybxl<int> llasa(jpmnn sendDataInfo, kfstl<rhoes> currentKeys, kfstl<rhoes> nextKeys)
        {
            // Same as fxfam, with immediate set to false.
            return this.fxfam(sendDataInfo, currentKeys, nextKeys, false);
        }

        /// <summary>
        /// Registers an empty receive transfer and returns its cancellation info.
        /// </summary>
        public virtual async uybxl<xaiez> vugev()
        {
            this.ThrowIfToBeProcessedExceptionExists();
            xaiez cancellationInfo = null;
            // Registration runs inside a queued operation so it is ordered with other queued work.
            // The captured cancellationInfo is set only once that operation has run.
            await cibgh.gkcfi<int>(this.EnqueueOperation(() =>
            {
                // Creates an empty receive transfer with a default buffer, blrcx as its size, the
                // next sequence number and the shared DataFlowCts.
                hscep transferInfo = this.CreateEmptyReceiveTransferInfo();
                cancellationInfo = this.registerTransfer.Invoke(transferInfo);
                this.AddCreatedDataFlowChannel(transferInfo);
                return dwxsl.jtzzd;
            }, nxaca.eezjy), false);
            return cancellationInfo;
        }

        /// <summary>
        /// Replaces the current keys, releasing the previous ones.
        /// </summary>
        /// <param name="keys">The new keys.</param>
        public virtual uasit vnjdf(kfstl<rhoes> keys)
        {
            // Queued with option ranki, while the other operations queued in this class use eezjy.
            return this.EnqueueOperation(() =>
            {
                kfstl<rhoes> previousKeys = this.CurrentKeys;
                // Old keys with znyfr set are disposed at once when no transfer is tracked or no
                // send is pending. Otherwise zbcdz is called on the last send transfer instead of
                // disposing here.
                if (previousKeys.znyfr)
                {
                    if (this.dataFlowChannels.Count == 0 || this.lastSendTransferInfo == null)
                    {
                        this.CurrentKeys.mfxef().nbdbz().Dispose();
                    }
                    else
                    {
                        this.lastSendTransferInfo.zbcdz();
                    }
                }
                // From here on, CurrentKeys gives these keys to the receive transfers that zxact
                // re-arms.
                this.CurrentKeys = keys;
                return dwxsl.jtzzd;
            }, nxaca.ranki);
        }

        public virtual void fqpnh()
        {
        }

        public void Dispose()
        {
            // Synchronous disposal goes through the same close path as fjvuz, via
            // cibgh.ormnz(...).jzikp().
            cibgh.ormnz(this.fjvuz()).jzikp();
        }

        /// <summary>
        /// Closes the channel and waits for the close to finish.
        /// </summary>
        public async uasit fjvuz()
        {
            // CloseCore yields a task of a task. The outer task is awaited through fovsm.dhgpp and
            // the inner one through fovsm.zmkcl, each with the settings value lnsqh.
            uasit closeTask = await cibgh.gkcfi<uasit>(fovsm.dhgpp<uasit>(this.CloseCore(), this.settings.lnsqh), false);
            await cibgh.qxheh(fovsm.zmkcl(closeTask, this.settings.lnsqh), false);
        }

        /// <summary>
        /// Sends the close notify alert.
        /// </summary>
        /// <param name="sendResult">Result of the send operation.</param>
        protected virtual async uasit SendCloseNotifyAlertAsync(clydx<int> sendResult)
        {
            // The state's ixmdr result is settled together with sendResult, so both report the
            // same outcome of the alert.
            clydx<int> closeResult = this.channelState.ixmdr;
            try
            {
                // When the state's bdudu is false or vqlok.rafix is false, no alert is sent and
                // both results complete with -1.
                if (!this.channelState.bdudu || !this.channelState.vqlok.rafix)
                {
                    sendResult.nitcy(-1);
                    closeResult.nitcy(-1);
                    return;
                }
                pkmnu<rquxy> closeNotify = this.CreateCloseNotifyAlertResult();
                // Uses the shared static alert message and oacfq keys, with no cancellation token.
                rquxy transferInfo = this.CreateDataSendTransferInfo(CloseNotifyMessage, kfstl<rhoes>.oacfq, sendResult, hyohg.None);
                xaiez cancellationInfo = this.registerTransfer.Invoke(transferInfo);
                this.AddCreatedDataFlowChannel(transferInfo);
                // Inline processing awaits the send. Otherwise the send is started through
                // cibgh.rivqq, and sendResult completes with -1 through xoeaw without waiting.
                if (this.ProcessesTransfersInline)
                {
                    await cibgh.gkcfi<int>(this.ProcessSendTransfer(closeNotify, cancellationInfo), false);
                }
                else
                {
                    cibgh.rivqq((uasit)this.ProcessSendTransfer(closeNotify, cancellationInfo));
                    sendResult.xoeaw(-1);
                }
            }
            catch (System.Exception ex)
            {
                // Any failure while preparing or sending fails both results with the same
                // exception.
                sendResult.tmcpx(ex);
                closeResult.tmcpx(ex);
            }
        }

        /// <summary>
        /// Creates the result carrying the close notify alert.
        /// </summary>
        protected pkmnu<rquxy> CreateCloseNotifyAlertResult()
        {
            // The alert is carried as an ohuvg, the same type HandleTransferFailureAsync receives
            // and checks with wiyak.dccff.
            return ufkpb.bykod<rquxy>(new ohuvg(CreateCloseNotifyAlert()));
        }

        /// <summary>
        /// Marks the pending receive as finished.
        /// </summary>
        protected virtual uasit ReadyTransferOutsideDataBufferAsyncInternal()
        {
            // The base version only clears the pending flag. Subclasses may override it to serve
            // data held outside the caller's buffer.
            this.IsReceivePending = false;
            return dwxsl.jtzzd;
        }

        /// <summary>
        /// Enqueues an operation.
        /// </summary>
        /// <param name="operation">The operation to run.</param>
        /// <param name="options">Options of the operation.</param>
        protected virtual uybxl<int> EnqueueOperation(System.Func<uasit> operation, nxaca options)
        {
            // The wrapper's own bxjpn result is used as the operation's result, so the caller gets
            // back whatever EnqueueOperationCore returns for it.
            hshbe wrappedOperation = new hshbe(operation);
            return this.EnqueueOperationCore(wrappedOperation, wrappedOperation.bxjpn, options);
        }

        /// <summary>
        /// Enqueues an operation with the given result.
        /// </summary>
        /// <param name="operation">The operation to run.</param>
        /// <param name="result">Result of the operation.</param>
        /// <param name="options">Options of the operation.</param>
        protected virtual uybxl<int> EnqueueOperation(System.Func<uasit> operation, clydx<int> result, nxaca options)
        {
            // The caller supplies the result, which lets ewzeg share one result object between the
            // queue and the alert send.
            return this.EnqueueOperationCore(new hshbe(operation), result, options);
        }

        /// <summary>
        /// Handle the exception and close resources.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="result">Result to be failed with the exception.</param>
        /// <param name="cancellationInfo">Info about the canceling to handle it.</param>
        protected uasit HandleExceptionAndCloseResourcesAsync(System.Exception exception, clydx<int> result, xaiez cancellationInfo = null)
        {
            // Starts as the original exception, so the finally block still fails result even if
            // logging or wrapping throws.
            System.Exception wrappedException = exception;
            try
            {
                nfitb.qdsgh(this.Logger, LogLevel.Verbose, "TLS", "TlsDataFlowChannel - An exception occurred: {0}", exception);
                wrappedException = Tls13Exception.WrapAsTls13Exception(exception);
                // The original exception, not the wrapped one, is passed on to invalidate the
                // channel and reach the exception callback.
                return this.CompleteExceptionWithCloseCurrentChannel(exception, cancellationInfo);
            }
            finally
            {
                // result is failed with the wrapped exception once the close task has been
                // obtained; this method does not await that task.
                if (result != null)
                {
                    result.tmcpx(wrappedException);
                }
            }
        }

        /// <summary>
        /// Clear the IO buffer.
        /// </summary>
        protected void ClearIOBuffer()
        {
            // Releases the current chunk and every queued chunk through xcnll.zuhxk, emptying the
            // queue.
            xcnll.zuhxk(this.receivedDataBuffer);
            while (this.receivedDataQueue.Count > 0)
            {
                supgy<byte> buffer = this.receivedDataQueue.Dequeue();
                xcnll.zuhxk(buffer);
            }
        }

        /// <summary>
        /// Invalidates the channel and passes the exception to the exception callback.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="cancellationInfo">Info about cancellation of the operation.</param>
        protected uasit CompleteExceptionWithCloseCurrentChannel(System.Exception exception, xaiez cancellationInfo)
        {
            try
            {
                try
                {
                    // Invalidation errors are only logged, so the exception is still recorded and
                    // reported below.
                    this.channelState.aevpt();
                    this.ResetTransferInformation();
                }
                catch (System.Exception ex)
                {
                    nfitb.qdsgh(this.Logger, LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Exception while invalidating channel: {0}", ex);
                }
            }
            finally
            {
                // Stores the exception in nvone and runs jhwvs even when invalidation threw.
                this.channelState.nvone = (kfstl<System.Exception>)exception;
                this.channelState.jhwvs();
            }
            // Reports through the callback, substituting bfbkp.sidvt when no cancellation info is
            // given, and returns the callback's task.
            return this.ExceptionCallback.Invoke((ohuvg)exception, cancellationInfo ?? bfbkp.sidvt);
        }

        /// <summary>
        /// Reset transfer information.
        /// </summary>
        protected virtual void ResetTransferInformation()
        {
            // Cancels the shared data flow source, which the transfers built by
            // CreateEmptyReceiveTransferInfo hold.
            this.DataFlowCts.Cancel();
            if (this.dataFlowChannels.Count > 0)
            {
                // ToArray snapshots the list before it is cleared. Concat is lazy, so without the
                // copy the abandoned set would later see an empty list.
                this.abandonedDataFlowChannels = System.Linq.Enumerable.Concat<ftntf>(this.abandonedDataFlowChannels, this.dataFlowChannels.ToArray());
            }
            this.dataFlowChannels.Clear();
        }

        /// <summary>
        /// Gets size of local buffer content.
        /// </summary>
        /// <returns>Size of local buffer content.</returns>
        protected int GetBufferSize()
        {
            Queue<supgy<byte>> queue = this.receivedDataQueue;
            // Adds the gecka of every queued chunk to that of the unread tail; for example, queued
            // chunks of 4 and 6 bytes plus a 5-byte tail give 15.
            return System.Linq.Enumerable.Sum(queue, buffer => buffer.gecka) + this.remainingReceivedDataBuffer.gecka;
        }

        /// <summary>
        /// Track created data flow channels.
        /// </summary>
        /// <param name="dataFlowChannel">Created data flow channel.</param>
        protected virtual void AddCreatedDataFlowChannel(yigld dataFlowChannel)
        {
            // Tracked transfers are later removed by ProcessOperationAsync or moved to the
            // abandoned set by ResetTransferInformation.
            this.dataFlowChannels.Add(dataFlowChannel);
        }

        /// <summary>
        /// Untrack created data flow channels.
        /// </summary>
        /// <param name="dataFlowChannel">Created data flow channel.</param>
        protected virtual void RemoveCreatedDataFlowChannel(yigld dataFlowChannel)
        {
            this.dataFlowChannels.Remove(dataFlowChannel);
        }

        /// <summary>
        /// Creates an empty receive transfer.
        /// </summary>
        protected virtual hscep CreateEmptyReceiveTransferInfo()
        {
            return new hscep(default(supgy<byte>), this.blrcx, this.GetUniqueSequenceNumber(), this.DataFlowCts);
        }

        /// <summary>
        /// Get unique sequence number
        /// </summary>
        /// <returns>Unique sequence number.</returns>
        protected virtual long GetUniqueSequenceNumber()
        {
            // Increments before returning, so calls yield 0, 1, 2 and so on.
            return this.sequenceNumber = this.sequenceNumber + 1L;
        }

        /// <summary>
        /// Add remaining received data to the local buffer queue.
        /// </summary>
        /// <param name="availableBuffer">The remaining available buffer.</param>
        protected virtual void AddRemainingReceivedDataToTheLocalBufferQueue(supgy<byte> availableBuffer)
        {
            // Appends at the back of the queue, so chunks are served in the order they were added.
            this.receivedDataQueue.Enqueue(availableBuffer);
        }

        /// <summary>
        /// Gets the value indicating whether any received data is buffered.
        /// </summary>
        /// <returns><c>true</c> if data is buffered; otherwise, <c>false</c>.</returns>
        protected bool HasEmptyApplicationBufferOrRemainingBuffer()
        {
            // Returns true when unread bytes remain in the current tail or when any chunk is
            // queued.
            return !this.remainingReceivedDataBuffer.ffiau || this.receivedDataQueue.Count > 0;
        }

        /// <summary>
        /// Process the current operation.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="cancellationInfo">Info about cancellation of the operation.</param>
        /// <returns>Task of the current operation.</returns>
        protected virtual uasit ProcessCurrentOperationAsync(hcwin operation, xaiez cancellationInfo)
        {
            try
            {
                // Only exceptions thrown synchronously by jourr are wrapped here. A fault inside
                // the returned task reaches the caller unwrapped.
                return operation.jourr(this);
            }
            catch (System.Exception ex)
            {
                throw Tls13Exception.CreateGeneralTls13Exception(ex);
            }
        }

        /// <summary>
        /// Copy bytes from remaining data buffer.
        /// </summary>
        /// <param name="target">Target buffer.</param>
        /// <param name="newData">Newly received data.</param>
        /// <returns>Copied bytes count.</returns>
        protected virtual int CopyRemainingDataBuffer(supgy<byte> target, supgy<byte> newData)
        {
            int num = 0;
            bool hasRemainingDataToCopy = this.HasEmptyApplicationBufferOrRemainingBuffer();
            // New data becomes the current chunk when nothing is buffered. Otherwise it goes
            // behind the queue, so older bytes are served first.
            if (!newData.ffiau)
            {
                if (!hasRemainingDataToCopy)
                {
                    this.remainingReceivedDataBuffer = (this.receivedDataBuffer = newData);
                    hasRemainingDataToCopy = true;
                }
                else
                {
                    this.AddRemainingReceivedDataToTheLocalBufferQueue(newData);
                }
            }
            // ncwsp is read once, before the loop narrows target, and serves as the stop
            // condition.
            int targetBufferCount = target.ncwsp;
            while (hasRemainingDataToCopy)
            {
                // A refill happens only when the tail is empty. The loop condition then guarantees
                // the queue holds at least one chunk.
                if (this.remainingReceivedDataBuffer.ffiau)
                {
                    this.remainingReceivedDataBuffer = (this.receivedDataBuffer = this.receivedDataQueue.Dequeue());
                }
                // Copies as many bytes as both the remaining target space and the tail allow.
                int bufferCount = System.Math.Min(target.gecka, this.remainingReceivedDataBuffer.gecka);
                supgy<byte> sourceBuffer = this.remainingReceivedDataBuffer.jzetw(0, bufferCount);
                sourceBuffer.ejmjt(target);
                num += bufferCount;
                this.remainingReceivedDataBuffer = this.remainingReceivedDataBuffer.zegii(bufferCount);
                // A fully consumed chunk is released and reset to jyiin, so it is released once.
                if (this.remainingReceivedDataBuffer.ffiau)
                {
                    xcnll.zuhxk(this.receivedDataBuffer);
                    this.receivedDataBuffer = supgy<byte>.jyiin;
                }
                // For example, with a target whose ncwsp and gecka are 8, a 5-byte tail and a
                // queued 6-byte chunk: 5 bytes are copied, then 3, and 8 is returned with 3 bytes
                // left in the tail.
                if (targetBufferCount == num)
                {
                    return num;
                }
                target = target.zegii(bufferCount);
                hasRemainingDataToCopy = this.HasEmptyApplicationBufferOrRemainingBuffer();
            }
            return num;
        }

        /// <summary>
        /// Creates the cancellation sources for a data flow operation.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token of the caller.</param>
        /// <param name="dataFlowCts">Cancellation token source of the data flow.</param>
        protected static ReceivedMessageAsyncOperationData CreateCancellationData(hyohg cancellationToken, uauzs dataFlowCts)
        {
            uauzs linkedCts = dataFlowCts;
            // The sources are linked only when the caller's token can be cancelled. Otherwise both
            // fields of the result refer to the data flow source itself.
            if (cancellationToken.CanBeCanceled)
            {
                hyohg[] tokens = new hyohg[2];
                tokens[0] = cancellationToken;
                tokens[1] = dataFlowCts.Token;
                linkedCts = uauzs.CreateLinkedTokenSource(tokens);
            }
            return new ReceivedMessageAsyncOperationData(dataFlowCts, linkedCts);
        }

        /// <summary>
        /// Calls to this method are kept only in builds that define DEBUG.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        protected void CheckNotDisposed()
        {
            this.channelState.trkbh<TlsDataFlowChannelBase>(ObjectDisposedExceptionMessage);
        }

        protected void ThrowIfCorruptedData()
        {
            this.channelState.apxvs(GeneralExceptionFactory);
        }

        protected void ThrowIfCorruptedDataAndNothingBuffered()
        {
            // Buffered data can still be read after a failure; the state's uuhpj check applies
            // only once nothing is buffered.
            if (this.HasEmptyApplicationBufferOrRemainingBuffer())
            {
                return;
            }
            this.channelState.uuhpj(GeneralExceptionFactory);
        }

        /// <summary>
        /// Called before an incoming operation is processed.
        /// </summary>
        protected virtual void ThrowIfToBeProcessedExceptionExists()
        {
        }

        /// <summary>
        /// Processes an enqueued operation or its failure.
        /// </summary>
        /// <param name="operation">The operation or its failure.</param>
        /// <param name="cancellationInfo">Info about cancellation of the operation.</param>
        protected async uasit ProcessOperationAsync(pkmnu<hcwin> operation, xaiez cancellationInfo)
        {
            // The transfer is taken from the cancellation info's nmoii, and the steps below assume
            // it is a yigld.
            yigld transferInfo = cancellationInfo.nmoii as yigld;
            System.Exception error = null;
            try
            {
                // When yxpwm is false and the transfer's vivia is set, the method returns. The
                // finally block that clears lastSendTransferInfo still runs, but the disposal
                // below is skipped and the transfer stays tracked.
                if (!cancellationInfo.yxpwm && transferInfo.vivia)
                {
                    return;
                }
                // A failed operation goes to HandleTransferFailureAsync with its ohuvg. Otherwise
                // the operation runs, and tecdp is called on the cancellation info.
                if (operation.retux)
                {
                    await cibgh.qxheh(this.HandleTransferFailureAsync(operation.oooll, transferInfo, cancellationInfo), false);
                }
                else
                {
                    await cibgh.qxheh(this.ProcessCurrentOperationAsync(operation.vmzwh, cancellationInfo), false);
                    cancellationInfo.tecdp();
                }
                // The transfer is untracked only when neither path threw.
                this.RemoveCreatedDataFlowChannel(transferInfo);
            }
            catch (System.Exception ex)
            {
                error = ex;
            }
            finally
            {
                // Matches by eetjl, so vnjdf no longer defers key release to a send that has
                // finished.
                if (this.lastSendTransferInfo != null && this.lastSendTransferInfo.eetjl == transferInfo.eetjl)
                {
                    this.lastSendTransferInfo = null;
                }
            }
            try
            {
                if (error != null)
                {
                    // The transfer's ddsaa result is failed through the channel-closing handler,
                    // and then the transfer itself is failed.
                    await cibgh.qxheh(this.HandleExceptionAndCloseResourcesAsync(error, transferInfo.ddsaa, null), false);
                    transferInfo.paxmf(error);
                }
            }
            finally
            {
                // The transfer's own erzdq is disposed unless it is one of the two shared sources,
                // which must outlive any single transfer.
                if (!object.ReferenceEquals(transferInfo.erzdq, this.DataFlowCts) && !object.ReferenceEquals(transferInfo.erzdq, this.ivwhv))
                {
                    transferInfo.erzdq.Dispose();
                }
            }
        }

        /// <summary>
        /// Handles a failed data flow transfer.
        /// </summary>
        /// <param name="failure">The failure.</param>
        /// <param name="transferInfo">The failed transfer.</param>
        /// <param name="cancellationInfo">Info about cancellation of the operation.</param>
        protected virtual async uasit HandleTransferFailureAsync(ohuvg failure, yigld transferInfo, xaiez cancellationInfo)
        {
            System.Exception error = null;
            try
            {
                nfitb.qdsgh(this.Logger, LogLevel.Verbose, "TLS", "TlsDataFlowChannel - An exception occurred: {0}", failure);
                // Builds the exception that is reported or attached to the transfer from the
                // failure and the transfer.
                System.Exception exception = wiyak.asvpy(failure, transferInfo);
                bool isCloseNotify = wiyak.dccff(failure);
                // A close notify arriving on an ezuja transfer calls xofcz(null) on the state and
                // completes the transfer with -1, without failing anything.
                if (IsIgnoredCloseNotify(transferInfo, isCloseNotify))
                {
                    this.channelState.xofcz(null);
                    transferInfo.rowau(-1);
                    return;
                }
                // For a kieug failure, failure.jvkjj is stored and vqlok.yzrte is called. The
                // exception built above must then be a Tls13DowngradeRequiredException; it
                // receives LastSendCompletion, and the transfer completes with -3.
                if (wiyak.kieug(failure))
                {
                    this.channelState.nvone = failure.jvkjj;
                    this.channelState.vqlok.yzrte();
                    ((Compatibility.Tls13DowngradeRequiredException)exception).Tls13Completion = this.LastSendCompletion;
                    transferInfo.rowau(-3);
                    return;
                }
                // A pyphv failure simply completes the transfer with 0.
                if (wiyak.pyphv(failure))
                {
                    transferInfo.rowau(0);
                    return;
                }
                // A failure that is neither loiir nor a close notify closes the channel. For wzupm
                // transfers, a close notify is answered only when ufqmg allows it, the same gate
                // ewzeg uses.
                if (!wiyak.loiir(failure, transferInfo) && !isCloseNotify)
                {
                    await cibgh.qxheh(this.HandleExceptionAndCloseResourcesAsync(exception, transferInfo.ddsaa, cancellationInfo), false);
                }
                else if (transferInfo.khoea == yvkml.wzupm)
                {
                    if (isCloseNotify)
                    {
                        this.channelState.ibpoc();
                        clydx<int> closeNotifyResult = new clydx<int>();
                        if (this.channelState.ufqmg())
                        {
                            await cibgh.qxheh(this.SendCloseNotifyAlertAsync(closeNotifyResult), false);
                        }
                        transferInfo.rowau(0);
                    }
                    else
                    {
                        await cibgh.qxheh(this.ReadyTransferOutsideDataBufferAsyncInternal(), false);
                    }
                }
                // Every path that did not return above passes the exception to paxmf, including
                // the close notify path that has already completed with 0.
                transferInfo.paxmf(exception);
            }
            catch (System.Exception ex)
            {
                error = ex;
            }
            finally
            {
                // Runs on every exit, including the early returns, so a failed wzupm transfer
                // never leaves the receive marked pending.
                if (transferInfo.khoea == yvkml.wzupm)
                {
                    this.IsReceivePending = false;
                }
            }
            if (error != null)
            {
                await cibgh.qxheh(this.HandleExceptionAndCloseResourcesAsync(error, transferInfo.ddsaa, null), false);
                transferInfo.paxmf(error);
            }
        }

        /// <summary>
        /// Prepares a receive transfer, serving buffered data first.
        /// </summary>
        /// <param name="outsideBuffer">Buffer to receive into.</param>
        /// <param name="currentKeys">The current keys.</param>
        /// <param name="asyncResult">Async result.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <param name="timeout">Timeout of the operation.</param>
        protected virtual CreateDataFlowReceiveTransferInfoAsyncResult PrepareDataReceiveTransferInfo(supgy<byte> outsideBuffer, kfstl<rhoes> currentKeys, clydx<int> asyncResult, hyohg cancellationToken, System.TimeSpan timeout)
        {
            // Throws only when nothing is buffered, so buffered bytes can still be served after a
            // failure.
            this.ThrowIfCorruptedDataAndNothingBuffered();
            // With buffered data and a non-empty target, bytes are copied straight from the buffer
            // and no transfer is created. For example, a 10-byte target with 4 bytes buffered
            // returns isProcessed 4.
            if (!outsideBuffer.ffiau && this.HasEmptyApplicationBufferOrRemainingBuffer())
            {
                int isProcessed = this.CopyRemainingDataBuffer(outsideBuffer, supgy<byte>.jyiin);
                if (asyncResult != null)
                {
                    asyncResult.nitcy(isProcessed);
                }
                return new CreateDataFlowReceiveTransferInfoAsyncResult
                {
                    transferInfo = null,
                    isProcessed = isProcessed
                };
            }
            // The state's uuhpj check runs for an empty target when the state's biflc is false.
            if (outsideBuffer.ffiau && !this.State.biflc)
            {
                this.channelState.uuhpj(GeneralExceptionFactory);
            }
            // An empty target with buffered data reports -255, which signals that data is
            // available without copying it.
            if (outsideBuffer.ffiau && this.HasEmptyApplicationBufferOrRemainingBuffer())
            {
                if (asyncResult != null)
                {
                    asyncResult.nitcy(-255);
                }
                return new CreateDataFlowReceiveTransferInfoAsyncResult
                {
                    transferInfo = null,
                    isProcessed = -255
                };
            }
            // Otherwise a new transfer is created, registered and tracked, the receive is marked
            // pending and isProcessed is -1.
            vxybu transferInfo = this.CreateDataReceiveTransferInfo(outsideBuffer, currentKeys, asyncResult, cancellationToken, timeout, this.lastReceiveOption);
            xaiez cancellationInfo = this.registerTransfer.Invoke(transferInfo);
            this.AddCreatedDataFlowChannel(transferInfo);
            this.IsReceivePending = true;
            return new CreateDataFlowReceiveTransferInfoAsyncResult
            {
                isProcessed = -1,
                transferInfo = transferInfo,
                cancellationInfo = cancellationInfo
            };
        }

        /// <summary>
        /// Prepares a send transfer.
        /// </summary>
        /// <param name="sendDataInfo">Data to be sent.</param>
        /// <param name="currentKeys">The current keys.</param>
        /// <param name="asyncResult">Async result.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        protected virtual CreateDataFlowSendTransferInfoAsyncResult PrepareDataSendTransferInfo(jpmnn sendDataInfo, kfstl<rhoes> currentKeys, clydx<int> asyncResult, hyohg cancellationToken)
        {
            this.ThrowIfCorruptedData();
            if (sendDataInfo == null)
            {
                throw new System.ArgumentNullException("sendDataInfo");
            }
            supgy<byte> data = sendDataInfo.fkgod;
            // Empty data is rejected only for kinds nostu and ihjlu; every other kind passes.
            if (data.ffiau)
            {
                if (sendDataInfo.vpqip == gyxol.nostu || sendDataInfo.vpqip == gyxol.ihjlu)
                {
                    throw new Tls13Exception(aueaz);
                }
            }
            rquxy transferInfo = this.CreateDataSendTransferInfo(sendDataInfo, currentKeys, asyncResult, cancellationToken);
            // Recorded before registration, so vnjdf can defer key release to this transfer.
            this.lastSendTransferInfo = transferInfo;
            ufkpb.sczge<rquxy>(transferInfo);
            xaiez cancellationInfo = this.registerTransfer.Invoke(transferInfo);
            this.AddCreatedDataFlowChannel(transferInfo);
            return new CreateDataFlowSendTransferInfoAsyncResult
            {
                transferInfo = transferInfo,
                cancellationInfo = cancellationInfo
            };
        }

        /// <summary>
        /// Enqueues a reset of the transfer information.
        /// </summary>
        protected async uasit ResetTransferInformationAsync()
        {
            // Queued so the reset runs in order with other queued operations.
            await cibgh.gkcfi<int>(this.EnqueueOperation(() =>
            {
                this.ResetTransferInformation();
                return dwxsl.jtzzd;
            }, nxaca.eezjy), false);
        }

        private static bool IsIgnoredCloseNotify(ftntf transferInfo, bool isCloseNotify)
        {
            return isCloseNotify && transferInfo.khoea == yvkml.ezuja;
        }

        private bool ShouldBufferReceivedData(ftntf transferInfo, int result, supgy<byte> data)
        {
            // zxact passes 0 for result, so that term is always true there.
            return transferInfo.jhwgu && result == 0 && (!data.ffiau || this.HasEmptyApplicationBufferOrRemainingBuffer());
        }

        private static jpmnn CreateCloseNotifyMessage()
        {
            // Writes the alert with ughkx into a buffer from pdvwg.keyla.ezggz, wraps the bytes as
            // an Alert message that keeps the alert object, and disposes the buffer in the finally
            // block.
            ughkx writer = new ughkx();
            hhquf buffer = pdvwg.keyla.ezggz();
            try
            {
                hmyfa alert = CreateCloseNotifyAlert();
                writer.cucrw(alert, buffer);
                return new jpmnn((supgy<byte>)buffer.dwtxh(), gyxol.Alert, alert);
            }
            finally
            {
                if (buffer != null)
                {
                    ((System.IDisposable)buffer).Dispose();
                }
            }
        }

        private static bool IsNotCompleted(ftntf transferInfo)
        {
            // A transfer counts as not completed while its jhwgu flag is false.
            return !transferInfo.jhwgu;
        }

        private static hmyfa CreateCloseNotifyAlert()
        {
            // Builds a close notify alert at warning level.
            return new hmyfa(whvgh.Warning, fjxam.CloseNotify);
        }

        protected struct ReceivedMessageAsyncOperationData
        {
            private uauzs cancellationTokenSource;
            private uauzs linkedCancellationTokenSource;

            public ReceivedMessageAsyncOperationData(uauzs cancellationTokenSource, uauzs linkedCancellationTokenSource)
            {
                // The assignment to this gives every field a value first; C# versions before 11
                // require that before a struct constructor may call the property setters.
                this = default(TlsDataFlowChannelBase.ReceivedMessageAsyncOperationData);
                if (cancellationTokenSource == null)
                {
                    // The parameter name reported in the exception is dataFlowCts, not the
                    // constructor's parameter name.
                    throw new System.ArgumentNullException("dataFlowCts");
                }
                this.LinkedCancellationTokenSource = linkedCancellationTokenSource;
                this.CancellationTokenSource = cancellationTokenSource;
            }

            public uauzs CancellationTokenSource
            {
                get
                {
                    return this.cancellationTokenSource;
                }
                private set
                {
                    this.cancellationTokenSource = value;
                }
            }

            public uauzs LinkedCancellationTokenSource
            {
                get
                {
                    return this.linkedCancellationTokenSource;
                }
                private set
                {
                    this.linkedCancellationTokenSource = value;
                }
            }
        }

        /// <summary>
        /// Carries the send transfer and its cancellation info from PrepareDataSendTransferInfo.
        /// </summary>
        protected struct CreateDataFlowSendTransferInfoAsyncResult
        {
            public rquxy transferInfo;
            public xaiez cancellationInfo;
        }

        protected struct CreateDataFlowReceiveTransferInfoAsyncResult
        {
            public vxybu transferInfo;
            /// <summary>
            /// Holds the number of bytes copied, -255 when data is buffered but not copied, or -1
            /// when a new transfer was registered.
            /// </summary>
            public int isProcessed;
            public xaiez cancellationInfo;
        }
    }
}
