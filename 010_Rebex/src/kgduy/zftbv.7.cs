namespace kgduy {
    internal abstract partial class zftbv : szxyx, cvgfb, bcgul, azkei, System.IDisposable, eaqag, xhimu, fzbqd, System.IEquatable<zftbv> {
        /// <summary>
        /// Helper class for raising events with configurable cancelability.
        /// </summary>
        /// <typeparam name="PreviewEventArgsT">Type of event args used in argument validation event.</typeparam>
        /// <typeparam name="SurrogateEventArgsT">Type of event args used in surrogate event handled instead of the original action.</typeparam>
        /// <typeparam name="CompletedEventArgsT">Type of event args used in the operation completion event.</typeparam>
        /// <typeparam name="ResultT">Type of operation result.</typeparam>
        /// <remarks>
        /// This class object is fully configurable to be used in any way. But typically, when using this helper,
        /// you need to:
        /// <list type="bullet">
        /// <item>provide <see cref="yplrg{T0, T1, T2, T3}.InitAction"/> to initialize your local context,</item>
        /// <item>set <see cref="yplrg{T0, T1, T2, T3}.PreviewArgs"/> as arguments for preview event,</item>
        /// <item>set <see cref="yplrg{T0, T1, T2, T3}.SurrogateProvider"/> to prepare arguments for surrogate event,</item>
        /// <item>set <see cref="yplrg{T0, T1, T2, T3}.ResultFromSurrogateProvider"/> to determine the result from the surrogate event arguments,</item>
        /// <item>set <see cref="yplrg{T0, T1, T2, T3}.CompleteProvider"/> to prepare arguments for the completion event,</item>
        /// <item>set <see cref="yplrg{T0, T1, T2, T3}.ResultFromCompleteProvider"/> to determine the operation result according to the completion event processing and</item>
        /// <item>set <see cref="yplrg{T0, T1, T2, T3}.PreviewEventInvoker"/>, <see cref="yplrg{T0, T1, T2, T3}.SurrogateEventInvoker"/> and
        /// <see cref="yplrg{T0, T1, T2, T3}.CompleteEventInvoker"/> to correctly invoke the events.</item>
        /// </list></remarks>
        public class yplrg<PreviewEventArgsT, SurrogateEventArgsT, CompletedEventArgsT, ResultT> {
            /// <summary>
            /// All fields except _result and _initAction are set only by the constructor through
            /// private setters, so the configuration is fixed per instance.
            /// </summary>
            private System.Func<bool> _criticalCancelScopeProvider;
            private ResultT _result;
            private System.Action _initAction;
            private gxxop<PreviewEventArgsT> _previewArgs;
            private System.Func<PreviewEventArgsT, ghgib<SurrogateEventArgsT>> _surrogateProvider;
            private System.Func<ghgib<SurrogateEventArgsT>, ResultT> _resultFromSurrogateProvider;
            private System.Func<ResultT, ghgib<CompletedEventArgsT>> _completeProvider;
            private System.Func<ghgib<CompletedEventArgsT>, ResultT> _resultFromCompleteProvider;
            private System.Action<gxxop<PreviewEventArgsT>> _previewEventInvoker;
            private System.Action<ghgib<SurrogateEventArgsT>> _surrogateEventInvoker;
            private System.Action<ghgib<CompletedEventArgsT>> _completeEventInvoker;
            private System.Func<ResultT, ResultT> _resultProvider;

            /// <summary>
            /// Function that determines whether code should be run in the critical cancel scope.
            /// </summary>
            public System.Func<bool> CriticalCancelScopeProvider {
                get { return this._criticalCancelScopeProvider; }
                private set { this._criticalCancelScopeProvider = value; }
            }

            /// <summary>
            /// Initial value of the operation result.
            /// </summary>
            public ResultT Result {
                get { return this._result; }
                private set { this._result = value; }
            }

            /// <summary>
            /// Action performed at the beginning. Context initialization should happen here.
            /// </summary>
            public System.Action InitAction {
                get { return this._initAction; }
                // Unlike the other members, InitAction has a public setter. It can be replaced
                // after construction, and the new value applies to the next Invoke.
                set { this._initAction = value; }
            }

            /// <summary>
            /// Event arguments used in the argument validation event.
            /// </summary>
            public gxxop<PreviewEventArgsT> PreviewArgs {
                get { return this._previewArgs; }
                private set { this._previewArgs = value; }
            }

            /// <summary>
            /// Funcion that provides arguments for surrogate action replacing the original operation.
            /// </summary>
            public System.Func<PreviewEventArgsT, ghgib<SurrogateEventArgsT>> SurrogateProvider {
                get { return this._surrogateProvider; }
                private set { this._surrogateProvider = value; }
            }

            /// <summary>
            /// Function that provides result from the surrogate event arguments after the surrogate event is raised.
            /// </summary>
            public System.Func<ghgib<SurrogateEventArgsT>, ResultT> ResultFromSurrogateProvider {
                get { return this._resultFromSurrogateProvider; }
                private set { this._resultFromSurrogateProvider = value; }
            }

            /// <summary>
            /// Funcion that provides arguments for the operation completion event.
            /// </summary>
            public System.Func<ResultT, ghgib<CompletedEventArgsT>> CompleteProvider {
                get { return this._completeProvider; }
                private set { this._completeProvider = value; }
            }

            /// <summary>
            /// Funcion that provides result after completion event is raised.
            /// </summary>
            public System.Func<ghgib<CompletedEventArgsT>, ResultT> ResultFromCompleteProvider {
                get { return this._resultFromCompleteProvider; }
                private set { this._resultFromCompleteProvider = value; }
            }

            /// <summary>
            /// Delegate that invokes the preview event.
            /// </summary>
            public System.Action<gxxop<PreviewEventArgsT>> PreviewEventInvoker {
                get { return this._previewEventInvoker; }
                private set { this._previewEventInvoker = value; }
            }

            /// <summary>
            /// Delegate that invokes the surrogate event.
            /// </summary>
            public System.Action<ghgib<SurrogateEventArgsT>> SurrogateEventInvoker {
                get { return this._surrogateEventInvoker; }
                private set { this._surrogateEventInvoker = value; }
            }

            /// <summary>
            /// Delegate that invokes the completion event.
            /// </summary>
            public System.Action<ghgib<CompletedEventArgsT>> CompleteEventInvoker {
                get { return this._completeEventInvoker; }
                private set { this._completeEventInvoker = value; }
            }

            /// <summary>
            /// Function that provides the operation result from the initial result when <see cref="ResultFromSurrogateProvider"/> is not used.
            /// </summary>
            public System.Func<ResultT, ResultT> ResultProvider {
                get { return this._resultProvider; }
                private set { this._resultProvider = value; }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="yplrg{T0, T1, T2, T3}"/> class.
            /// </summary>
            public yplrg(ResultT initialValue, System.Action initAction, gxxop<PreviewEventArgsT> previewArgs, System.Func<PreviewEventArgsT, ghgib<SurrogateEventArgsT>> surrogateProvider, System.Func<ghgib<SurrogateEventArgsT>, ResultT> resultFromSurrogateProvider, System.Func<ResultT, ghgib<CompletedEventArgsT>> completeProvider, System.Func<ghgib<CompletedEventArgsT>, ResultT> resultFromCompleteProvider, System.Action<gxxop<PreviewEventArgsT>> previewEventInvoker, System.Action<ghgib<SurrogateEventArgsT>> surrogateEventInvoker, System.Action<ghgib<CompletedEventArgsT>> completeEventInvoker, System.Func<ResultT, ResultT> resultProvider, System.Func<bool> needCriticalContext = null) {
                // No delegate argument is checked for null here. A missing delegate surfaces only
                // when the step that calls it is reached during Invoke.
                this.Result = initialValue;
                this.InitAction = initAction;
                this.PreviewArgs = previewArgs;
                this.SurrogateProvider = surrogateProvider;
                this.ResultFromSurrogateProvider = resultFromSurrogateProvider;
                this.CompleteProvider = completeProvider;
                this.ResultFromCompleteProvider = resultFromCompleteProvider;
                this.PreviewEventInvoker = previewEventInvoker;
                this.SurrogateEventInvoker = surrogateEventInvoker;
                this.CompleteEventInvoker = completeEventInvoker;
                this.ResultProvider = resultProvider;
                // A null needCriticalContext becomes a function returning false, so
                // CriticalCancelScopeProvider is never null and OperationCore then runs
                // ProcessEvents directly.
                this.CriticalCancelScopeProvider = needCriticalContext ?? (() => false);
            }

            /// <summary>
            /// Performs the standard operation life cycle according to the configuration.
            /// </summary>
            /// <param name="cancellationContext">The context providing operation break conditions.</param>
            /// <returns>The operation result.</returns>
            /// <exception cref="Rebex.IO.FileSystem.FileSystemOperationCanceledException">The operation was cancelled by the client.</exception>
            public virtual ResultT Invoke(zftbv cancellationContext) {
                zftbv.kfpqy.jospa(cancellationContext);
                var cancelScope = cancellationContext.tjcic;
                var context = epumv.tlbuu();
                try {
                    bool raiseEvents = epumv.rboah.msyjq;
                    // The kind of cancel scope follows raiseEvents. mhvpn is taken when events are
                    // raised and dnfvv otherwise. The scope is disposed before the context in the
                    // finally block below.
                    using (System.IDisposable scope = raiseEvents ?
                        cancelScope.mhvpn() : cancelScope.dnfvv()) {
                        return this.OperationCore(raiseEvents, cancellationContext);
                    }
                } finally {
                    // The context is disposed even when OperationCore throws, including the
                    // cancellation exception. The null check skips disposal when no context was
                    // obtained.
                    if (context != null) ((System.IDisposable)context).Dispose();
                }
            }

            /// <summary>
            /// Contains the core part of operation processing including all events.
            /// </summary>
            /// <param name="raiseEvents">Determines whether the preview and completion events are raised.</param>
            /// <param name="cancellationContext">The context providing operation break conditions.</param>
            /// <returns>The operation result.</returns>
            /// <exception cref="Rebex.IO.FileSystem.FileSystemOperationCanceledException">The operation was cancelled by the client.</exception>
            private ResultT OperationCore(bool raiseEvents, zftbv cancellationContext) {
                // InitAction is called unconditionally and before the critical scope is decided.
                // It must be non-null, and any state it prepares is ready before ProcessEvents
                // reads its delegates.
                this.InitAction();

                if (!this.CriticalCancelScopeProvider()) {
                    return this.ProcessEvents(raiseEvents);
                }

                // The lambda captures raiseEvents, so the same processing runs inside kfpqy.pofsd
                // together with cancellationContext.
                System.Func<ResultT> invokeProc = () =>
                    this.ProcessEvents(raiseEvents);
                return zftbv.kfpqy.pofsd<ResultT>(cancellationContext, invokeProc);
            }

            /// <summary>
            /// Perform all events of the operation critical part.
            /// </summary>
            /// <param name="raiseEvents">Determines whether the preview and completion events are raised.</param>
            /// <returns>The operation result.</returns>
            /// <exception cref="Rebex.IO.FileSystem.FileSystemOperationCanceledException">The operation creation was canceled by the client.</exception>
            private ResultT ProcessEvents(bool raiseEvents) {
                // The stored Result is only read here and never reassigned, so each Invoke call
                // starts from the same initial value.
                var preResult = this.Result;

                var b = this.PreviewArgs;
                if (raiseEvents) {

                    this.PreviewEventInvoker(b);

                    // Respect cancelation request.
                    if (b.wahgs) throw new Rebex.IO.FileSystem.FileSystemOperationCanceledException(epwqn);
                }

                // The surrogate step runs whether or not raiseEvents is set. Only the preview and
                // completion invocations are skipped. Surrogate arguments are built from b.kggtr
                // after the preview handlers have run.
                var surrogateArgs = this.SurrogateProvider(b.kggtr);
                this.SurrogateEventInvoker(surrogateArgs);

                // When surrogateArgs.eybhc is true the result comes only from the surrogate
                // arguments and ResultProvider is not called; otherwise ResultProvider maps the
                // initial Result and ResultFromSurrogateProvider is not called. So only the
                // delegate on the taken branch has to be non-null.
                preResult = surrogateArgs.eybhc ?
                    this.ResultFromSurrogateProvider(surrogateArgs) : this.ResultProvider(preResult);

                // Completion arguments are always built, even when the completion event is not
                // raised. This way ResultFromCompleteProvider always receives arguments derived
                // from the chosen result.
                var completeArgs = this.CompleteProvider(preResult);
                if (raiseEvents) {
                    this.CompleteEventInvoker(completeArgs);
                }

                return this.ResultFromCompleteProvider(completeArgs);
            }
        }
    }
}
