/*
 * Serves as the base for disposable components that hold inner services and answer requests for an
 * interface through dfsky.djzyg. A request is met by the component itself when it implements the
 * interface. Otherwise it goes to the first inner service, in GetInnerServices order, that returns
 * a non-null result. Dispose either runs DisposeAction in place of the normal path or runs
 * DisposeCore once, which by default disposes each disposable inner service.
 */
namespace przdo {
    public abstract class ServiceComponent : dfsky, System.IDisposable {
        private bool disposed;
        private System.Action disposeAction;
        public abstract ServiceComponent Configure(nnpof settings);
        protected ServiceComponent() {
            disposed = false;
        }
        internal System.Action DisposeAction {
            get {
                return disposeAction;
            }
            set {
                disposeAction = value;
            }
        }
        /// <summary>
        /// When DisposeAction is set, DisposeCore does not run, so this call does not dispose the
        /// inner services.
        /// </summary>
        public void Dispose() {
            System.Action action = DisposeAction;
            if (action != null) {
                action();
                return;
            }
            DisposeCore();
        }
        TInterface dfsky.djzyg<TInterface>() {
            TInterface service = (object) this as TInterface;
            return service != null ? service : FindInnerService<TInterface>();
        }
        internal virtual System.Collections.Generic.IEnumerable<dfsky> GetInnerServices() {
            return new dfsky[0];
        }
        /// <summary>
        /// The disposed flag turns repeated calls into no-ops. It is set after Dispose(true), so an
        /// exception there leaves it false.
        /// </summary>
        internal euinp DisposeCore() {
            if (!disposed) {
                Dispose(true);
                System.GC.SuppressFinalize(this);
                disposed = true;
            }
            return euinp.rhdaw;
        }
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                DisposeInnerServices();
            }
        }
        private TInterface FindInnerService<TInterface>() where TInterface : class {
            // Each inner service is asked through its own djzyg, so inner ServiceComponents search
            // their own inner services depth-first before the next sibling is tried.
            foreach (dfsky item in GetInnerServices()) {
                TInterface service = item.djzyg<TInterface>();
                if (service != null) {
                    return service;
                }
            }
            return default(TInterface);
        }
        private void DisposeInnerServices() {
            foreach (dfsky item in GetInnerServices()) {
                System.IDisposable disposable = item.djzyg<System.IDisposable>();
                // Skips this component itself; disposing it here would re-enter DisposeCore before
                // the disposed flag is set and repeat without end.
                if (disposable != null && disposable != this) {
                    disposable.Dispose();
                }
            }
        }
    }
}
