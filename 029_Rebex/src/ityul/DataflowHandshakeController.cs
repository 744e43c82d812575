/*
 * Runs a TLS handshake over a dataflow channel and exposes its outcome as one shared result task.
 * StartHandshakeAsync stores the result source once and launches StartHandshakeInternalAsync,
 * which sends the first message through the messageSender delegate. ProcessReceivedMessagesAsync
 * feeds incoming messages and results into connectionState and the result source, and after
 * completion arms key-update sending. Failures from every path go through ReportHandshakeFinished,
 * which only acts while the result is still pending. Disposal cancels the pending key-update wait,
 * gives the handshake task up to the timeout, calls gldxi on the source and only then sets
 * isDisposed.
 */
namespace ityul
{
    using System;

    using Rebex;
    using Rebex.Net;
    using Rebex.Net.Tls13;

    internal class DataflowHandshakeController : udzzr, acjei, IDisposable
    {
        /// <summary>
        /// Public message texts: HandshakeFailedDueToText is prefixed to an inner exception's
        /// message, and HandshakeFailedForUnknownReasonMessage is used when there is no exception
        /// or when the failed result's alert code takes aneyi's second branch.
        /// </summary>
        public const string HandshakeNodeRejectedMessage = "Could not start handshake. Handshake dataflow node rejected initial message.";
        public const string NoHandshakeTask = "Handshake task is not available. Use method StartHandshakeAsync first!";
        public const string HandshakeFailedForUnknownReasonMessage = "Handshake failed for unknown reason.";
        public const string HandshakeFailedDueToText = "Handshake failed due to: ";
        public const string HandshakeTimedOut = "The handshake has timed out.";

        /// <summary>
        /// Returned by Name, and so by ToString, while no name has been set.
        /// </summary>
        private const string DefaultHandshakeControllerName = "DataflowHandshakeController";

        /// <summary>
        /// The single result source shared by all callers; its ywuqg value stays null until
        /// StartHandshakeAsync stores one, and the message handlers and HandshakeTask treat null as
        /// not started.
        /// </summary>
        private readonly ynhmc<fzakx<vsxja<TlsVersion>>> storedHandshakeResultTcs;
        /// <summary>
        /// Sends outgoing handshake messages together with the bdqfm obtained from channel.qlspp;
        /// it carries the initial message, new session tickets and key updates.
        /// </summary>
        private readonly Func<vsxja<fwmjj>, bdqfm, zqpvy<int>> messageSender;

        private string name;
        private readonly lnltn channel;
        /// <summary>
        /// Volatile because message processing writes these while other callers read them through
        /// ThrowIfDisposed and ConnectionStateAsync.
        /// </summary>
        private volatile bool isDisposed;
        private volatile aogws connectionState;
        /// <summary>
        /// Used as a record countdown, not a version: seeded from lvzpu.bmtwf, decremented per
        /// handshake message and reset to null when it reaches zero.
        /// </summary>
        private int? currentHandshakeVersion;
        private readonly wwpke endPointRole;
        private readonly dlveq tlsConnectionInfo;
        private readonly bool disableLimitedHandshakeRecordsCount;
        /// <summary>
        /// First non-blyhi result seen while bxebg is xkswt and the state is ukyoo or bkvgx; its
        /// exception is later joined with a subsequent failure.
        /// </summary>
        private gtdcb cachedConnectionControlResult;
        /// <summary>
        /// The trigger a key-update wait is currently armed for, and below it the fitpf whose tduts
        /// cancels that wait; ScheduleKeyUpdate replaces both together.
        /// </summary>
        private eiast cachedKeyUpdateTrigger;
        private fitpf keyUpdateCancellation;
        /// <summary>
        /// Awaited during disposal so cleanup does not finish while the handshake is still running.
        /// </summary>
        private zqpvy<vsxja<TlsVersion>> handshakeProcessTask;
        private readonly dqdia disposeBox;
        private readonly zifwf timeoutInfo;

        public DataflowHandshakeController(lnltn tlsDataFlowChannel,
                                           zifwf timeoutInfo,
                                           Func<vsxja<fwmjj>, bdqfm, zqpvy<int>> handshakeMessageNode,
                                           wwpke endPointRole, dlveq tlsConnectionInfo,
                                           bool disableLimitedHandshakeRecordsCount = false)
        {
            if (tlsDataFlowChannel == null)
            {
                throw new ArgumentNullException(nameof(tlsDataFlowChannel));
            }

            if (timeoutInfo == null)
            {
                throw new ArgumentNullException(nameof(timeoutInfo));
            }

            if (handshakeMessageNode == null)
            {
                throw new ArgumentNullException(nameof(handshakeMessageNode));
            }

            if (tlsConnectionInfo == null)
            {
                throw new ArgumentNullException(nameof(tlsConnectionInfo));
            }

            // The role picks the initial message type, so the default value is rejected.
            if (endPointRole == default(wwpke))
            {
                throw new ArgumentException(nameof(endPointRole));
            }

            this.channel = tlsDataFlowChannel;
            this.timeoutInfo = timeoutInfo;
            this.messageSender = handshakeMessageNode;
            this.endPointRole = endPointRole;
            this.tlsConnectionInfo = tlsConnectionInfo;
            this.disableLimitedHandshakeRecordsCount = disableLimitedHandshakeRecordsCount;
            this.connectionState = aogws.xjxoi;
            this.storedHandshakeResultTcs = new ynhmc<fzakx<vsxja<TlsVersion>>>();
            this.isDisposed = false;
            this.currentHandshakeVersion = null;

            this.cachedConnectionControlResult = null;
            this.cachedKeyUpdateTrigger = null;
            this.keyUpdateCancellation = null;
            this.disposeBox = new dqdia();
        }

        public virtual zqpvy<aogws> ConnectionStateAsync()
        {
            this.ThrowIfDisposed();
            // A snapshot wrapped in a completed task; the state can change right after it is read.
            return tmirz.pjqtk<aogws>(this.connectionState);
        }

        public virtual zqpvy<vsxja<TlsVersion>> StartHandshakeAsync(upmpk handshakeSettings)
        {
            this.ThrowIfDisposed();
            if (handshakeSettings == null)
            {
                throw new ArgumentNullException(nameof(handshakeSettings));
            }

            // A second or later call returns the existing task and ignores its settings.
            var handshakeResultTcs = this.storedHandshakeResultTcs.ywuqg;
            if (handshakeResultTcs != null)
            {
                return handshakeResultTcs.yaoei;
            }

            // The predicate passes only while no source is stored, so of two racing callers only
            // one launches the handshake.
            if (this.storedHandshakeResultTcs.vtpqf(new fzakx<vsxja<TlsVersion>>(), (currentTcs, newTcs) => currentTcs == null))
            {
                // Only the caller that stored the result source starts the handshake.
                this.handshakeProcessTask = this.StartHandshakeInternalAsync(handshakeSettings);
            }

            // Reads the stored source again, so a caller whose store was refused still returns the
            // task of the one that succeeded.
            return this.storedHandshakeResultTcs.ywuqg.yaoei;
        }

        public async yrpio ProcessReceivedMessagesAsync(vsxja<crgcj> receivedMessages, bdqfm handshakeInfo)
        {
            try
            {
                // A pszbt input is a single lijuq item converted by jnkxj.veslb; otherwise each
                // message in srdcw.wesnd is awaited in turn so state changes apply in arrival
                // order.
                if (receivedMessages.pszbt)
                {
                    await tmirz.zamqo(this.ProcessReceivedMessageAsync(jnkxj.veslb<thluv>(receivedMessages.lijuq), handshakeInfo), false);
                }
                else
                {
                    var messages = receivedMessages.srdcw;
                    int messageCount = messages.wesnd.Count;
                    for (int index = 0; index < messageCount; index++)
                    {
                        thluv message = messages.wesnd[index];
                        await tmirz.zamqo(this.ProcessReceivedMessageAsync(message, handshakeInfo), false);
                    }

                    // After a batch that leaves the handshake pending, nclla(-2) is called on the
                    // record counter.
                    if (!this.storedHandshakeResultTcs.ywuqg.yaoei.IsCompleted)
                    {
                        handshakeInfo.lvzpu.nclla(-2);
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is logged, reported to the result (ignored if already complete) and
                // also passed to lvzpu.uxtio.
                jtqnb.njebv(handshakeInfo.gxhxj, LogLevel.Error, "TLS", "An error occurred during handshake:", ex);
                this.ReportHandshakeFinished(ex);
                handshakeInfo.lvzpu.uxtio(ex);
            }
        }

        public async yrpio SendNewSessionTicketAsync()
        {
            this.ThrowIfDisposed();
            // Waits for the handshake first; a failed handshake faults this call before anything
            // is sent.
            await tmirz.zamqo(this.HandshakeTask, false);

            try
            {
                var handshakeInfo = await tmirz.ymuij<bdqfm>(this.channel.qlspp(), false);
                // Sends xvrcn.eklth, then also waits for the counter's pgeey task; any failure is
                // logged and rethrown.
                await tmirz.ymuij<int>(this.messageSender(jnkxj.nvmio<fwmjj>(xvrcn.eklth), handshakeInfo), false);
                await tmirz.ymuij<int>(handshakeInfo.lvzpu.pgeey, false);
            }
            catch (Exception exception)
            {
                xuizt.ljslp("HandshakeController-SendNewSessionTicketAsync method failed", exception);
                throw;
            }
        }

        public async yrpio DisposeAsync()
        {
            await tmirz.zamqo(this.PostHandshakeCloseAndDisposeAsync(), false);
        }

        public void Dispose()
        {
            // Blocks the caller until the asynchronous disposal completes.
            tmirz.ipwwg(this.DisposeAsync()).blhqj();
        }

        public string Name
        {
            get
            {
                this.ThrowIfDisposed();
                return this.name ?? DefaultHandshakeControllerName;
            }

            set
            {
                this.ThrowIfDisposed();

                if (string.IsNullOrEmpty(value))
                {
                    throw new ArgumentException(nameof(value));
                }

                this.name = value;
            }
        }

        public yrpio HandshakeTask
        {
            get
            {
                this.ThrowIfDisposed();

                var handshakeTcs = this.storedHandshakeResultTcs.ywuqg;
                if (handshakeTcs == null)
                {
                    // Thrown when StartHandshakeAsync has not stored a result source yet.
                    throw new InvalidOperationException(NoHandshakeTask);
                }

                return handshakeTcs.yaoei;
            }
        }

        public override string ToString()
        {
            this.ThrowIfDisposed();
            return this.Name ?? DefaultHandshakeControllerName;
        }

        #region Internal/other functionality
        protected virtual void ThrowIfDisposed()
        {
            if (this.isDisposed)
            {
                xuizt.bcwqu(this.GetType());
            }
        }

        protected virtual async yrpio PostHandshakeCloseAndDisposeAsync()
        {
            // rtudo runs before anything else; ProcessReceivedMessageAsync checks disposeBox.yvydb
            // and calls gldxi instead of processing.
            this.disposeBox.rtudo();

            var keyUpdateCancellation = this.keyUpdateCancellation;
            keyUpdateCancellation?.owjsk();

            var handshakeTcs = this.storedHandshakeResultTcs?.ywuqg;
            if (handshakeTcs != null)
            {
                // Give the running handshake the timeout to finish, then cancel a still pending result.
                try
                {
                    try
                    {
                        // nosxc bounds the wait by timeoutInfo.inrzx; errors and timeouts are
                        // swallowed because the finally block still calls gldxi on a pending
                        // source.
                        await tmirz.ymuij<vsxja<TlsVersion>>(lwnlm.nosxc<vsxja<TlsVersion>>(this.handshakeProcessTask, this.timeoutInfo.inrzx), false);
                    }
                    catch (Exception)
                    {
                    }
                }
                finally
                {
                    handshakeTcs.gldxi();
                }

                try
                {
                    // With the source settled, the handshake task ends at its final await, so this
                    // waits for it to finish; its outcome is ignored.
                    await tmirz.ymuij<vsxja<TlsVersion>>(this.handshakeProcessTask, false);
                }
                catch (Exception)
                {
                }
            }

            // Set last so ThrowIfDisposed does not fire while cleanup is still running.
            this.isDisposed = true;
        }

        #region Handshake message sender code
        private async zqpvy<vsxja<TlsVersion>> StartHandshakeInternalAsync(upmpk handshakeSettings)
        {
            try
            {
                var handshakeInfo = await tmirz.ymuij<bdqfm>(this.channel.qlspp(), false);

                fwmjj initialMessage;
                // Any role other than jvvgr sends mvbpq; jvvgr sends qvrjj.
                if (this.endPointRole != wwpke.jvvgr)
                {
                    initialMessage = new mvbpq(handshakeSettings);
                }
                else
                {
                    initialMessage = new qvrjj(handshakeSettings);
                }

                vsxja<fwmjj> message = jnkxj.nvmio<fwmjj>(initialMessage);
                zqpvy<int> sendTask = this.messageSender(message, handshakeInfo);
                // Races the send against the result; if the result finishes first, for example
                // from a failure reported while receiving, the send task is not awaited here.
                yrpio completedTask = await tmirz.ymuij<yrpio>(prepw.gocdx(sendTask, this.storedHandshakeResultTcs.ywuqg.yaoei), false);
                if (ReferenceEquals(completedTask, sendTask))
                {
                    await tmirz.ymuij<int>(sendTask, false);
                }
            }
            catch (Exception ex)
            {
                this.ReportHandshakeFinished(ex);
            }

            return await tmirz.ymuij<vsxja<TlsVersion>>(this.storedHandshakeResultTcs.ywuqg.yaoei, false);
        }

        private async yrpio ProcessReceivedMessageAsync(vsxja<thluv> receivedMessage, bdqfm handshakeInfo)
        {
            try
            {
                // Messages that arrive before StartHandshakeAsync stored a source are dropped.
                if (this.storedHandshakeResultTcs.ywuqg == null)
                {
                    return;
                }

                if (this.disposeBox.yvydb)
                {
                    this.storedHandshakeResultTcs.ywuqg.gldxi();
                    return;
                }

                var handshakeResultTask = this.storedHandshakeResultTcs.ywuqg.yaoei;

                // After completion a message only updates the state (when ftiuf) and may arm a key
                // update; no handshake processing happens.
                if (handshakeResultTask.IsCompleted)
                {
                    if (receivedMessage.ftiuf)
                    {
                        this.connectionState = receivedMessage.srdcw.bphbd;
                    }

                    this.ScheduleKeyUpdate(receivedMessage);

                    return;
                }

                // lfygw picks the first lambda for a gtdcb result and the second for a thluv
                // message.
                await tmirz.zamqo(receivedMessage.lfygw<yrpio>(
                    result => this.ProcessHandshakeResultAsync(result, handshakeInfo.lvzpu),
                    message => this.ProcessHandshakeMessageAsync(message, handshakeInfo)), false);

                // Checked again because the message just handled may have completed the handshake.
                if (handshakeResultTask.IsCompleted)
                {
                    this.ScheduleKeyUpdate(receivedMessage);
                }
            }
            catch (Exception exception)
            {
                // Cancellation is logged at Info, other errors at Error; both still reach the
                // result.
                var logLevel = (exception is OperationCanceledException) ? LogLevel.Info : LogLevel.Error;
                jtqnb.njebv(handshakeInfo.gxhxj, logLevel, "TLS", "An error occurred during handshake:", exception);
                this.ReportHandshakeFinished(exception);
            }
        }

        private void ScheduleKeyUpdate(vsxja<thluv> receivedMessage)
        {
            // No key update for pszbt input, for the bmllp and vqzro states that end the handshake
            // in UpdateHandshakeResult, or when itbwf.mjeiu holds.
            if (receivedMessage.pszbt
             || receivedMessage.srdcw.bphbd == aogws.bmllp
             || receivedMessage.srdcw.bphbd == aogws.vqzro
             || receivedMessage.srdcw.itbwf.mjeiu)
            {
                return;
            }

            var keyUpdateTrigger = receivedMessage.srdcw.itbwf.hryvb().gmhxc;
            // The same trigger instance is already armed, so repeated messages do not restart its
            // wait.
            if (ReferenceEquals(this.cachedKeyUpdateTrigger, keyUpdateTrigger))
            {
                return;
            }

            this.keyUpdateCancellation?.owjsk();
            this.keyUpdateCancellation = new fitpf();
            // Waits on the trigger's ejonj with the new token, then runs SendKeyUpdateAsync; gehnn
            // is called on the resulting task.
            yrpio keyUpdateTask = tmirz.nvpsc<btrdx, yrpio>(lwnlm.gokds<btrdx>(keyUpdateTrigger.ejonj, this.keyUpdateCancellation.tduts), new Func<zqpvy<btrdx>, yrpio>(this.SendKeyUpdateAsync));
            tmirz.gehnn(keyUpdateTask);
            this.cachedKeyUpdateTrigger = keyUpdateTrigger;
        }

        private async yrpio SendKeyUpdateAsync(zqpvy<btrdx> maxRecordsReachedTask)
        {
            try
            {
                // If the wait ended with wsigg or yvaod, the lfycx exception is logged and no key
                // update is sent; errors here are only logged and never reach the handshake
                // result.
                if (maxRecordsReachedTask.wsigg || maxRecordsReachedTask.yvaod)
                {
                    xuizt.ljslp("HandshakeController-initiateKeyUpdate maxRecordsReachedTask failed", maxRecordsReachedTask.lfycx);
                    return;
                }

                var handshakeInfo = await tmirz.ymuij<bdqfm>(this.channel.qlspp(), false);
                await tmirz.ymuij<int>(this.messageSender(jnkxj.nvmio<fwmjj>(new hwoks()), handshakeInfo), false);
            }
            catch (Exception exception)
            {
                xuizt.ljslp("HandshakeController-initiateKeyUpdate method failed", exception);
            }
        }

        #region Methods for sending TLS messages
        private async yrpio ProcessHandshakeMessageAsync(thluv message, bdqfm handshakeInfo)
        {
            try
            {
                // Set before UpdateHandshakeResult because it switches on this state.
                this.connectionState = message.bphbd;
                this.UpdateHandshakeResult();

                if (this.storedHandshakeResultTcs.ywuqg.yaoei.IsCompleted)
                {
                    // Once complete, akjiu is called per message unless the record limit is
                    // disabled.
                    if (!this.disableLimitedHandshakeRecordsCount)
                    {
                        handshakeInfo.akjiu();
                    }

                    return;
                }

                // CheckBasicRecordsCountAndReset runs first, so the countdown advances even when
                // the limit is disabled; only when it returns true and the limit is enabled are
                // akjiu and yryab(yefnj.ipeqe) called.
                if (!this.CheckBasicRecordsCountAndReset(handshakeInfo) || this.disableLimitedHandshakeRecordsCount)
                {
                    return;
                }

                handshakeInfo.akjiu();
                await tmirz.ymuij<int>(((kjlll)this.channel).yryab(yefnj.ipeqe), false);
            }
            catch (Exception ex)
            {
                this.ReportHandshakeFinished(ex);
            }
        }

        private bool CheckBasicRecordsCountAndReset(bdqfm handshakeInfo)
        {
            // With bmtwf 3 the value goes null, 3, 2 (false), 1 (false), 0 (true, reset to null),
            // and the next call reseeds; a seed of 1 returns true at once, and a seed of zero or
            // below never reaches zero.
            this.currentHandshakeVersion = this.currentHandshakeVersion ?? handshakeInfo.lvzpu.bmtwf;
            this.currentHandshakeVersion--;

            var shallMaximumRecordsExceeded = this.currentHandshakeVersion == 0;
            if (!shallMaximumRecordsExceeded)
            {
                return false;
            }

            this.currentHandshakeVersion = default(int?);
            return true;
        }

        private void UpdateHandshakeResult()
        {
            // mhnsb and dcugs call lmbvg; fzlpg runs only if nnpqj(TLS13) returns false and the
            // result is yvaod or wsigg. vqzro and bmllp report with no exception; other states
            // change nothing here.
            switch (this.connectionState)
            {
                case aogws.mhnsb:
                case aogws.dcugs:
                    this.tlsConnectionInfo.lmbvg();
                    var handshakeTcs = this.storedHandshakeResultTcs.ywuqg;
                    if (handshakeTcs.nnpqj(TlsVersion.TLS13) || (!handshakeTcs.yaoei.yvaod && !handshakeTcs.yaoei.wsigg))
                    {
                        break;
                    }

                    this.tlsConnectionInfo.fzlpg();
                    break;
                case aogws.vqzro:
                case aogws.bmllp:
                    this.ReportHandshakeFinished(null);
                    break;
            }
        }

        #endregion Methods for sending TLS messages

        #region Connection control methods
        private async yrpio ProcessHandshakeResultAsync(gtdcb result, eubww recordCounter)
        {
            try
            {
                // While bxebg is xkswt in the ukyoo or bkvgx state, results are not acted on, and
                // only the first non-blyhi one is kept.
                if (recordCounter.bxebg == btrdx.xkswt)
                {
                    if (this.connectionState == aogws.ukyoo || this.connectionState == aogws.bkvgx)
                    {
                        if (this.cachedConnectionControlResult == null && !vygen.blyhi(result))
                        {
                            this.cachedConnectionControlResult = result;
                        }

                        return;
                    }
                }

                // On hjufb, any pending pgeey task is awaited before nnpqj stores the result.
                if (vygen.hjufb(result))
                {
                    if (recordCounter.pgeey != null)
                    {
                        await tmirz.ymuij<int>(tcyrr.ywirq<int>(() => recordCounter.pgeey), false);
                    }

                    this.storedHandshakeResultTcs.ywuqg.nnpqj(result);
                    return;
                }

                // Uses hpglx's exception, or else a Tls13Exception with the alert code's text or
                // the unknown-reason message.
                Exception exception = result.hpglx.invog(new Tls13Exception(result.hpmld.aneyi<string>(
                    alertCode => alertCode.ToString(),
                    () => HandshakeFailedForUnknownReasonMessage)));

                if (this.cachedConnectionControlResult != null)
                {
                    var cachedException = this.cachedConnectionControlResult.hpglx;
                    // When the cached result has an exception and this one is not blyhi, both go
                    // into a bsquf, the current failure first.
                    if (cachedException.xhgja && !vygen.blyhi(result))
                    {
                        exception = new bsquf(new Exception[] { exception, cachedException.hryvb() });
                    }
                }

                this.ReportHandshakeFinished(exception);
            }
            catch (Exception ex)
            {
                this.ReportHandshakeFinished(ex);
            }
        }

        private void ReportHandshakeFinished(Exception aExceptionInfo)
        {
            var handshakeTcs = this.storedHandshakeResultTcs.ywuqg;
            // Only the first report counts; later reports and reports before the handshake starts
            // are ignored.
            if (handshakeTcs == null || handshakeTcs.yaoei.IsCompleted)
            {
                return;
            }

            if (aExceptionInfo != null)
            {
                xuizt.ljslp("Handshake task completed - exception: ", aExceptionInfo);
            }

            // A disposal exception leads to gldxi on the source, not tsdhl.
            if (aExceptionInfo is ObjectDisposedException)
            {
                this.storedHandshakeResultTcs.ywuqg.gldxi();
                return;
            }

            Tls13HandshakeException exception;
            // fwrgw maps to the Timeout status, ffbwq to ConnectionClosed, anything else to a
            // message built from the inner exception.
            if (xosif.fwrgw(aExceptionInfo))
            {
                exception = new Tls13HandshakeException(HandshakeTimedOut, aExceptionInfo, NetworkSessionExceptionStatus.Timeout);
            }
            else if (xosif.ffbwq(aExceptionInfo))
            {
                exception = new Tls13HandshakeException("Connection was closed by the remote connection end.", aExceptionInfo, NetworkSessionExceptionStatus.ConnectionClosed);
            }
            else
            {
                exception = new Tls13HandshakeException(GetHandshakeFailedMessage(aExceptionInfo), aExceptionInfo);
            }

            this.storedHandshakeResultTcs.ywuqg.tsdhl(exception);
        }

        private static string GetHandshakeFailedMessage(Exception exception)
        {
            if (exception != null)
            {
                // An inner message "bad alert" gives "Handshake failed due to: bad alert".
                return kgqsw.ivxxz("{0}{1}", HandshakeFailedDueToText, exception.Message);
            }

            return HandshakeFailedForUnknownReasonMessage;
        }

        #endregion Connection control methods
        #endregion Handshake message sender code
        #endregion Internal/other functionality
    }

}
