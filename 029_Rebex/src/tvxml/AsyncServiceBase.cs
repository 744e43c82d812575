/*
 * Runs a subclass's ExecuteAsync in the background under a lifecycle held in state and guarded by
 * an async lock. StartAsync goes fcktb, gieer, emwcp and StopAsync goes emwcp, ttjzb, ohpes, each
 * step through TransitionAsync. A call out of order throws without changing state, while other
 * failures set ynefr. DisposeAsync cancels, stops a running service and releases the token sources
 * and the lock.
 */
namespace tvxml
{
    internal abstract class AsyncServiceBase : vqcrj, System.IAsyncDisposable
    {
        protected AsyncServiceBase() : this(new ljuog(typeof(AsyncServiceBase), default(int?), default(nqhzu))) { CancellationSource = new System.Threading.CancellationTokenSource(); state = zvsyh.fcktb; stateLock = new wajsf(); logger = new ljuog(typeof(AsyncServiceBase), default(int?), default(nqhzu)); disposed = false; }
        /// <summary>
        /// A null logger is replaced by one tagged with AsyncServiceBase; each instance starts in
        /// fcktb.
        /// </summary>
        internal AsyncServiceBase(ljuog logger) { logger ??= new ljuog(typeof(AsyncServiceBase), default(int?), default(nqhzu)); CancellationSource = new System.Threading.CancellationTokenSource(); state = zvsyh.fcktb; stateLock = new wajsf(); this.logger = logger; }
        /// <summary>
        /// The only allowed order is fcktb to gieer, then start the task, then emwcp. A task that
        /// has already faulted or been cancelled is awaited so its exception reaches the caller.
        /// Any failure but a call out of order moves the state to ynefr; every failure is rethrown.
        /// </summary>
        public virtual async System.Threading.Tasks.Task StartAsync(System.Threading.CancellationToken cancellationToken) { try { if (jpoyj.kjink(Logger, fqkvi.amngv)) { Logger.ummqs(fqkvi.amngv, shyef.sbrqz("Entering '{0}' StartAsync method.", ServiceName)); } await TransitionAsync(zvsyh.fcktb, zvsyh.gieer).ConfigureAwait(false); var source = CancellationSource; if (cancellationToken.CanBeCanceled) { linkedCancellationSource = source = System.Threading.CancellationTokenSource.CreateLinkedTokenSource(CancellationSource.Token, cancellationToken); } processingTask = hcrrp.meejh(() => ExecuteAsync(source.Token)); await TransitionAsync(zvsyh.gieer, zvsyh.emwcp).ConfigureAwait(false); if (processingTask.IsFaulted || processingTask.IsCanceled) { await processingTask.ConfigureAwait(false); } if (jpoyj.kjink(Logger, fqkvi.amngv)) { Logger.ummqs(fqkvi.amngv, shyef.sbrqz("Exiting '{0}' StartAsync method. Success.", ServiceName)); } } catch (System.Exception error) { Logger.ummqs(fqkvi.bcocn, shyef.ycwsu("Exiting '{0}' StartAsync method. Exception: {1}", ServiceName, error)); if (!(error is System.InvalidOperationException && error.Message == InvalidLifecycleMessage)) { await SetFailedAsync(error).ConfigureAwait(false); } throw; } }
        /// <summary>
        /// A call made in any state other than emwcp throws without marking failure. Cancelling
        /// CancellationSource also cancels any linked source made in StartAsync, and an exception
        /// from the processing task is only logged, so a faulted task still reaches ohpes.
        /// </summary>
        public virtual async System.Threading.Tasks.Task StopAsync() { try { if (jpoyj.kjink(Logger, fqkvi.amngv)) { Logger.ummqs(fqkvi.amngv, shyef.sbrqz("Entering '{0}' StopAsync method.", ServiceName)); } await TransitionAsync(zvsyh.emwcp, zvsyh.ttjzb).ConfigureAwait(false); CancellationSource.Cancel(); try { await processingTask.ConfigureAwait(false); } catch (System.Exception processingError) { Logger.ummqs(fqkvi.amngv, shyef.sbrqz("Awaiting of processing task failed. Exception: {0}", processingError)); } await TransitionAsync(zvsyh.ttjzb, zvsyh.ohpes).ConfigureAwait(false); if (jpoyj.kjink(Logger, fqkvi.amngv)) { Logger.ummqs(fqkvi.amngv, shyef.sbrqz("Exiting '{0}' StopAsync method. Success.", ServiceName)); } } catch (System.Exception error) { Logger.ummqs(fqkvi.bcocn, shyef.ycwsu("Exiting '{0}' StopAsync method. Exception: {1}", ServiceName, error)); if (!(error is System.InvalidOperationException && error.Message == InvalidLifecycleMessage)) { await SetFailedAsync(error).ConfigureAwait(false); } throw; } }
        public virtual nqhzu LogWriter { get { return Logger.mzprk; } set { Logger.mzprk = value; } }
        public zvsyh State { get { return state; } }
        protected System.Threading.CancellationTokenSource CancellationSource { get { return cancellationSource; } private set { cancellationSource = value; } }
        internal virtual ljuog Logger { get { return logger; } set { logger = value; } }
        public async System.Threading.Tasks.ValueTask DisposeAsync() { await DisposeAsyncCore().ConfigureAwait(false); System.GC.SuppressFinalize(this); }
        /// <summary>
        /// Its token is cancelled by StopAsync, by disposal, or by the cancellable token given to
        /// StartAsync.
        /// </summary>
        protected abstract System.Threading.Tasks.Task ExecuteAsync(System.Threading.CancellationToken cancellationToken);
        /// <summary>
        /// Only the first call passes the disposed check, which is made under the lock. The lock is
        /// released before StopAsync, which takes it again in TransitionAsync, and stop errors go
        /// to Trace rather than the caller. StopAsync runs only if the state was emwcp.
        /// </summary>
        protected virtual async System.Threading.Tasks.ValueTask DisposeAsyncCore() { zvsyh currentState; using (await stateLock.bjjqu().ConfigureAwait(false)) { currentState = state; if (disposed) { return; } disposed = true; } CancellationSource.Cancel(); if (currentState == zvsyh.emwcp) { try { await StopAsync().ConfigureAwait(false); } catch (System.Exception error) { System.Diagnostics.Trace.WriteLine(error); } } CancellationSource.Dispose(); linkedCancellationSource?.Dispose(); stateLock.Dispose(); }
        /// <summary>
        /// The Conditional attribute removes calls to this method unless DEBUG is defined.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")] protected void ThrowIfDisposed() { if (disposed) { throw new System.ObjectDisposedException(ServiceName); } }
        public abstract string ServiceName { get; }
        /// <summary>
        /// State becomes ynefr on every failure, but failure keeps only the first exception.
        /// </summary>
        private async System.Threading.Tasks.Task SetFailedAsync(System.Exception error) { using var stateLockHandle = await stateLock.bjjqu().ConfigureAwait(false); state = zvsyh.ynefr; failure ??= error; }
        /// <summary>
        /// Example: StartAsync on a service already in emwcp sees state != fcktb and throws with
        /// InvalidLifecycleMessage, which the callers match by text, so the state stays emwcp.
        /// </summary>
        private async System.Threading.Tasks.Task TransitionAsync(zvsyh from, zvsyh to) { using var stateLockHandle = await stateLock.bjjqu().ConfigureAwait(false); if (state != from) { throw new System.InvalidOperationException(InvalidLifecycleMessage); } state = to; }
        private const string InvalidLifecycleMessage = "Invalid AsyncServiceBase lifecycle.";
        private zvsyh state;
        private readonly wajsf stateLock;
        private System.Exception failure;
        private System.Threading.Tasks.Task processingTask;
        /// <summary>
        /// Created only when the caller's token can be cancelled; disposed after the main source.
        /// </summary>
        private System.Threading.CancellationTokenSource linkedCancellationSource;
        private ljuog logger;
        private bool disposed;
        private System.Threading.CancellationTokenSource cancellationSource;
    }

    /// <summary>
    /// Same service, with the default logger tagged by TService instead of AsyncServiceBase.
    /// </summary>
    internal abstract class AsyncServiceBase<TService> : AsyncServiceBase
    {
        internal AsyncServiceBase() : base(new ljuog(typeof(TService), default(int?), default(nqhzu))) { }
    }
}
