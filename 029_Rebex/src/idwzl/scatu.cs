using hyohg = System.Threading.CancellationToken;
using bcxzt = Rebex.Unit;
namespace idwzl {
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Net.Sockets;
    using System.Threading;
    using Rebex;
    using Rebex.Net;

    /// <summary>
    /// Base class for client-side and server-side service.
    /// </summary>
    internal abstract class scatu : sulau, dfofa {
        /// <summary>
        /// Empty array of services (to prevent unnecessary allocations).
        /// </summary>
        public static readonly ihozz[] duduc = new ihozz[0];

        /// <summary>
        /// Set to 1 by the first call of fjvuz; later calls see a larger value and return without
        /// disposing again.
        /// </summary>
        int disposed;
        /// <summary>
        /// Counts calls of ShutdownOnceAsync; only the call that raises it to 1 runs the shutdown
        /// sequence.
        /// </summary>
        int shutdownCount;

        vmkfs lifecycle;
        readonly object lifecycleLock;

        pniiu session;

        /// <summary>
        /// Name-of-service.
        /// </summary>
        public abstract string hbovb {
            get;
        }

        /// <summary>
        /// Gets the collection of child services.
        /// </summary>
        public abstract ihozz[] grcxm();

        /// <summary>
        /// Handles service request and runs sequence of service tasks that perform the service.
        /// </summary>
        protected internal abstract uasit dwwwk(vrked requestType, hhquf request, int channelNumber);

        /// <summary>
        /// Gets session.
        /// </summary>
        protected pniiu emjsc {
            get {
                return this.session;
            }

            private set {
                this.session = value;
            }
        }

        /// <summary>
        /// Completed once the shutdown sequence has finished or failed; other callers of
        /// ShutdownOnceAsync wait on it.
        /// </summary>
        private readonly clydx<bcxzt> shutdownCompletion = new clydx<bcxzt>();

        /// <summary>
        /// Shutdown sequence that shuts all child services.
        /// </summary>
        /// <returns>Shutdown task.</returns>
        protected abstract uasit zotxx();

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="session">Session the service belongs to.</param>
        protected scatu(pniiu session) {
            this.emjsc = session;

            this.lifecycleLock = new object();
            this.lifecycle = vmkfs.abzuv;
        }

        /// <summary>
        /// Gets the current lifecycle state.
        /// </summary>
        public vmkfs bknck {
            get {
                lock (this.lifecycleLock) {
                    return this.lifecycle;
                }
            }
        }

        public virtual uasit bdpor(hyohg context) {
            // Moves through the starting state into the running state; a second start throws
            // because the service is no longer in its first state.
            this.ChangeLifecycle(vmkfs.qococ);
            this.ChangeLifecycle(vmkfs.zdjlr);

            return dwxsl.jtzzd;
        }

        public virtual async uasit rbuis() {
            // Stopping is allowed from the first state and from the running state; any other
            // current state throws here.
            var previous = this.ChangeLifecycle(vmkfs.itoqq);

            // A service that was never started has no children to shut down, so it goes straight
            // to the stopped state.
            if (previous != vmkfs.abzuv) {
                await cibgh.qxheh(this.ShutdownOnceAsync(), false);
                this.ChangeLifecycle(vmkfs.gknpt);

                return;
            }

            this.ChangeLifecycle(vmkfs.gknpt);
        }

        /// <summary>
        /// Gets or sets log writer for diagnostics purposes.
        /// </summary>
        public Rebex.ILogWriter xmdss {
            get {
                return this.emjsc.bohki;
            }

            set {
                this.emjsc.bohki = value;
            }
        }

        protected internal virtual void mggpy(pniiu session) {
            if (session == null) {
                throw new ArgumentNullException("session");
            }

            this.ChangeLifecycle(vmkfs.qococ);
            this.emjsc = session;
            this.ChangeLifecycle(vmkfs.zdjlr);
        }

        /// <summary>
        /// Gets task that is completed when this service is disposed
        /// </summary>
        public uasit jvbdx {
            get {
                return this.shutdownCompletion.rwslw;
            }
        }

        /// <summary>
        /// Runs zotxx at most once however many callers there are; later callers wait on the shared
        /// completion instead of starting a second shutdown.
        /// </summary>
        async uasit ShutdownOnceAsync() {
            try {
                int shutdown = Interlocked.Increment(ref this.shutdownCount);
                if (shutdown != 1) {
                    // Every caller after the first waits for the first caller's shutdown to
                    // complete.
                    await cibgh.gkcfi<bcxzt>(this.shutdownCompletion.rwslw, false);
                }
                else {
                    await cibgh.qxheh(this.zotxx(), false);
                }
            }
            catch (Exception ex) {
                this.emjsc.etnjc(LogLevel.Verbose, "Unexpected exception in Service Shutdown: {0}", ex);
                // Stores the failure so waiting callers see it; the completion in finally then has
                // no further effect on them.
                this.shutdownCompletion.tmcpx(ex);
            }
            finally {
                // Runs on success and on failure, so callers waiting on jvbdx are always released.
                this.shutdownCompletion.nitcy(bcxzt.Value);
            }
        }

        /// <summary>
        /// Disposes the service; only the first call has an effect.
        /// </summary>
        public async uasit fjvuz() {
            // Interlocked makes concurrent calls agree on a single first caller.
            int disposing = Interlocked.Increment(ref this.disposed);
            if (disposing != 1) {
                return;
            }

            await cibgh.qxheh(this.jsmcd(), false);
            GC.SuppressFinalize(this);
        }

        protected virtual async uasit jsmcd() {
            await cibgh.qxheh(this.ShutdownOnceAsync(), false);
        }

        [Conditional("DEBUG")]
        protected void geacs() {
            // Compiled only in DEBUG builds; release builds never make this check.
            if (this.disposed >= 1) {
                throw new ObjectDisposedException("Service");
            }
        }

        /// <summary>
        /// Changes the lifecycle value to newState if the transition
        /// from the current value is allowed.
        /// </summary>
        /// <param name="newState">A value to change.</param>
        /// <returns>Original value.</returns>
        vmkfs ChangeLifecycle(vmkfs newState) {
            // The current state is read under the lock, then checked against the allowed
            // transitions outside it.
            vmkfs previous;

            lock (this.lifecycleLock) {
                previous = this.lifecycle;
            }

            if (!IsTransitionAllowed(previous, newState)) {
                throw new InvalidOperationException(buqhy.nltqp(InvalidTransitionMessage, previous, newState));
            }

            lock (this.lifecycleLock) {
                // If another thread changed the state between the two locks, this throws rather
                // than overwrite that change.
                if (previous != this.lifecycle) {
                    throw new InvalidOperationException(buqhy.nltqp(UnexpectedStateMessage, previous, newState));
                }

                this.lifecycle = newState;
            }

            return previous;
        }

        private const int DisposedValue = 1;
        private const int ShutdownStartedValue = 1;

        private const int NotDisposedValue = 0;
        private const int NotShutDownValue = 0;

        private const string InvalidTransitionMessage = "Invalid lifecycle. Transition from the state '{0}' to the state {1} is not allowed";
        private const string UnexpectedStateMessage = "Invalid lifecycle. Expected current state '{0}', but was '{1}'.";

        private static bool IsTransitionAllowed(vmkfs current, vmkfs next) {
            vmkfs state = current;

            // Allowed order: first state, then starting, then running, then stopping, then
            // stopped; starting, running and stopping may also move to the state reached through
            // okcqd. The last two states are final.
            switch (state) {
            case vmkfs.abzuv:
                return next == vmkfs.qococ || next == vmkfs.itoqq;

            case vmkfs.qococ:
                return next == vmkfs.zdjlr || next == vmkfs.okcqd;

            case vmkfs.zdjlr:
                return next == vmkfs.okcqd || next == vmkfs.itoqq;

            case vmkfs.itoqq:
                return next == vmkfs.gknpt || next == vmkfs.okcqd;

            case vmkfs.gknpt:
                return false;

            case vmkfs.okcqd:
                return false;
            }

            // Reached only for a value outside the handled states.
            throw new ArgumentException(buqhy.hzwmp("Invalid state {0}", current));
        }
    }
}
