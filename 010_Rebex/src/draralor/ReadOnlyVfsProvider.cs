using System;
using Rebex.IO.FileSystem;

namespace draralor
{
    /// <summary>
    /// Makes underlying file system read-only. Essentially throws <see cref="FileSystemIsReadOnlyException"/> whenever there is an attempt to make any changes.
    /// You may define custom behavior on the change events.
    /// </summary>
    internal class ReadOnlyVfsProvider : cstck
    {
        /// <summary>
        /// Every rejection in this class uses this message, whether it comes from an operation
        /// override or from an event handler.
        /// </summary>
        public const string ReadOnlyMessage = "Operation is not supported on read-only file system.";
        private readonly DecoratorBehavior decoratorBehavior;

        /// <summary>
        /// Handlers are attached to the wrapped provider here and detached only in qkmcv when
        /// disposing is true.
        /// </summary>
        public ReadOnlyVfsProvider(mhcfz vfsProvider)
            : base(vfsProvider)
        {
            decoratorBehavior = DecoratorBehavior.Default; // setting default behavior to throw FileSystemIsReadOnlyException on every operation
            RegisterEventHandlers(); // registering possible change events
        }

        /// <summary>
        /// Chaining runs the first constructor, which registers handlers with the default behavior.
        /// The field is then replaced, and handlers read it at call time, so they use the given
        /// behavior. A null behavior falls back to Default.
        /// </summary>
        public ReadOnlyVfsProvider(mhcfz vfsProvider, DecoratorBehavior behavior)
            : this(vfsProvider)
        {
            decoratorBehavior = behavior ?? DecoratorBehavior.Default;
        }

        // CHANGE EVENTS:

        /// <inheritdoc />
        public override mjaeq fvsyz(mjaeq sourceNode, mjaeq destinationNode)
        {
            mxqfd();
            // The move rule receives the source node's uspbh and the destination node. The call is
            // forwarded only when the rule returns false.
            CheckMove(sourceNode.uspbh, destinationNode);

            return jqnyc.fvsyz(sourceNode, destinationNode);
        }

        /// <inheritdoc />
        public override mjaeq tpbco(dxtkw path, mjaeq destinationNode)
        {
            mxqfd();
            CheckMove(path, destinationNode);

            return jqnyc.tpbco(path, destinationNode);
        }

        /// <inheritdoc />
        public override mjaeq jfksa(mjaeq targetNode, mjaeq sourceToConcatNode)
        {
            mxqfd();
            // This operation and the ones below that throw unconditionally cannot be allowed
            // through DecoratorBehavior. No rule is consulted.
            throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override mjaeq gpujf(mjaeq parentNode, dxtkw directoryPath)
        {
            mxqfd();
            throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override mjaeq dosdi(dxtkw parentPath, mjaeq directoryNode)
        {
            mxqfd();
            throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override mjaeq qbcbc(mjaeq parentNode, mjaeq fileNode)
        {
            mxqfd();
            throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override mjaeq vagwu(dxtkw parentPath, dxtkw filePath)
        {
            mxqfd();
            throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override mjaeq rqyxv(dxtkw parentPath, mjaeq fileNode)
        {
            mxqfd();
            throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override mjaeq asukq(mjaeq parentNode, dxtkw filePath)
        {
            mxqfd();
            throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override mjaeq zlays(mjaeq node)
        {
            mxqfd();
            // The delete rule receives node.uspbh. Returning true from DeleteNode rejects the call
            // before it reaches jqnyc.
            CheckDelete(node.uspbh);

            return jqnyc.zlays(node);
        }

        /// <inheritdoc />
        public override mjaeq dvsxl(dxtkw nodePath)
        {
            mxqfd();
            CheckDelete(nodePath);

            return jqnyc.dvsxl(nodePath);
        }

        /// <inheritdoc />
        public override mjaeq ljqhx(mjaeq node, string newName)
        {
            mxqfd();
            throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override mjaeq xpayb(dxtkw path, string newName)
        {
            mxqfd();
            throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override mjaeq luhmi(mjaeq node, NodeAttributes value)
        {
            mxqfd();
            throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override mjaeq faejy(dxtkw nodePath, NodeAttributes value)
        {
            mxqfd();
            throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override mjaeq wiqxe(mjaeq node, NodeTimeInfo value)
        {
            mxqfd();
            throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override mjaeq aqbzi(dxtkw nodePath, NodeTimeInfo value)
        {
            mxqfd();
            throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override void qudog<T>(object context, string contentKey, T value)
        {
            mxqfd();
            throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override mjaeq qrwne(mjaeq node, NodeContent value)
        {
            mxqfd();
            // SetContent is checked before forwarding, so a rejected call leaves the wrapped
            // provider untouched.
            CheckSetContent(node.uspbh, value);

            return jqnyc.qrwne(node, value);
        }

        /// <inheritdoc />
        public override mjaeq iynxi(dxtkw nodePath, NodeContent value)
        {
            mxqfd();
            CheckSetContent(nodePath, value);

            return jqnyc.iynxi(nodePath, value);
        }

        // FILE STREAM OPERATIONS:

        /// <inheritdoc />
        public override arifr trqzn(string context, arifr node, rppwj fileAccess)
        {
            mxqfd();
            // This call depends only on the DeleteNodeBytes rule. The node and access mode are not
            // passed to it, so the rule cannot vary per file.
            if (decoratorBehavior.DeleteNodeBytes())
                throw new FileSystemIsReadOnlyException(ReadOnlyMessage);

            return jqnyc.trqzn(context, node, fileAccess);
        }

        /// <inheritdoc />
        public override xnque gunyl(string context, arifr node, rppwj fileAccess)
        {
            mxqfd();
            // This stream operation has no rule and is always rejected.
            throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override xupth oaadk(string context, arifr node, rppwj fileAccess)
        {
            mxqfd();
            // OpenStream is consulted without the access mode, so one decision covers every open
            // through oaadk.
            if (decoratorBehavior.OpenStream())
                throw new FileSystemIsReadOnlyException(ReadOnlyMessage);

            return jqnyc.oaadk(context, node, fileAccess);
        }

        // OTHER OPERATIONS:

        /// <inheritdoc />
        public override mhcfz yevym(mhcfz vfsProvider)
        {
            mxqfd();
            // The behavior is copied, not shared. Later changes to this instance's delegates do
            // not reach the new wrapper, and changes to the copy do not reach this one.
            var behavior = new DecoratorBehavior(decoratorBehavior); // passing the same behavior to the wrapping VFS provider
            return new ReadOnlyVfsProvider(vfsProvider, behavior);
        }

        /// <inheritdoc />
        public override NodeContent wmzwf(mjaeq parentNode, NodeContentParameters parameters)
        {
            mxqfd();
            CheckContentParameters(parameters);

            // Write access is rejected before the base call, so a write-capable content object is
            // never created.
            return base.wmzwf(parentNode, parameters).iqbeh();
        }

        private static void CheckContentParameters(NodeContentParameters parameters)
        {
            if (IsWriteAccess(parameters))
                throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
        }

        private static bool IsWriteAccess(NodeContentParameters parameters)
        {
            // The test is bitwise, so a combined read and write request also counts as write
            // access and is rejected.
            return (parameters.AccessType & NodeContentAccess.Write) == NodeContentAccess.Write;
        }

        /// <inheritdoc />
        public override NodeContent wqnyg(dxtkw nodePath, NodeContentParameters parameters)
        {
            CheckContentParameters(parameters);

            return base.wqnyg(nodePath, parameters).iqbeh();
        }

        /// <inheritdoc />
        protected override void qkmcv(bool disposing)
        {
            // When not disposing, handlers stay attached to jqnyc and base.qkmcv is not called.
            if (!disposing)
                return;

            // Detaching happens before base disposal so jqnyc no longer calls into this instance
            // afterwards.
            UnregisterEventHandlers();
            base.qkmcv(disposing);
        }
        
        private void CheckSetContent(dxtkw path, NodeContent content)
        {
            if (decoratorBehavior.SetContent(path, content))
                throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
        }

        private void CheckDelete(dxtkw path)
        {
            if (decoratorBehavior.DeleteNode(path))
                throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
        }

        /// <summary>
        /// path is the node's current location and node is the destination. A true result from
        /// MoveNode rejects the move.
        /// </summary>
        private void CheckMove(dxtkw path, mjaeq node)
        {
            if (decoratorBehavior.MoveNode(path, node))
                throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
        }
        
        /// <summary>
        /// These subscriptions must match UnregisterEventHandlers one for one. Otherwise a disposed
        /// wrapper keeps rejecting changes on jqnyc.
        /// </summary>
        private void RegisterEventHandlers()
        {   // to call Behavior delegate on event
            jqnyc.dsfrj += OnParentNodeEvent;
            // Events wired straight to RejectChange have no rule and are always refused.
            jqnyc.bdxpt += RejectChange;
            jqnyc.svuiq += RejectChange;
            jqnyc.xrvyi += OnDeleting;
            jqnyc.soisr += RejectChange;
            jqnyc.qmtpc += RejectChange;
            jqnyc.bfsuo += RejectChange;
            jqnyc.qxgvw += RejectChange;
            jqnyc.nxvvl += OnContentChanging;
        }
        
        private void OnDeleting(object sender, knoka<mjaeq> e)
        {
            if (decoratorBehavior.DeleteNode(e.Value.uspbh))
                RejectChange(sender, e);
        }
        
        /// <summary>
        /// The rule receives the parent's uspbh and the node itself.
        /// </summary>
        private void OnParentNodeEvent(object sender, knoka<mjaeq> e)
        {   // A node without a parent is always rejected.
            if (e.Value.ztjlc == null || decoratorBehavior.MoveNode(e.Value.ztjlc.uspbh, e.Value))
                RejectChange(sender, e);
        }
        
        /// <summary>
        /// Rejection works by throwing from inside the event, so the exception reaches whoever
        /// raised it on jqnyc.
        /// </summary>
        private void RejectChange(object sender, System.EventArgs e)
        {
            throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
        }

        private void UnregisterEventHandlers()
        {   // to not call Behavior delegate on event any more
            jqnyc.dsfrj -= OnParentNodeEvent;
            jqnyc.bdxpt -= RejectChange;
            jqnyc.svuiq -= RejectChange;
            jqnyc.xrvyi -= OnDeleting;
            jqnyc.soisr -= RejectChange;
            jqnyc.qmtpc -= RejectChange;
            jqnyc.bfsuo -= RejectChange;
            jqnyc.qxgvw -= RejectChange;
            jqnyc.nxvvl -= OnContentChanging;
        }

        /// <summary>
        /// Item1 is the node and Item2 is the new content. These are passed to the same SetContent
        /// rule as the qrwne and iynxi overrides.
        /// </summary>
        private void OnContentChanging(object sender, knoka<Tuple<mjaeq, NodeContent>> e)
        {
            if (decoratorBehavior.SetContent(e.Value.Item1.uspbh, e.Value.Item2))
                RejectChange(sender, e);
        }
        
        /// <summary>
        /// Decorator behavior for the decorator <see cref="ReadOnlyVfsProvider"/> class.
        /// </summary>
        public class DecoratorBehavior
        {   // needed for declaring settable Func delegates
            
            // Funcs for creating delegates
            private static Func<dxtkw, mjaeq, bool> defaultMoveNode = (_, __) => true;
            /// <summary>
            /// These defaults return true, so a fresh DecoratorBehavior rejects every checked
            /// change until a delegate is replaced.
            /// </summary>
            private static Func<dxtkw, bool> defaultDeleteNode = _ => true;
            private static Func<dxtkw, NodeContent, bool> defaultSetContent = (_, __) => true;
            private static Func<bool> defaultOpenStream = () => true;
            private static Func<bool> defaultDeleteNodeBytes = () => true;

            /// <summary>
            /// Initializes a new instance of the <see cref="ReadOnlyVfsProvider.DecoratorBehavior"/> class.
            /// By default, all the <see cref="ReadOnlyVfsProvider"/> change events are disallowed, which is the same behavior as <see cref="DecoratorBehavior.Default"/>.
            /// </summary>
            public DecoratorBehavior()
            {
                // The defaults must be assigned before defaultBehavior is built. Static
                // initializers run in textual order, and the delegate fields are declared above
                // it.
                MoveNode = defaultMoveNode;
                DeleteNode = defaultDeleteNode;
                SetContent = defaultSetContent;
                OpenStream = defaultOpenStream;
                DeleteNodeBytes = defaultDeleteNodeBytes;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ReadOnlyVfsProvider.DecoratorBehavior"/> class.
            /// </summary>
            /// <param name="originalDecoratorBehavior">The <see cref="ReadOnlyVfsProvider.DecoratorBehavior"/> object to copy from.</param>
            /// <exception cref="System.ArgumentNullException">If <paramref name="originalDecoratorBehavior"/> is null.</exception>
            public DecoratorBehavior(DecoratorBehavior originalDecoratorBehavior)
            {
                if (originalDecoratorBehavior is null)
                    throw new ArgumentNullException(nameof(originalDecoratorBehavior));

                // The copy shares delegate references. Only later reassignment of a property is
                // independent between the two objects.
                MoveNode = originalDecoratorBehavior.MoveNode;
                DeleteNode = originalDecoratorBehavior.DeleteNode;
                SetContent = originalDecoratorBehavior.SetContent;
                OpenStream = originalDecoratorBehavior.OpenStream;
                DeleteNodeBytes = originalDecoratorBehavior.DeleteNodeBytes;
            }

            /// <summary>
            /// Gets or sets the delegate for move node event of the decorator <see cref="ReadOnlyVfsProvider"/> class.
            /// It is a <see cref="Func{T, TResult}"/> predicate (returning a <see cref="bool"/> value).
            /// The first parameter of <see cref="Func{T, TResult}"/> stands for the old node path. The second parameter of <see cref="Func{T, TResult}"/> stands for the destination node.
            /// Returning <c>true</c> from the delegate cancels the event; otherwise the event is allowed.
            /// </summary>
            public Func<dxtkw, mjaeq, bool> MoveNode
            {
                get; set;
            }

            /// <summary>
            /// Gets or sets the delegate for delete node event of the decorator <see cref="ReadOnlyVfsProvider"/> class.
            /// It is a <see cref="Func{T, TResult}"/> predicate (returning a <see cref="bool"/> value).
            /// The parameter of <see cref="Func{T, TResult}"/> stands for the entity path.
            /// Returning <c>true</c> from the delegate cancels the event; otherwise the event is allowed.
            /// </summary>
            public Func<dxtkw, bool> DeleteNode
            {
                get; set;
            }

            /// <summary>
            /// Gets or sets the delegate for open stream event of the decorator <see cref="ReadOnlyVfsProvider"/> class.
            /// It is a <see cref="Func{TResult}"/> predicate (returning a <see cref="bool"/> value).
            /// Returning <c>true</c> from the delegate cancels the event; otherwise the event is allowed.
            /// </summary>
            public Func<bool> OpenStream
            {
                get; set;
            }

            /// <summary>
            /// Gets or sets the delegate for delete node bytes event of the decorator <see cref="ReadOnlyVfsProvider"/> class.
            /// It is a <see cref="Func{TResult}"/> predicate (returning a <see cref="bool"/> value).
            /// Returning <c>true</c> from the delegate cancels the event; otherwise the event is allowed.
            /// </summary>
            public Func<bool> DeleteNodeBytes
            {
                get; set;
            }

            /// <summary>
            /// Gets or sets the delegate for set node event of the decorator <see cref="ReadOnlyVfsProvider"/> class.
            /// It is a <see cref="Func{T, TResult}"/> predicate (returning a <see cref="bool"/> value).
            /// The first parameter of <see cref="Func{T, TResult}"/> stands for the content path. The second parameter of <see cref="Func{T, TResult}"/> stands for the content.
            /// Returning <c>true</c> from the delegate cancels the event; otherwise the event is allowed.
            /// </summary>
            public Func<dxtkw, NodeContent, bool> SetContent
            {
                get; set;
            }

            /// <summary>
            /// Gets the default behavior which disallows all change events.
            /// </summary>
            public static DecoratorBehavior Default
            {
                get { return defaultBehavior; }
            }

            /// <summary>
            /// One shared instance with settable delegates. Assigning a property on Default changes
            /// it for every provider that was given Default.
            /// </summary>
            private static readonly DecoratorBehavior defaultBehavior = new DecoratorBehavior();
        }
    }
}
