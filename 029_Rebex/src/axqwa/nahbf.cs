/*
 * Drives one TLS handshake over a dataflow channel, then watches the connection for key-update
 * triggers. gpfya installs a single shared completion and starts RunHandshakeAsync, which sends
 * the role-specific initial message through messageNode and then waits on that completion. fqyzq
 * feeds incoming messages and results to ProcessMessageAsync, whose handlers record the handshake
 * state, count messages and settle the completion with a version or a failure. FailHandshake is
 * the one place that faults or cancels the completion, and it acts only while the completion is
 * still pending. After completion, incoming messages arm a cancellable wait that sends a vkrof
 * message when the trigger fires; disposal sets a flag, cancels that wait and waits a bounded time
 * for the handshake.
 */
namespace axqwa;

internal class nahbf : yiaxc, System.IAsyncDisposable, System.IDisposable
{

    public const string lhgme = "Could not start handshake. Handshake dataflow node rejected initial message.";
    /// <summary>
    /// Thrown by hvufm, and so by npnlg, when they are used before gpfya has installed a
    /// completion.
    /// </summary>
    public const string chpsd = "Handshake task is not available. Use method StartHandshakeAsync first!";
    public const string raqzf = "Handshake failed for unknown reason.";
    public const string yynhj = "Handshake failed due to: ";
    /// <summary>
    /// Used by FailHandshake when lyoqu.mfxjg classifies the error, paired with the Timeout status.
    /// </summary>
    public const string klkfb = "The handshake has timed out.";

    private const string DefaultName = "DataflowHandshakeController";

    /// <summary>
    /// Holds the one completion shared by every caller; its value stays null until the first gpfya
    /// call and is only replaced through the null-checking swap there.
    /// </summary>
    private readonly envsj<idjnp<xyeyp<Rebex.Net.TlsVersion>>> handshakeCompletion;
    private readonly eugon channel;
    private readonly System.Func<xyeyp<xfdmg>, zzinr, System.Threading.Tasks.Task<int>> messageNode;
    private readonly wotqy role;
    private readonly olylt connectionInfo;
    /// <summary>
    /// When true, the handlers never call zzpsv on the session and never call qvxog on the channel.
    /// </summary>
    private readonly bool channelLocked;
    private readonly coxsv disposalFlag;
    private readonly qtiyd timeouts;

    private string name;
    private volatile bool isDisposed;
    private volatile dkrhg handshakeState;
    /// <summary>
    /// Countdown of messages still expected before the channel is released; null between
    /// countdowns, so it is reloaded from the session on the next message.
    /// </summary>
    private int? remainingMessages;
    /// <summary>
    /// First deferred result kept while the state is ihbor or vcuqn, so its error can be combined
    /// with a later failure.
    /// </summary>
    private mkwdn pendingResult;
    /// <summary>
    /// Compared by reference so the same trigger arriving with several messages arms only one wait.
    /// </summary>
    private hwisp keyUpdateTrigger;
    private System.Threading.CancellationTokenSource keyUpdateCancellation;
    private System.Threading.Tasks.Task<xyeyp<Rebex.Net.TlsVersion>> handshakeTask;

    public nahbf(eugon tlsDataFlowChannel, qtiyd timeoutInfo, System.Func<xyeyp<xfdmg>, zzinr, System.Threading.Tasks.Task<int>> handshakeMessageNode, wotqy endPointRole, olylt tlsConnectionInfo, bool keepChannelLocked = false)
    {
        if (tlsDataFlowChannel == null)
        { 
            throw new System.ArgumentNullException("tlsDataFlowChannel"); 
        }

        if (timeoutInfo == null)
        { 
            throw new System.ArgumentNullException("timeoutInfo"); 
        }

        if (handshakeMessageNode == null) 
        { 
            throw new System.ArgumentNullException("handshakeMessageNode"); 
        }

        if (tlsConnectionInfo == null) 
        { 
            throw new System.ArgumentNullException("tlsConnectionInfo"); 
        }

        // The default value of the role enum is rejected because RunHandshakeAsync picks the
        // initial message type from the role.
        if (endPointRole == default(wotqy)) 
        { 
            throw new System.ArgumentException("endPointRole"); 
        }

        channel = tlsDataFlowChannel;
        timeouts = timeoutInfo;
        messageNode = handshakeMessageNode;
        role = endPointRole;
        connectionInfo = tlsConnectionInfo;
        channelLocked = keepChannelLocked;
        handshakeState = dkrhg.ftrje;
        handshakeCompletion = new envsj<idjnp<xyeyp<Rebex.Net.TlsVersion>>>();
        isDisposed = false;
        remainingMessages = default;
        pendingResult = null;
        keyUpdateTrigger = null;
        keyUpdateCancellation = null;
        disposalFlag = new coxsv();
    }

    public virtual System.Threading.Tasks.Task<dkrhg> ozqcl()
    {
        diyzm();
        return srqwm.dvyxt<dkrhg>(handshakeState);
    }

    public virtual System.Threading.Tasks.Task<xyeyp<Rebex.Net.TlsVersion>> gpfya(xgfgk handshakeSettings)
    {
        diyzm();
        if (handshakeSettings == null)
        { 
            throw new System.ArgumentNullException("handshakeSettings"); 
        }

        // Fast path: once a handshake exists, later calls return its task and their settings are
        // ignored.
        idjnp<xyeyp<Rebex.Net.TlsVersion>> completion = handshakeCompletion.bnzlu;

        if (completion != null)
        {
            return completion.ewqrq;
        }

        // The swap only succeeds while no completion is stored, so when two callers race only the
        // winner starts RunHandshakeAsync and both return the stored completion's task.
        if (handshakeCompletion.azqvq(new idjnp<xyeyp<Rebex.Net.TlsVersion>>(), static (current, _) => current == null))
        {
            handshakeTask = RunHandshakeAsync(handshakeSettings); 
        }

        return handshakeCompletion.bnzlu.ewqrq;
    }

    public async System.Threading.Tasks.Task fqyzq(xyeyp<mnxal> messages, zzinr session)
    {
        try
        {
            // A single item is wrapped and handled alone; the other branch walks a batch in order,
            // awaiting each message before the next.
            if (messages.duuwn)
            {
                await ProcessMessageAsync(fgxhb.uzdza<jugcv>(messages.lvezz), session).ConfigureAwait(false);
            }
            else
            {
                mnxal batch = messages.gvqyq;
                int count = batch.bswui.Count;

                for (int i = 0; i < count; i++)
                {
                    await ProcessMessageAsync(batch.bswui[i], session).ConfigureAwait(false);
                }

                // Reached only for batches, after every item has been processed and the handshake
                // is still pending.
                if (!handshakeCompletion.bnzlu.ewqrq.IsCompleted)
                {
                    session.molit.ounyb(-2);
                }
            }
        }
        catch (System.Exception ex)
        {
            rprsj.htdbt(session.malez, Rebex.LogLevel.Error, "TLS", "An error occurred during handshake:", ex);
            FailHandshake(ex);
            session.molit.hpwmb(ex);
        }
    }

    public async System.Threading.Tasks.Task npnlg()
    {
        diyzm();
        // Waits for the handshake to finish first; this throws InvalidOperationException if no
        // handshake was started.
        await hvufm.ConfigureAwait(false);

        try
        {
            zzinr session = await channel.lhmgm().ConfigureAwait(false);
            _ = await messageNode(fgxhb.nrbbv<xfdmg>(wwrda.ctqca), session).ConfigureAwait(false);
            _ = await session.molit.cbyyl.ConfigureAwait(false);
        }
        catch (System.Exception ex)
        {
            izgcz.uvjab("HandshakeController-SendNewSessionTicketAsync method failed", ex);
            throw;
        }
    }

    public async System.Threading.Tasks.ValueTask DisposeAsync()
    {
        await ffvma().ConfigureAwait(false);
    }

    public void Dispose()
    {
        // Blocks the calling thread until asynchronous disposal ends; Task.Wait wraps any escaping
        // exception in an AggregateException.
        DisposeAsync().AsTask().Wait();
    }

    public string gllne
    {
        get
        {
            diyzm();
            return name ?? DefaultName;
        }
        set
        {
            diyzm();
            // Null and empty names are rejected, so the getter's fallback to DefaultName applies
            // only while no name has been set.
            if (string.IsNullOrEmpty(value))
            { 
                throw new System.ArgumentException("value"); 
            }

            name = value;
        }
    }

    public System.Threading.Tasks.Task hvufm
    {
        get
        {
            diyzm();
            idjnp<xyeyp<Rebex.Net.TlsVersion>> completion = handshakeCompletion.bnzlu;

            if (completion == null)
            { 
                throw new System.InvalidOperationException(chpsd); 
            }

            return completion.ewqrq;
        }
    }

    public override string ToString()
    {
        diyzm();
        return gllne ?? DefaultName;
    }

    protected virtual void diyzm()
    {
        if (isDisposed)
        {
            izgcz.cdzli(GetType());
        }
    }

    protected virtual async System.Threading.Tasks.ValueTask ffvma()
    {
        // Raised first so that messages arriving during disposal cancel the completion in
        // ProcessMessageAsync instead of advancing the handshake.
        disposalFlag.brevr();

        System.Threading.CancellationTokenSource cancellation = keyUpdateCancellation;

        // Stops a pending key-update wait so InitiateKeyUpdateAsync sees a cancelled task and
        // sends nothing.
        if (cancellation != null)
        { 
            cancellation.Cancel(); 
        }

        envsj<idjnp<xyeyp<Rebex.Net.TlsVersion>>> holder = handshakeCompletion;

        if (holder != null)
        {
            idjnp<xyeyp<Rebex.Net.TlsVersion>> completion = holder.bnzlu;

            if (completion != null)
            {
                try
                { 
                    // Waits at most timeouts.ieckr for the handshake; a timeout or handshake error
                    // is swallowed, and fnyav runs in finally whatever the outcome.
                    _ = await xtzcy.aeluw(handshakeTask, timeouts.ieckr).ConfigureAwait(false); 
                }
                catch (System.Exception) 
                { 
                }
                finally
                {
                    completion.fnyav();
                }

                try
                { 
                    // The second wait also swallows errors; handshakeTask ends by awaiting the
                    // completion's task, so it can finish only after the completion is settled.
                    _ = await handshakeTask.ConfigureAwait(false); 
                }
                catch (System.Exception) 
                { 
                }

                completion = null;
            }
        }

        // Set last, so diyzm-guarded members keep working while disposal is still waiting.
        isDisposed = true;
    }

    private async System.Threading.Tasks.Task<xyeyp<Rebex.Net.TlsVersion>> RunHandshakeAsync(xgfgk handshakeSettings)
    {
        try
        {
            zzinr session = await channel.lhmgm().ConfigureAwait(false);
            // The role eumdn sends a qwiot as the opening message; every other non-default role
            // sends an iavwq.
            xfdmg initialMessage = role switch
            {
                wotqy.eumdn => new qwiot(handshakeSettings),
                _ => new iavwq(handshakeSettings)
            };
            xyeyp<xfdmg> wrappedMessage = fgxhb.nrbbv<xfdmg>(initialMessage);
            System.Threading.Tasks.Task<int> sendTask = messageNode(wrappedMessage, session);
            // Races the send against the completion, so a handshake settled by incoming messages
            // does not wait for the send to finish.
            System.Threading.Tasks.Task result = await gqagr.iklcq(sendTask, handshakeCompletion.bnzlu.ewqrq).ConfigureAwait(false);

            if (result == sendTask)
            {
                // Awaited again only to surface a send failure into the catch below.
                _ = await sendTask.ConfigureAwait(false);
            }
        }
        catch (System.Exception ex)
        {
            FailHandshake(ex);
        }

        // The returned version always comes from the completion, which HandleResultAsync or
        // UpdateConnectionState set, never from the send.
        return await handshakeCompletion.bnzlu.ewqrq.ConfigureAwait(false);
    }

    private async System.Threading.Tasks.Task ProcessMessageAsync(xyeyp<jugcv> message, zzinr session)
    {
        try
        {
            idjnp<xyeyp<Rebex.Net.TlsVersion>> completion = handshakeCompletion.bnzlu;

            // Messages that arrive before gpfya has run are dropped.
            if (completion == null)
            {
                return;
            }

            if (disposalFlag.gigke)
            {
                handshakeCompletion.bnzlu.fnyav();
                return;
            }

            System.Threading.Tasks.Task<xyeyp<Rebex.Net.TlsVersion>> handshakeResult = handshakeCompletion.bnzlu.ewqrq;

            // Once the handshake is settled, messages no longer go to the handlers; only the state
            // is updated and the key-update wait is re-armed.
            if (handshakeResult.IsCompleted)
            {
                if (message.uiqfy)
                {
                    handshakeState = message.gvqyq.qfajn;
                }

                ScheduleKeyUpdate(message);
                return;
            }

            await message.ukriq<System.Threading.Tasks.Task>(
                result => HandleResultAsync(result, session.molit),
                received => HandleMessageAsync(received, session)).ConfigureAwait(false);

            // Rechecked because the handler just run may have settled the handshake.
            if (handshakeResult.IsCompleted)
            { 
                ScheduleKeyUpdate(message); 
            }
        }
        catch (System.Exception ex)
        {
            // Cancellation is logged at Debug level, other errors at Error level; both fail the
            // handshake.
            Rebex.LogLevel level = ex is System.OperationCanceledException ? Rebex.LogLevel.Debug : Rebex.LogLevel.Error;
            rprsj.htdbt(session.malez, level, "TLS", "An error occurred during handshake:", ex);
            FailHandshake(ex);
        }
    }

    private void ScheduleKeyUpdate(xyeyp<jugcv> message)
    {
        // No key update is armed for the single-item variant, for the two states
        // UpdateConnectionState treats as failure, or when lmujm.cngzg is set.
        if (message.duuwn || message.gvqyq.qfajn == dkrhg.fcfzu || message.gvqyq.qfajn == dkrhg.nqctq || message.gvqyq.lmujm.cngzg)
        { 
            return;
        }

        hwisp trigger = message.gvqyq.lmujm.sezgt().ujewd;

        if (hwisp.ReferenceEquals(keyUpdateTrigger, trigger))
        { 
            return; 
        }

        // A new trigger replaces the old one: the previous wait is cancelled before a fresh token
        // source is created.
        if (keyUpdateCancellation != null)
        { 
            keyUpdateCancellation.Cancel(); 
        }

        keyUpdateCancellation = new System.Threading.CancellationTokenSource();
        // The wait on trigger.myoar observes the new token, and its task is handed to
        // InitiateKeyUpdateAsync; this method does not await the chain.
        srqwm.gukdu(srqwm.iyqkt<wnshu, System.Threading.Tasks.Task>(xtzcy.lfwhm<wnshu>(trigger.myoar, keyUpdateCancellation.Token), InitiateKeyUpdateAsync));
        keyUpdateTrigger = trigger;
    }

    private async System.Threading.Tasks.Task InitiateKeyUpdateAsync(System.Threading.Tasks.Task<wnshu> limitReached)
    {
        try
        {
            // A cancelled wait (new trigger or disposal) or a faulted one is only logged, and no
            // message is sent.
            if (limitReached.IsCanceled || limitReached.IsFaulted)
            {
                izgcz.uvjab("HandshakeController-initiateKeyUpdate maxRecordsReachedTask failed", limitReached.Exception);
                return;
            }

            zzinr session = await channel.lhmgm().ConfigureAwait(false);
            _ = await messageNode(fgxhb.nrbbv<xfdmg>(new vkrof()), session).ConfigureAwait(false);
        }
        catch (System.Exception ex)
        {
            izgcz.uvjab("HandshakeController-initiateKeyUpdate method failed", ex);
        }
    }

    private async System.Threading.Tasks.Task HandleMessageAsync(jugcv message, zzinr session)
    {
        try
        {
            dkrhg state = message.qfajn;
            handshakeState = state;
            UpdateConnectionState();

            // The state is recorded and checked first; once UpdateConnectionState has settled the
            // handshake, the session is released right away.
            if (handshakeCompletion.bnzlu.ewqrq.IsCompleted)
            {
                if (!channelLocked)
                { 
                    session.zzpsv(); 
                }

                return;
            }

            // DecrementMessageCounter runs before the lock test, so the countdown advances even
            // when channelLocked is true.
            if (DecrementMessageCounter(session) && !channelLocked)
            {
                session.zzpsv();

                _ = await ((gxjjz)channel).qvxog(ogtlj.hzyxj).ConfigureAwait(false);
            }
        }
        catch (System.Exception ex)
        {
            FailHandshake(ex);
        }
    }

    private bool DecrementMessageCounter(zzinr session)
    {
        // Loaded from the session at the start of each countdown. Example with 3: the first two
        // calls leave 2 and 1 and return false; the third reaches 0, resets to null and returns
        // true. A start of zero or less goes negative and never returns true.
        remainingMessages ??= session.molit.xdgvo;
        remainingMessages--;

        if (remainingMessages != 0)
        { 
            return false; 
        }

        remainingMessages = default;
        return true;
    }

    private void UpdateConnectionState()
    {
        switch (handshakeState)
        {
            case dkrhg.nqctq:
            case dkrhg.fcfzu:
                {
                    // Both states fail the handshake with no exception, which gives the generic
                    // failure message.
                    FailHandshake(null);
                    return;
                }
            case dkrhg.ydtwe:
            case dkrhg.qgmmv:
                {
                    connectionInfo.asxya();

                    // Tries to settle the handshake as TLS 1.3; if that is refused because the
                    // task already faulted or was cancelled, hqcxr is called on the connection
                    // info.
                    if (!handshakeCompletion.bnzlu.vjpxf(Rebex.Net.TlsVersion.TLS13) && (handshakeCompletion.bnzlu.ewqrq.IsFaulted || handshakeCompletion.bnzlu.ewqrq.IsCanceled))
                    {
                        connectionInfo.hqcxr();
                    }

                    return;
                }
        }
    }

    private async System.Threading.Tasks.Task HandleResultAsync(mkwdn result, ojduh state)
    {
        try
        {
            // While the state is ihbor or vcuqn and ggtei is soogm, results are deferred: only the
            // first one that ihgch.aonjk rejects is kept, and nothing is settled.
            if (state.ggtei == wnshu.soogm && (handshakeState == dkrhg.ihbor || handshakeState == dkrhg.vcuqn))
            {
                if (pendingResult == null && !ihgch.aonjk(result))
                { 
                    pendingResult = result; 
                }

                return;
            }

            if (ihgch.nqkqg(result))
            {
                if (state.cbyyl != null)
                { 
                    // If the state provides cbyyl, it is awaited before success is reported.
                    _ = await binil.vgigl(() => state.cbyyl).ConfigureAwait(false); 
                }

                handshakeCompletion.bnzlu.vjpxf(result);
            }
            else
            {
                ugmod<System.Exception> error = result.susll;
                ugmod<ojpgp> alert = result.mixjy;
                // The result's own exception is used when present; otherwise a Tls13Exception is
                // built from the alert text, or from the generic message when there is no alert.
                System.Exception failure = error.aargv(new Rebex.Net.Tls13.Tls13Exception(alert.npdvu<string>(a => a.ToString(), () => raqzf)));

                if (pendingResult != null)
                {
                    ugmod<System.Exception> pendingError = pendingResult.susll;

                    if (pendingError.kagvq && !ihgch.aonjk(result))
                    {
                        // A deferred error is reported together with the current one as an
                        // AggregateException, with the current failure listed first.
                        failure = new System.AggregateException((System.Exception[])[failure, pendingError.sezgt()]);
                    }
                }

                FailHandshake(failure);
            }
        }
        catch (System.Exception ex)
        {
            FailHandshake(ex);
        }
    }

    private void FailHandshake(System.Exception error)
    {
        idjnp<xyeyp<Rebex.Net.TlsVersion>> completion = handshakeCompletion.bnzlu;

        // Only the first failure counts; once the completion is settled, later calls do nothing.
        if (completion != null && !completion.ewqrq.IsCompleted)
        {
            if (error != null)
            { 
                izgcz.uvjab("Handshake task completed - exception: ", error); 
            }

            // A disposal error cancels the completion through fnyav instead of faulting it with a
            // handshake exception.
            if (error is System.ObjectDisposedException)
            {
                handshakeCompletion.bnzlu.fnyav();
            }
            else
            {
                // Timeout and closed-connection errors get their own statuses; every other error
                // gets a message built by BuildFailureMessage.
                handshakeCompletion.bnzlu.hzqmt(lyoqu.mfxjg(error) 
                    ? new Rebex.Net.Tls13.Tls13HandshakeException(klkfb, error, Rebex.Net.NetworkSessionExceptionStatus.Timeout) 
                    : (lyoqu.hbleq(error) 
                        ? new Rebex.Net.Tls13.Tls13HandshakeException("Connection was closed by the remote connection end.", error, Rebex.Net.NetworkSessionExceptionStatus.ConnectionClosed) 
                        : new Rebex.Net.Tls13.Tls13HandshakeException(BuildFailureMessage(error), error)));
            }
        }
    }

    private static string BuildFailureMessage(System.Exception error)
    { 
        // For example, an error with the message "boom" gives "Handshake failed due to: boom"; a
        // null error gives the generic text.
        return error == null ? raqzf : kmhqr.fgotn("{0}{1}", yynhj, error.Message);
    }
}
