/*
 * Runs a TLS handshake through a dataflow pipeline and exposes its outcome as one shared task.
 * sevlj creates the completion source once and starts RunHandshakeAsync, which sends the first
 * hello message through messageTransformer. bibsl then receives epoch containers and passes each
 * one to ProcessResultAsync or ProcessEpochAsync. These update state, count down
 * change-cipher-spec messages, and complete or fail the shared task through lvrod or Fail. After
 * completion, WatchEpochChange waits on the epoch source and sends an evsjx message when it fires.
 * zfege cancels that watch, waits a bounded time for the handshake task, and only then marks the
 * object disposed.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net.Tls13;

namespace przdo;

internal class jshdv : iheig, IAsyncDisposable, IDisposable
{
    public const		string																		hmwkp					= "Could not start handshake. Handshake dataflow node rejected initial message.";
    public const		string																		jzcke					= "Handshake task is not available. Use method StartHandshakeAsync first!";
    public const		string																		mqxbt					= "Handshake failed for unknown reason.";
    public const		string																		cecce					= "Handshake failed due to: ";
    /// <summary>
    /// This text matches the literal that GetHandshakeExceptionMessage and ProcessResultAsync use
    /// when no exception or alert is available.
    /// </summary>
    public const		string																		ibpzi					= "The handshake has timed out.";
    private const		string																		LogCategory				= "DataflowHandshakeController";

    /// <summary>
    /// Holds the completion source that all callers share. Its iihbw stays null until sevlj
    /// installs one, and ProcessEpochsAsync, Fail and nxmqc all check for that null.
    /// </summary>
    private readonly	fvzva<afmuv<nhffi<srecq>>>													handshakeCompletion;
    
    private readonly	Func<nhffi<hrwgf>, tbijx, Task<int>>										messageTransformer;
    private				string																		name;
    
    private readonly	fapns																		tlsClient;
    
    private volatile	bool																		disposed;
    /// <summary>
    /// Volatile because epoch processing writes it while bvsbf and ProcessResultAsync may read it
    /// from other tasks.
    /// </summary>
    private volatile	zmjuz																		state;
    
    /// <summary>
    /// Null means the count is not yet loaded. DecrementChangeCipherSpecCounter reloads it from the
    /// context after each time it reaches zero.
    /// </summary>
    private				int?																		changeCipherSpecCounter;
    private readonly	nbvjl																		protocolVersion;
    private readonly	pfjpa																		recordLayer;
    private readonly	bool																		skipUnprotecting;
    
    /// <summary>
    /// Keeps the first result ignored during the early states, so a later failure can report that
    /// result's error as well.
    /// </summary>
    private				wsiwv																		firstIgnoredResult;
    /// <summary>
    /// The epoch source that currently has a pending wait. Comparing against it stops the same
    /// source from being watched twice.
    /// </summary>
    private				qizqo																		watchedEpochSource;
    
    private				CancellationTokenSource														watchCancellation;
    private				Task<nhffi<srecq>>															handshakeTask;
    private readonly	szxxp																		disposeGuard;
    private readonly	gjvqc																		handshakeSettings;

    
    public jshdv(fapns dataflowTlsClient, gjvqc settings, Func<nhffi<hrwgf>, tbijx, Task<int>> transformer,
        nbvjl version, pfjpa currentLayer, bool skipUnprotect = false)
    {
        if (dataflowTlsClient == null)
        {
            throw new ArgumentNullException(nameof(dataflowTlsClient));
        }

        if (settings == null)
        {
            throw new ArgumentNullException(nameof(settings));
        }

        if (transformer == null)
        {
            throw new ArgumentNullException(nameof(transformer));
        }

        if (currentLayer == null)
        {
            throw new ArgumentNullException(nameof(currentLayer));
        }

        // nbvjl.ouzur is the only version value rejected here.
        if (version == nbvjl.ouzur)
        {
            throw new ArgumentException("Version can't be SSL 2.0, 3.0 or TLS 1.0. Use SSL\\TLSClient object instead.");
        }
        
        tlsClient = dataflowTlsClient;
        handshakeSettings = settings;
        
        messageTransformer = transformer;
        protocolVersion = version;
        recordLayer = currentLayer;
        skipUnprotecting = skipUnprotect;
        
        // The starting state. ProcessEpochAsync replaces it with each epoch's nonfu value.
        state = zmjuz.odhwh;

        handshakeCompletion = new fvzva<afmuv<nhffi<srecq>>>();
        disposed = false;

        changeCipherSpecCounter = null;
        firstIgnoredResult = null;
        watchedEpochSource = null;

        watchCancellation = null;
        disposeGuard = new szxxp();
    }

    public virtual Task<zmjuz> bvsbf()
    {
        zhliz();
        // Returns the current state as an already-finished task; nothing is awaited.
        return bakru.gsndt(state);
    }
    
    public virtual Task<nhffi<srecq>> sevlj(saiiq initialClientHello)
    {
        zhliz();
        if (initialClientHello == null)
        {
            throw new ArgumentNullException("initialClientHello");
        }

        // A second call returns the same task and ignores the new hello message.
        var existingSource = handshakeCompletion.iihbw;
        if (existingSource != null)
        {
            return existingSource.vhnpo;
        }

        // bexxg stores the candidate only while the slot still holds null. This means at most one
        // caller starts RunHandshakeAsync, even when two calls race past the null check above.
        if (handshakeCompletion.bexxg(new afmuv<nhffi<srecq>>(), (current, candidate) => current == null))
        {
            handshakeTask = RunHandshakeAsync(initialClientHello);
        }

        // Read the slot again instead of using the candidate, because another caller may have
        // installed its own source first.
        return handshakeCompletion.iihbw.vhnpo;
    }
    
    public async Task bibsl(nhffi<mmgcp> epochsHolder, tbijx transformationProcessContext)
    {
        try
        {
            // When wupgt is set, the holder carries a single item, which is wrapped and processed
            // alone. Otherwise each element of axtgt is processed in order.
            if (epochsHolder.wupgt)
            {
                await ProcessEpochsAsync(gacax.grrat<qpxjr>(epochsHolder.ikyap), transformationProcessContext).ConfigureAwait(false);
                return;
            }

            var epochContainer = epochsHolder.wtpci;
            int epochCount = epochContainer.axtgt.Count;
            for (int i = 0; i < epochCount; i++)
            {
                await ProcessEpochsAsync(epochContainer.axtgt[i], transformationProcessContext).ConfigureAwait(false);
            }

            // While the handshake is still pending, xcluz(-2) is signalled on the context's lynui.
            // This is skipped once the task has finished.
            if (handshakeCompletion.iihbw?.vhnpo.IsCompleted == false)
            {
                transformationProcessContext.lynui.xcluz(-2);
            }
        }
        catch (Exception e)
        {
            dulks.dxllx(transformationProcessContext.mjole, jvmqm.Error, LogCategory, "Transform task unexpected exception", e);
            
            // The error fails the shared handshake task and is also reported to the pipeline
            // context through stexa.
            Fail(e);
            transformationProcessContext.lynui.stexa(e);
        }
    }
    
    public async Task gxqwk()
    {
        zhliz();
        // nxmqc throws if sevlj was never called, so this method requires a started handshake. A
        // failed handshake also ends the method here.
        await nxmqc.ConfigureAwait(false);

        try
        {
            var context = await tlsClient.smdwz().ConfigureAwait(false);
            // Sends the vdkes.rjwbi message, then waits for the context's kiaai task before
            // returning.
            await messageTransformer(gacax.hbxri<hrwgf>(vdkes.rjwbi), context).ConfigureAwait(false);
            await context.lynui.kiaai.ConfigureAwait(false);
        }
        catch (Exception e)
        {
            ytzsi.ecska("Handshake completion failed.", e);
            throw;
        }
    }

    public async ValueTask DisposeAsync()
    {
        await zfege().ConfigureAwait(false);
    }

    public void Dispose()
    {
        // Blocks the caller until the asynchronous disposal finishes.
        DisposeAsync().AsTask().Wait();
    }
    
    
    
    
    public string svjzx
    {
        get
        {
            zhliz();
            // An unset name reads as an empty string, while the setter refuses null or empty
            // values.
            return name ?? String.Empty;
        }
        
        set
        {
            zhliz();
            if (String.IsNullOrEmpty(value))
            {
                throw new ArgumentException("String can't be null or empty");
            }
            
            name = value;
        }
    }

    public Task nxmqc
    {
        get
        {
            zhliz();
            var completionSource = handshakeCompletion.iihbw;
            if (completionSource == null)
            {
                throw new InvalidOperationException("DataflowHandshakeController not started yet. Use method StartHandshakeAsync first!");
            }
            
            return completionSource.vhnpo;
        }
    }
    
    
    public override string ToString()
    {
        zhliz();
        return svjzx ?? String.Empty;
    }
    
    
    
    
    /// <summary>
    /// Called by most public members. When disposed is set, it hands the runtime type to
    /// ytzsi.fybps.
    /// </summary>
    protected virtual void zhliz()
    {
        if (disposed)
        {
            ytzsi.fybps(this.GetType());
        }
    }
    
    protected virtual async ValueTask zfege()
    {
        // Signals disposal on the guard first. ProcessEpochsAsync checks fixqq and cancels the
        // handshake instead of processing further epochs.
        disposeGuard.sifee();
        
        var tokenSource = watchCancellation;
        if (tokenSource != null)
        {
            tokenSource.Cancel();
        }

        var taskSource = handshakeCompletion;
        if (taskSource != null)
        {
            var completionSource = taskSource.iihbw;
            if (completionSource != null)
            {
                try
                {
                    try
                    {
                        // Waits at most the handshakeSettings.pwmcq limit. A timeout or handshake
                        // error is swallowed so that cleanup continues.
                        await handshakeTask.WaitAsync(handshakeSettings.pwmcq).ConfigureAwait(false);
                    }
                    catch (Exception)
                    {
                    }
                }
                finally
                {
                    // kwvjw runs even if the bounded wait threw. After this, kwvjw has been called
                    // on the completion source, and the second await below cannot hang on it.
                    completionSource.kwvjw();
                }

                try
                {
                    await handshakeTask.ConfigureAwait(false);
                }
                catch (Exception)
                {
                }
            }
        }

        // Set last, so zhliz still lets members work while disposal is in progress.
        disposed = true;
    }
    
    
    
    
    private async Task<nhffi<srecq>> RunHandshakeAsync(saiiq initialClientHello)
    {
        try
        {
            var currentLayer = await tlsClient.smdwz().ConfigureAwait(false);
            hrwgf initialSwamp;
            
            // Every version except nbvjl.mwctj starts with an ajoaa message wrapping the hello;
            // mwctj uses eqmty instead.
            if (protocolVersion != nbvjl.mwctj)
            {
                initialSwamp = new ajoaa(initialClientHello);
            }
            else
            {
                initialSwamp = new eqmty(initialClientHello);
            }

            // rlpyr.qtiad is given both the transformer task and the shared completion task. A
            // transformer exception reaches Fail through the catch below.
            await rlpyr.qtiad(messageTransformer(gacax.hbxri<hrwgf>(initialSwamp), currentLayer),
                handshakeCompletion.iihbw.vhnpo).ConfigureAwait(false);
        }
        catch (Exception exc)
        {
            Fail(exc);
        }

        // The result always comes from the shared completion task, not from the transformer, so
        // every caller sees the same outcome.
        return await handshakeCompletion.iihbw.vhnpo.ConfigureAwait(false);
    }
    
    private async Task ProcessEpochsAsync(nhffi<qpxjr> epochContainer, tbijx transformationProcessContext)
    {
        try
        {
            if (handshakeCompletion.iihbw == null)
            {
                return;
            }

            // Once disposal has begun, kwvjw is called on the pending handshake and the incoming
            // epochs are dropped.
            if (disposeGuard.fixqq)
            {
                handshakeCompletion.iihbw.kwvjw();
                return;
            }

            var handshakeResult = handshakeCompletion.iihbw.vhnpo;
            // After completion, only the state is refreshed (when qnlhh is set) and the epoch
            // source is watched. Results are no longer interpreted.
            if (handshakeResult.IsCompleted)
            {
                if (epochContainer.qnlhh)
                {
                    state = epochContainer.wtpci.nonfu;
                }
                
                WatchEpochChange(epochContainer);
                return;
            }

            // cxkhw dispatches the container: a result goes to ProcessResultAsync and an epoch
            // goes to ProcessEpochAsync.
            await epochContainer.cxkhw<Task>(
                result => ProcessResultAsync(result, transformationProcessContext.lynui),
                epoch => ProcessEpochAsync(epoch, transformationProcessContext)).ConfigureAwait(false);
            // Processing may have just completed the handshake, so start watching for the next
            // epoch straight away.
            if (handshakeResult.IsCompleted)
            {
                WatchEpochChange(epochContainer);
            }
        }
        catch (Exception exc)
        {
            // Cancellation is logged at Debug level and other errors at Error level, but both fail
            // the handshake.
            jvmqm level = exc is OperationCanceledException ? jvmqm.Debug : jvmqm.Error;
            dulks.dxllx(transformationProcessContext.mjole, level, LogCategory, "Handshake transform task exception", exc);
            Fail(exc);
        }
    }

    private void WatchEpochChange(nhffi<qpxjr> epochContainer)
    {
        if (epochContainer.wupgt)
        {
            return;
        }

        var epoch = epochContainer.wtpci;
        // No wait is started when the epoch is Closed or jbrjo, or when its uiwvn reports ufeas.
        if (epoch.nonfu == zmjuz.Closed)
        {
            return;
        }

        if (epoch.nonfu == zmjuz.jbrjo || epoch.uiwvn.ufeas)
        {
            return;
        }

        var epochSource = epoch.uiwvn.zqxrh().vsrxl;
        if (ReferenceEquals(watchedEpochSource, epochSource))
        {
            return;
        }

        // Only one wait runs at a time. The earlier wait is cancelled, and its continuation sees a
        // cancelled task and only logs.
        if (watchCancellation != null)
        {
            watchCancellation.Cancel();
        }

        watchCancellation = new CancellationTokenSource();
        // When the zjofy wait ends, OnEpochChangedAsync runs with the finished task. The pipeline
        // does not await this.
        bakru.zuqzp(bakru.hkmzd<ekdns, Task>(epochSource.zjofy.WaitAsync(watchCancellation.Token), OnEpochChangedAsync));
        watchedEpochSource = epochSource;
    }

    private async Task OnEpochChangedAsync(Task<ekdns> waitTask)
    {
        try
        {
            if (waitTask.IsCanceled || waitTask.IsFaulted)
            {
                ytzsi.ecska("Waiting for the next epoch did not complete.", waitTask.Exception);
                return;
            }

            var context = await tlsClient.smdwz().ConfigureAwait(false);
            // Sends an evsjx message through the transformer so the pipeline can react to the new
            // epoch.
            await messageTransformer(gacax.hbxri<hrwgf>(new evsjx()), context).ConfigureAwait(false);
        }
        catch (Exception e)
        {
            ytzsi.ecska("Processing of the next epoch failed.", e);
        }
    }

    private async Task ProcessEpochAsync(qpxjr epoch, tbijx transformationProcessContext)
    {
        try
        {
            state = epoch.nonfu;
            // HandleState may complete or fail the shared task, so the IsCompleted check below
            // sees its effect.
            HandleState();

            if (handshakeCompletion.iihbw.vhnpo.IsCompleted)
            {
                if (!skipUnprotecting)
                {
                    transformationProcessContext.ymvtq();
                }

                return;
            }

            // Before completion, ymvtq and the rttxc call happen only on the message that brings
            // the counter to zero, and never when skipUnprotecting is set.
            if (DecrementChangeCipherSpecCounter(transformationProcessContext) && !skipUnprotecting)
            {
                transformationProcessContext.ymvtq();
                await ((jpieq)tlsClient).rttxc(zcsit.gsasc).ConfigureAwait(false);
            }
        }
        catch (Exception exc)
        {
            Fail(exc);
        }
    }
    
    
    private bool DecrementChangeCipherSpecCounter(tbijx handshakeTransformationProcessContext)
    {
        if (!this.changeCipherSpecCounter.HasValue)
        {
            // Loaded lazily from the context's yuzml. For example, with yuzml 2 the first call
            // gives 1 and returns false. The second call gives 0, resets to null and returns true.
            // The next call reloads 2.
            this.changeCipherSpecCounter = handshakeTransformationProcessContext.lynui.yuzml;
        }			
        int? currentCounter = this.changeCipherSpecCounter;
        // Decrements the value if present; a null value stays null and never produces true.
        this.changeCipherSpecCounter = currentCounter.HasValue ? new int?(currentCounter.GetValueOrDefault() - 1) : default(int?);
        if (this.changeCipherSpecCounter == 0)
        {
            this.changeCipherSpecCounter = null;
            return true;
        }
        return false;
    }
    
    private void HandleState()
    {
        switch (this.state)
        {
            case zmjuz.ozkdw:
            case zmjuz.Established:
                // In ozkdw or Established, recordLayer.ncwsh runs first. Then the task is
                // completed with srecq.almrx. If lvrod does not succeed and the task has already
                // faulted or been cancelled, recordLayer.eukrf is called.
                this.recordLayer.ncwsh();
                if (this.handshakeCompletion.iihbw.lvrod(srecq.almrx))
                {
                    return;
                }
                if (this.handshakeCompletion.iihbw.vhnpo.IsFaulted || this.handshakeCompletion.iihbw.vhnpo.IsCanceled)
                {
                    this.recordLayer.eukrf();
                }
                return;
            case zmjuz.vjhgv:
            case zmjuz.jbrjo:
                // Fail(null) uses the timed-out message unless miozk.fgkdd classifies null as
                // unknown.
                this.Fail(null);
                break;
        }
    }
    
    private async Task ProcessResultAsync(wsiwv handshakeResult, tlkwo mode)
    {
        try
        {
            // In krorh or aelha, when pcvmi equals ekdns.avkgp, results are ignored rather than
            // failing the handshake. Only the first one that does not satisfy xirhx.qspws is
            // remembered.
            if (mode.pcvmi == ekdns.avkgp && (state == zmjuz.krorh || state == zmjuz.aelha))
            {
                if (firstIgnoredResult == null && !xirhx.qspws(handshakeResult))
                {
                    firstIgnoredResult = handshakeResult;
                }

                return;
            }

            if (xirhx.omphh(handshakeResult))
            {
                // Waits for the mode's pending kiaai task before publishing success, so completion
                // is not reported before that work ends.
                if (mode.kiaai != null)
                {
                    await lwknm.upxqm<int>(() => mode.kiaai).ConfigureAwait(false);
                }

                handshakeCompletion.iihbw.lvrod(handshakeResult);
                return;
            }

            // Uses the result's own error if owlcs has one. Otherwise it builds a Tls13Exception
            // from the alert text, or from the timed-out message when there is no alert.
            Exception failure = handshakeResult.owlcs.vowcn(new Tls13Exception(
                handshakeResult.fzekz.bvxtb<string>(alert => alert.ffrdx(), () => "The handshake has timed out.")));
            if (firstIgnoredResult != null && firstIgnoredResult.owlcs.wopni && !xirhx.qspws(handshakeResult))
            {
                // Attaches the remembered early error, so both failures reach the caller.
                failure = new AggregateException(failure, firstIgnoredResult.owlcs.zqxrh());
            }

            Fail(failure);
        }
        catch (Exception e)
        {
            Fail(e);
        }
    }
    
    private void Fail(Exception ex)
    {
        var completionSource = handshakeCompletion.iihbw;
        // Failing is one-time only; once the task has finished, later errors are dropped.
        if (completionSource == null || completionSource.vhnpo.IsCompleted)
        {
            return;
        }

        if (ex != null)
        {
            ytzsi.ecska("Handshake task failed.", ex);
        }

        if (ex is ObjectDisposedException)
        {
            // kwvjw is called on the task instead of faulting it, and the disposal error is not
            // wrapped.
            handshakeCompletion.iihbw.kwvjw();
            return;
        }

        Tls13HandshakeException exc;
        // Errors that miozk.fgkdd accepts get a generic message and the ofxoa.gjpvd code. All
        // others carry the original message.
        if (miozk.fgkdd(ex))
        {
            exc = new Tls13HandshakeException("Handshake task failed due to unknown reason.", ex, ofxoa.gjpvd);
        }
        else
        {
            exc = new Tls13HandshakeException(GetHandshakeExceptionMessage(ex), ex);
        }
        
        handshakeCompletion.iihbw.vepmk(exc);
    }
    
    
    private static string GetHandshakeExceptionMessage(Exception ex)
    {
        return ex != null ? "Handshake failed due to: " + ex.Message : "The handshake has timed out.";
    }
}
