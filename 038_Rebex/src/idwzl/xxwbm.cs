using bcxzt = Rebex.Unit;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace idwzl
{
    /// <summary>
    /// Representation of <see cref="SynchronizationContext"/> designated to ensure that callbacks after TAP invocation
    /// <br/>
    /// runs on the same thread as the method itself - as it would if the same method runs synchronously.
    /// <br/>
    /// To use <see cref="xxwbm"/>, it should be created in advance via <see cref="zuzok()"/>
    /// <br/>
    /// (new instance will be created and starts record mode) and then used in <see cref="rnzzp"/> (instance has to be retrieved
    /// <br/>
    /// via <see cref="ebkkd()"/> or <see cref="nifdm()"/>).
    /// </summary>
    internal class xxwbm: SynchronizationContext, IDisposable
    {
        #region Static members

        /// <summary>
        /// Dictionary that contains all <see cref="xxwbm"/>
        /// instances according thread these were created in.
        /// </summary>
        static readonly sdspc<int, xxwbm> instances = new sdspc<int, xxwbm>();


        /// <summary>
        /// Used in recording mode. If there any <see cref="xxwbm"/>
        /// <br/>
        /// created in this thread, it will be returned in output - otherwise new
        /// <br/>
        /// instance will be created, started in recording mode
        /// and returned in the output.
        /// </summary>
        /// <returns>
        /// Read summary.
        /// </returns>
        public static xxwbm ebkkd()
        {
            // ebkkd returns the thread's registered instance whenever a.znyfr is set, whatever its
            // mode. Only when that flag is not set does it create a new recording instance.
            kfstl<xxwbm> a = mkvnw.ehzdb<int, xxwbm>(instances, Thread.CurrentThread.ManagedThreadId);

            if (!a.znyfr)
            {
                return new xxwbm(true);
            }

            return a.mfxef();
        }

        /// <summary>
        /// Used in playback mode. If there any <see cref="xxwbm"/>
        /// <br/>
        /// created in this thread, it will be returned in output - otherwise new
        /// <br/>
        /// instance will be created, started in playback mode
        /// and returned in the output.
        /// </summary>
        /// <returns>
        /// Read summary.
        /// </returns>
        public static xxwbm nifdm()
        {
            // nifdm returns the same registered instance as ebkkd when one exists. Its mode is not
            // changed, and a playback instance is created only when the flag is not set.
            kfstl<xxwbm> a = mkvnw.ehzdb<int, xxwbm>(instances, Thread.CurrentThread.ManagedThreadId);

            if (!a.znyfr)
            {
                return new xxwbm(false);
            }

            return a.mfxef();
        }

        /// <summary>
        /// Used in recording mode. Returns <see cref="IDisposable"/> instance for now. When disposed, calls 
        /// <br/>
        /// <see cref="lxelq"/> of underlying <see cref="xxwbm"/>.
        /// </summary>
        /// <returns>
        /// Disposable instance of <see cref="idwzl.xxwbm.srirz"/> representing underlying <see cref="xxwbm"/>
        /// or new created record mode instance.
        /// </returns>
        public static srirz qqbrk()
        {
            kfstl<xxwbm> a = mkvnw.ehzdb<int, xxwbm>(instances, Thread.CurrentThread.ManagedThreadId);
            srirz b;
            // With no instance for this thread, zuzok registers a new recording instance.
            // Otherwise the existing one is reused and bwtqy is called on it first.
            if (a.cwbhq)
            {
                // The true argument makes srirz.Dispose skip OperationCompleted. The count raised
                // in the srirz constructor therefore stays raised after the using block: for
                // example 0 -> 1, and still 1 afterwards.
                b = new srirz(zuzok(), true);
                return b;
            }
            else
            {
                xxwbm d = a.mfxef();
                d.bwtqy();
                return new srirz(d, true);
            }
        }

        public static srirz bnnng()
        {
            kfstl<xxwbm> a = mkvnw.ehzdb<int, xxwbm>(instances, Thread.CurrentThread.ManagedThreadId);
            srirz b;
            if (a.cwbhq)
            {
                // The false argument makes srirz.Dispose call OperationCompleted. On a new
                // instance the count goes 0 -> 1 in the constructor and back to 0 on Dispose.
                b = new srirz(rnzzp(), false);
                return b;
            }
            else
            {
                xxwbm d = a.mfxef();
                d.bwtqy();
                return new srirz(d, false);
            }
        }
        #endregion

        #region Private fields


        /// <summary>
        /// Underlying user's <see cref="SynchronizationContext"/>.
        /// <br/>
        /// It is captured when the instance is created.
        /// </summary>
        readonly SynchronizationContext underlyingContext;

        /// <summary>
        /// Id of the thread where created.
        /// </summary>
        readonly int ownerThreadId;

        #endregion

        #region Constructor

        private xxwbm(bool recording)
        {
            zdtma = recording;
            // This captures whatever context is current on the creating thread, which may be null.
            // A null value sends Post and Send to their fallback branches.
            underlyingContext = SynchronizationContext.Current;
            ownerThreadId = Thread.CurrentThread.ManagedThreadId;
            operationCount = 0;

            // Only recording mode gets a queue. Code that touches queue elsewhere checks it for
            // null or runs only for recording instances.
            if (recording)
            {
                queue = new ijabj<qwdlf>();
            }

            // Only one instance may be registered per managed thread id. A second construction on
            // the same thread throws until Dispose removes the first.
            bool added = instances.mvpqx(ownerThreadId, this);
            if (!added)
            {
                throw new InvalidOperationException(buqhy.hzwmp(AlreadyCreatedMessage, ownerThreadId));
            }

            // The lock is built only after registration succeeds, so a constructor that throws on
            // a duplicate thread never creates it.
            roundRobinLock = new istwf<xxwbm>(RoundRobinLockCount, this);
            sobkz = false;
            disposed = false;
        }

        #endregion

        #region Properties and public/internal fields

        #region RecordingMode

        /// <summary>
        /// Indicates whether <see cref="xxwbm"/> is run in recording mode
        /// - deferred callbacks in such case. <br/>
        /// In the playback mode, all registered with <see cref="Post"/> or <see cref="Send"/> callbacks will run
        /// <br/>
        /// "as is" without any deferring.
        /// </summary>
        public bool zdtma
        {
            get { return isRecording; }
            private set { isRecording = value; }
        }
        private bool isRecording;
        #endregion

        #region Completed

        /// <summary>
        /// Indicates whether all pending operations were completed and the queue was closed.<br/>
        /// Once set, there is no more way to revert this.
        /// </summary>
        public bool sobkz
        {
            get { return isReplayed; }
            private set { isReplayed = value; }
        }
        private bool isReplayed;
        #endregion

        #region Instances

        /// <summary>
        /// Gets the collection of registered instances as of for now.
        /// </summary>
        public static IDictionary<int, xxwbm> xqytf
        {
            get
            {
                // This returns the static registry itself, not a snapshot, so later registrations
                // and removals are visible through it.
                return instances;
            }
        }
        #endregion

        #endregion

        #region Public methods

        #region Factory methods

        /// <summary>
        /// Switches class into "Record" mode - deferred repeat of callbacks. This is default mode of <see cref="xxwbm"/>.
        /// </summary>
        /// <returns>Instance of <see cref="xxwbm"/> in "Record" mode.</returns>
        public static xxwbm zuzok()
        {
            return new xxwbm(true);
        }

        /// <summary>
        /// Switches class into "Play" mode - no deferral, repeat callbacks "as is".
        /// </summary>
        /// <returns>Instance of <see cref="xxwbm"/> in "Play" mode.</returns>
        public static xxwbm rnzzp()
        {
            return new xxwbm(false);
        }

        #endregion

        #region Overrides of SynchronizationContext

        /// <summary>
        /// Dispatches an asynchronous message to a synchronization context.
        /// <br/>
        /// When executed in record mode, immediately returs control, all callbacks
        /// <br/>
        /// repeated in target synchronization context later.
        /// </summary>
        /// <param name="d">
        /// The <see cref="T:System.Threading.SendOrPostCallback"/> delegate to call.
        /// </param><param name="state">
        /// The object passed to the delegate.
        /// </param>
        /// <exception cref="ArgumentNullException"><paramref name="d"/> is null.</exception>
        /// <exception cref="ObjectDisposedException"><see cref="xxwbm"/> has been disposed.</exception>
        public override void Post(SendOrPostCallback d, object state)
        {
            EnsureNotDisposed();
            // Null is checked before TryDefer, so a null callback is never queued or run inline.
            if (d == null) throw new ArgumentNullException("d");

            if (TryDefer(d, state))
            {
                return;
            }

            if (underlyingContext != null)
            {
                underlyingContext.Post(d, state);
            }
            else
            {
                // With no captured context, the callback is adapted to Action<object> and handed
                // to cibgh.rivqq rather than run inline as Send does.
                cibgh.rivqq(dwxsl.igmkw(new Action<object>(s => d(s)), state));
            }
        }

        /// <summary>
        /// Dispatches a synchronous message to a synchronization context.
        /// </summary>
        /// <param name="d">
        /// The <see cref="T:System.Threading.SendOrPostCallback"/> delegate to call.
        /// </param><param name="state">
        /// The object passed to the delegate.
        /// </param>
        /// <exception cref="ArgumentNullException"><paramref name="d"/> is null.</exception>
        /// <exception cref="ObjectDisposedException">This <see cref="xxwbm"/> has been disposed already.</exception>
        public override void Send(SendOrPostCallback d, object state)
        {
            EnsureNotDisposed();

            if (d == null) throw new ArgumentNullException("d");

            if (TryDefer(d, state))
            {
                return;
            }

            // With no captured context, Send runs the callback synchronously on the calling
            // thread.
            if (underlyingContext == null)
            {
                d(state);
            }
            else
            {
                underlyingContext.Send(d, state);
            }
        }

        /// <summary>
        /// Notifies the synchronization context that an asynchronous operation has been created. 
        /// </summary>
        /// <remarks>
        /// Increments the count of pending operations of current instance.
        /// </remarks>
        public override void OperationStarted()
        {
            EnsureNotDisposed();
            // Interlocked is used because operations may start on threads other than the owner
            // thread.
            Interlocked.Increment(ref operationCount);
        }

        /// <summary>
        /// Notifies the synchronization context that an asynchronous operation has been completed. 
        /// </summary>
        /// <remarks>
        /// Decrements the count of pending operations of current instance.
        /// </remarks>
        public override void OperationCompleted()
        {
            EnsureNotDisposed();

            // The decremented value is read atomically, so only one caller can see zero.
            int a = Interlocked
                .Decrement(ref operationCount);

            // Only the decrement that lands exactly on zero closes the queue and sets sobkz. In
            // playback mode queue is null, so reaching zero does nothing. sobkz is never reset.
            if (a == 0)
                if (queue != null)
                {
                    queue.mfgio();
                    sobkz = true;
                }
        }

        #endregion

        /// <summary>
        /// Repeats all recorded in queue calls in target SynchronizationContext (method can be called only explicitly).
        /// </summary>
        /// <exception cref="InvalidOperationException">Method is called in thread that was not origin to current synchronization
        /// <br/>
        /// context.</exception>
        public void aizfd()
        {
            // Replay is allowed only on the creating thread, because the point is to run the
            // callbacks where the original call began.
            if (!IsCurrentThreadOrigin())
            {
                var ex = new InvalidOperationException(
                    buqhy.nltqp(UnexpectedThreadMessage,
                        Thread.CurrentThread.ManagedThreadId, ownerThreadId));
                throw ex;
            }

            // Each bgzxi catches its own exception and stores it in rekzx, so one failing callback
            // does not stop the rest of the replay.
            foreach (qwdlf kaid in queue.zhsfi())
            {
                kaid.bgzxi();
            }
        }

        #region Overrides of SynchronizationContext

        /// <summary>
        /// When overridden in a derived class, creates a copy of the synchronization context.
        /// </summary>
        /// <returns>
        /// A new SynchronizationContext object.
        /// </returns>
        public override SynchronizationContext CreateCopy()
        {
            // Copies must share this instance's registration, queue and operation count. A fresh
            // instance could not be built here anyway, because the constructor throws once the
            // creating thread already has a registered instance.
            return this;
        }

        #endregion

        public void Dispose()
        {
            xxwbm a;
            // Removing the registration frees the thread slot, so a later zuzok or rnzzp on this
            // thread does not throw. The removed value and the result are not needed.
            instances.xwuqa(ownerThreadId, out a);

            if (queue != null)
            {
                // Only recording instances own a queue to dispose.
                queue.Dispose();
            }

            // From here on, Post, Send, OperationStarted, OperationCompleted, bwtqy and lxelq
            // throw ObjectDisposedException.
            disposed = true;
        }
        #endregion

        private void EnsureNotDisposed()
        {
            if (disposed)
                throw new ObjectDisposedException("LegacyEventConventionInTapSynchronizationContext");
        }

        private const int SynchronousInvocation = 0;

        private const string AlreadyCreatedMessage = "LegacyEventConventionInTapSynchronizationContext for thread '{0}' already created.";

        private const int RoundRobinLockCount = 1;

        private const string UnexpectedThreadMessage = "Detected unexpected thread (#Id = {0}). Callbacks should run on thread with id '{1}', which created this instance.";

        /// <summary>
        /// Underlying recordable queue. If null, <see cref="xxwbm"/> instance was created in
        /// <br/>
        /// playback mode (<see cref="rnzzp"/>), and callbacks passed to Post or Send methods immediatelly executes.
        /// </summary>
        readonly ijabj<qwdlf> queue;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        private bool TryDefer(SendOrPostCallback handler, object parameter)
        {
            // In playback mode nothing is deferred, and the caller dispatches the callback itself.
            if (!zdtma)
            {
                return false;
            }

            // A callback posted or sent from the owner thread runs inline at once, even through
            // Post. Replay would target this same thread, so running it now keeps the same order a
            // synchronous call would have.
            if (IsCurrentThreadOrigin())
            {
                handler(parameter);
                return true;
            }

            // Callbacks from any other thread are only queued. TryDefer then returns true, so
            // neither Post nor Send forwards them to the underlying context; they run only when
            // aizfd replays them on the owner thread.
            qwdlf a = new qwdlf(handler, parameter);

            queue.hisdc(a);

            cibgh.dfuev(a.rekzx.rwslw);

            return true;
        }

        private bool IsCurrentThreadOrigin()
        {
            return Thread.CurrentThread.ManagedThreadId == ownerThreadId;
        }

        /// <summary>
        /// Underlying count of async operation (<see cref="OperationStarted"/>/<see cref="OperationCompleted"/>).
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Configuration", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        int operationCount;

        /// <summary>
        /// Indicates whether <see cref="xxwbm"/> is currently running
        /// <br/>
        /// callback from the underlying queue or not.
        /// </summary>
        public int inscx
        {
            get { return roundRobinLock.bkbgj; }
        }

        /// <summary>
        /// Registers the start of an async. TAP+APM operation.<br/>
        /// Synonym of <see cref="OperationStarted"/>.
        /// </summary>
        /// <returns>
        /// A number greater than zero representing the new operation count.
        /// </returns>
        public int bwtqy()
        {
            EnsureNotDisposed();
            return roundRobinLock.qtuod();
        }

        /// <summary>
        /// Registers the end of an async. TAP+APM operation.<br/>
        /// Synonym of <see cref="OperationCompleted"/>.
        /// </summary>
        /// <returns>
        /// The zero-based index of the thread that has called the method.
        /// </returns>
        public int lxelq()
        {
            EnsureNotDisposed();
            return roundRobinLock.amioq();
        }

        #region Private fields
        /// <summary>
        /// Used to protect RoundRobinLock from recursive (multiple) calls in one thread.
        /// </summary>
        readonly istwf<xxwbm> roundRobinLock;

        /// <summary>
        /// Indicates whether <see cref="Dispose"/> was called or not.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MaintainabilityRules", "SA1135:UsingDirectivesMustBeQualified")]
        bool disposed;
        #endregion

        #region Nested types

        #region OperationContext

        /// <summary>
        /// Class that should be used in <code>using (xxwbm.qqbrk())</code> block,
        /// <br/>
        /// marks boundaries of call of base class functions that go ascynhronously.
        /// </summary>
        /// <remarks>
        /// <example>
        /// using (xxwbm.qqbrk())
        /// {
        ///     return base.PingAsync();
        /// }
        /// </example>
        /// </remarks>
        public class srirz : IDisposable
        {

            /// <summary>
            /// Creates new instance of <see cref="srirz"/> class and save underlying context
            /// <br/>
            /// to dispose later. Also, invokes <see cref="xxwbm.OperationStarted"/> for underlying
            /// <br/>
            /// <see cref="xxwbm"/> or throws <see cref="ArgumentNullException"/>
            /// <br/>
            /// exception if passed value is Null.
            /// </summary>
            /// <param name="underlyingContext">Underlying <see cref="xxwbm"/>.</param>
            /// <param name="skipAtDispose">Indicates whether <see cref="xxwbm.OperationCompleted"/> should be skipped on Dispose
            /// <br/>
            /// or not</param>
            /// <exception cref="System.ArgumentNullException"><paramref name="underlyingContext"/> is Null.</exception>
            public srirz(xxwbm underlyingContext, bool skipAtDispose)
            {
                // The null check runs before anything is stored or counted, so a failed
                // construction leaves no operation counted.
                if (underlyingContext == null) throw new ArgumentNullException("context");

                skipCompletion = skipAtDispose;

                mibzs = underlyingContext;
                // Every srirz raises the operation count once, whatever skipAtDispose says.
                mibzs.OperationStarted();
            }

            public xxwbm mibzs
            {
                get { return context; }
                private set { context = value; }
            }

            /// <summary>
            /// When disposed, invokes <see cref="xxwbm.OperationCompleted"/> for underlying <see cref="xxwbm"/>
            /// <br/>
            /// unless skipped, then invokes <see cref="xxwbm.lxelq"/>.
            /// </summary>
            public void Dispose()
            {
                if (!skipCompletion)
                {
                    // OperationCompleted runs before lxelq, so a count reaching zero closes the
                    // queue before lxelq is called.
                    mibzs.OperationCompleted();
                }
                // lxelq is always called, whether or not completion was skipped.
                mibzs.lxelq();
            }

            /// <summary>
            /// Skip calling <see cref="xxwbm.OperationCompleted"/> when context is disposed.
            /// </summary>
            readonly bool skipCompletion;

            /// <summary>
            /// Underlying <see cref="xxwbm"/> instance.
            /// </summary>
            xxwbm context;
        }
        #endregion

        #region Callback

        /// <summary>
        /// Values of this type are created by <see cref="Post"/> and <see cref="Send"/> methods and represents
        /// <br/>
        /// callback that should be repeated into final <see cref="SynchronizationContext"/>. These instances
        /// <br/>
        /// should go into underlying <see cref="ijabj{T}"/>, so they can be repeated by <see cref="aizfd"/>.
        /// </summary>
        public struct qwdlf
        {
            /// <summary>
            /// Initializes new instance of <see cref="qwdlf"/> type. 
            /// </summary>
            /// <param name="handler">Handler - callback.</param>
            /// <param name="userState">Custom object that can be passed into callback.</param>
            public qwdlf(SendOrPostCallback handler, object userState)
            {
                this.handler = handler;
                this.userState = userState;
                // Each callback gets its own rekzx holder, so its result or exception can be
                // observed separately from the others.
                this.rekzx = new clydx<bcxzt>();
            }

            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily")]
            /// <summary>
            /// Run user callback (<see cref="handler"/>) and store the result to <see cref="rekzx"/>
            /// <br/>
            /// on success or store exception to <see cref="rekzx"/> on failure.
            /// </summary>
            public void bgzxi()
            {
                try
                {
                    handler(userState);
                    // The result is stored only after the handler returns without throwing.
                    rekzx.xoeaw(bcxzt.Value);
                }
                catch (Exception exception)
                {

                    // The exception is recorded, not rethrown, so the caller of bgzxi keeps going.
                    rekzx.eblja(exception);
                }
            }

            /// <summary>
            /// Callback handler to pass.
            /// </summary>
            [oasrs]
            private SendOrPostCallback handler;

            /// <summary>
            /// Object - state parameter to callback.
            /// </summary>
            [oasrs]
            private object userState;

            /// <summary>
            /// Wraps deferred result and exception if the callback fails.
            /// </summary>
            [oasrs]
            public clydx<bcxzt> rekzx;
        }
        #endregion
        #endregion
    }

    internal static class zuerf
    {
        /// <summary>
        /// Default length of <see cref="IAsyncEnumerator{T}"/> cache.
        /// </summary>
        const int rwmbf = 8;

        /// <summary>
        /// Gets a read-only cache with async enumerator layout that could be supplied to
        /// multiple consumers.
        /// </summary>
        /// <remarks>
        /// Allows wrapping an <see cref="IEnumerable{T}"/> as if it were an <see cref="IAsyncEnumerable{T}"/>.
        /// All values <see cref="T:System.Threading.Tasks.ValueTask{bool}"/> returned by <see cref="IAsyncEnumerator{T}.MoveNext(System.Threading.CancellationToken)"/>
        /// have been completed.
        /// <br/>
        /// <para/>
        /// This implementation may block on the current thread while waiting for the cache window (length) to slide forward.
        /// </remarks>
        /// <param name="capacity">
        /// The cache capacity.
        /// </param>
        public static xtgwq<T, mcggl<T>> ufrew<T>(int capacity = rwmbf)
        {
            // When no capacity is passed, the cache is built with capacity 8, for example through
            // ufrew<int>().
            return new xtgwq<T, mcggl<T>>(capacity);
        }

        /// <summary>
        /// Gets a read-only cache with async enumerator layout that could be supplied to
        /// multiple consumers.
        /// </summary>
        /// <remarks>
        /// Allows wrapping an <see cref="IEnumerable{T}"/> as if it were an <see cref="IAsyncEnumerable{T}"/>.
        /// All values <see cref="T:System.Threading.Tasks.ValueTask{bool}"/> returned by <see cref="IAsyncEnumerator{T}.MoveNext(System.Threading.CancellationToken)"/>
        /// have been completed.
        /// <br/>
        /// <para/>
        /// This implementation will use a <see cref="TaskCompletionSource{TResult}"/> to await on a synchronous enumerator
        /// while waiting for the cache window (length) to slide forward.
        /// </remarks>
        public static xtgwq<T, gdnhe<T>> xtkvv<T>(supgy<T> source)
        {
            // Both ctomz flags are always combined. This overload takes no capacity.
            return new xtgwq<T, gdnhe<T>>(source, ctomz.dfmavafdvb | ctomz.ufjoaik);
        }

        /// <summary>
        /// Gets a read-only cache with async enumerator layout that could be supplied to
        /// multiple consumers.
        /// </summary>
        /// <remarks>
        /// Allows wrapping an <see cref="IEnumerable{T}"/> as if it were an <see cref="IAsyncEnumerable{T}"/>.
        /// All values <see cref="T:System.Threading.Tasks.ValueTask{bool}"/> returned by <see cref="IAsyncEnumerator{T}.MoveNext(System.Threading.CancellationToken)"/>
        /// have been completed.
        /// <br/>
        /// <para/>
        /// This implementation may block on the current thread while waiting for the cache window (length) to slide forward.
        /// </remarks>
        /// <param name="capacity">
        /// The cache capacity.
        /// </param>
        public static xtgwq<T, mcggl<T>> rerdq<T>(int capacity = rwmbf)
        {
            // This delegates to ufrew, so both methods always build the same kind of cache.
            return ufrew<T>(capacity);
        }

        /// <summary>
        /// Gets a read-only cache with async enumerator layout that could be supplied to
        /// multiple consumers.
        /// </summary>
        /// <remarks>
        /// Allows wrapping an <see cref="IEnumerable{T}"/> as if it were an <see cref="IAsyncEnumerable{T}"/>.
        /// All values <see cref="T:System.Threading.Tasks.ValueTask{bool}"/> returned by <see cref="IAsyncEnumerator{T}.MoveNext(System.Threading.CancellationToken)"/>
        /// have been completed.
        /// <br/>
        /// <para/>
        /// This implementation will use a <see cref="TaskCompletionSource{TResult}"/> to await on a synchronous enumerator
        /// while waiting for the cache window (length) to slide forward.
        /// </remarks>
        public static xtgwq<T, gdnhe<T>> ruvqc<T>(supgy<T> source)
        {
            // This delegates to xtkvv, so both share the same ctomz flag combination.
            return xtkvv<T>(source);
        }
    }
}
