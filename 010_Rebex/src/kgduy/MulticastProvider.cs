/*
 * Abstract base for virtual file-system providers. Derived classes complete it by implementing
 * per-node hooks for attributes, time info, length, content and children, and for setting content,
 * attributes and time info. The constructor checks the protocol name, builds a prefix by adding a
 * colon, runs four setup helpers, copies any root nodes, creates the runtime state and notifier,
 * picks a filter delegate from a settings flag, settles a timeout and then passes the instance to
 * etzds. Each operation has Starting, Executing and Completed handler fields, exposed as events
 * whose accessors update them without locks. Two providers are equal when they are the same object
 * or share a prefix.
 */
namespace kgduy {
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using Rebex.IO.FileSystem;

    /// <summary>
    /// Abstract VfsProvider implementation that can be used as a base for the IVfsProvider Implementations.
    /// </summary>
    internal abstract partial class MulticastProvider : szxyx, cvgfb, bcgul, azkei, IDisposable, eaqag, xhimu, fzbqd, IEquatable<MulticastProvider>
    {
        #region Named strings

        /// <summary>
        /// Message texts kept as public constants. A const is copied into every assembly that reads
        /// it, so editing one reaches those assemblies only after they are recompiled.
        /// </summary>
        public const string cjpba = "Node already exists.";
        public const string lrubn = "IVfsProvider does not support this node.";
        public const string crgst = "Could not adopt detached node.";
        public const string jgswp = "Could not provide children nodes  - node is not directory.";
        public const string nltyz = "Extended property - link node target";
        public const string vwick = "Operation is not supported on the root node.";
        public const string qhiul = "Could not initialize root nodes.";
        public const string epwqn = "VfsProvider operation canceled by the user.";
        /// <summary>
        /// This message and the next go together: this one covers a copy or move whose target is
        /// the node itself, the next a target inside the source directory's own subtree.
        /// </summary>
        public const string ngkid = "Cannot copy/move a node to itself.";
        public const string wzdtk = "Cannot copy/move a directory to its own subdirectory.";

        #endregion

        public const long nstax = 0;

        private const Int32 WaitTime = 1;

        private readonly dmzij _notifier;
        /// <summary>
        /// Null when the main constructor is given a null array. The other constructors pass an
        /// empty array, so through them this is an empty list.
        /// </summary>
        private readonly List<foclg> _roots;
        /// <summary>
        /// Chosen once in the constructor, from _settings.obqel, between pwbzb and iwbme. Being
        /// readonly, it stays fixed for the provider's lifetime.
        /// </summary>
        private readonly Func<knssf, Boolean> _filter;
        /// <summary>
        /// The protocol name plus a colon, so "mem" gives "mem:". Equals compares this field, and
        /// ipcky returns it.
        /// </summary>
        private readonly String _protocolPrefix;
        private readonly vdral _runtimeState;
        /// <summary>
        /// Never null after construction, because a null settings argument is replaced by a new
        /// frtdk.
        /// </summary>
        private readonly frtdk _settings;
        private xgefa _extension;
        private Boolean _isInitialized;

        /// <summary>
        /// Tables keyed by NodeType in which each delegate takes two foclg nodes and produces one.
        /// None of them is assigned in the constructor body, so they stay null unless a setup
        /// helper or other code fills them.
        /// </summary>
        private Dictionary<Rebex.IO.FileSystem.NodeType, Func<foclg, foclg, foclg>> _redirectionOverrides;
        private Dictionary<Rebex.IO.FileSystem.NodeType, Func<foclg, foclg, foclg>> _redirectionTargets;
        private Boolean _isPresentationEnabled;
        /// <summary>
        /// Maps a node type to a function that builds a node from a String, an sxwyv and an xkjyn
        /// value.
        /// </summary>
        private Dictionary<Rebex.IO.FileSystem.NodeType, Func<String, sxwyv, xkjyn, foclg>> _nodeFactories;
        private Dictionary<Rebex.IO.FileSystem.NodeType, Func<foclg, foclg, foclg>> _combinators;
        private Boolean _isCachingEnabled;
        /// <summary>
        /// Not readonly, but set in the constructor from _settings.thcqd with a new xnvhl as the
        /// fallback, so it starts out non-null.
        /// </summary>
        private uxvgr _timeout;
        /// <summary>
        /// Read through elslc. Its setter is private, so only this class can replace it.
        /// </summary>
        private szxyx _innerProvider;

        /// <summary>
        /// Backing delegates for the events below, three per operation. Completed fields take gxxop
        /// arguments, Starting and Executing fields take ghgib arguments, and the type argument
        /// differs per operation.
        /// </summary>
        private EventHandler<gxxop<Object>> _refreshCompleted;
        private EventHandler<ghgib<sxwyv>> _refreshStarting;
        private EventHandler<ghgib<sxwyv>> _refreshExecuting;
        private EventHandler<gxxop<IEnumerable<knssf>>> _rootsCompleted;
        private EventHandler<ghgib<goths<IEnumerable<knssf>, IEnumerable<foclg>>>> _rootsStarting;
        private EventHandler<ghgib<goths<IEnumerable<knssf>, IEnumerable<foclg>>>> _rootsExecuting;
        private EventHandler<gxxop<knssf>> _nodeCompleted;
        private EventHandler<ghgib<goths<knssf, foclg>>> _nodeStarting;
        private EventHandler<ghgib<goths<knssf, foclg>>> _nodeExecuting;
        private EventHandler<gxxop<foclg>> _existsCompleted;
        private EventHandler<ghgib<goths<foclg, Boolean>>> _existsStarting;
        private EventHandler<ghgib<goths<foclg, Boolean>>> _existsExecuting;
        private EventHandler<gxxop<foclg>> _deleteCompleted;
        private EventHandler<ghgib<foclg>> _deleteStarting;
        private EventHandler<ghgib<foclg>> _deleteExecuting;
        /// <summary>
        /// The rename stages differ: Starting and Completed use a goths of String and foclg, while
        /// Executing uses a goths of two foclg nodes.
        /// </summary>
        private EventHandler<gxxop<goths<String, foclg>>> _renameCompleted;
        private EventHandler<ghgib<goths<String, foclg>>> _renameStarting;
        private EventHandler<ghgib<goths<foclg, foclg>>> _renameExecuting;
        private EventHandler<gxxop<foclg>> _pathCompleted;
        private EventHandler<ghgib<goths<foclg, knssf>>> _pathStarting;
        private EventHandler<ghgib<goths<foclg, knssf>>> _pathExecuting;
        private EventHandler<gxxop<goths<foclg, foclg>>> _copyCompleted;
        /// <summary>
        /// Copy Starting takes a three-part qmnxf of knssf and two foclg values, one element more
        /// than copy Executing and Completed.
        /// </summary>
        private EventHandler<ghgib<qmnxf<knssf, foclg, foclg>>> _copyStarting;
        private EventHandler<ghgib<goths<foclg, foclg>>> _copyExecuting;
        private EventHandler<gxxop<goths<foclg, foclg>>> _moveCompleted;
        private EventHandler<ghgib<goths<foclg, foclg>>> _moveStarting;
        private EventHandler<ghgib<goths<foclg, foclg>>> _moveExecuting;
        private EventHandler<gxxop<foclg>> _releaseCompleted;
        private EventHandler<ghgib<foclg>> _releaseStarting;
        private EventHandler<ghgib<foclg>> _releaseExecuting;
        private EventHandler<gxxop<goths<foclg, Rebex.IO.FileSystem.NodeContent>>> _setContentCompleted;
        private EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeContent>>> _setContentStarting;
        /// <summary>
        /// For setting content, Starting and Completed pair the node with its NodeContent, but
        /// Executing carries only the node.
        /// </summary>
        private EventHandler<ghgib<foclg>> _setContentExecuting;
        private EventHandler<gxxop<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>> _setAttributesCompleted;
        private EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>> _setAttributesStarting;
        private EventHandler<ghgib<foclg>> _setAttributesExecuting;
        private EventHandler<gxxop<goths<foclg, String>>> _getPropertyCompleted;
        private EventHandler<ghgib<qmnxf<foclg, String, Object>>> _getPropertyStarting;
        private EventHandler<ghgib<qmnxf<foclg, String, Object>>> _getPropertyExecuting;
        private EventHandler<gxxop<qmnxf<foclg, String, Object>>> _setPropertyCompleted;
        private EventHandler<ghgib<qmnxf<foclg, String, Object>>> _setPropertyStarting;
        private EventHandler<ghgib<goths<foclg, String>>> _setPropertyExecuting;
        private EventHandler<gxxop<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>> _setTimeInfoCompleted;
        private EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>> _setTimeInfoStarting;
        private EventHandler<ghgib<foclg>> _setTimeInfoExecuting;
        private EventHandler<gxxop<foclg>> _lengthCompleted;
        private EventHandler<ghgib<goths<foclg, Int64>>> _lengthStarting;
        private EventHandler<ghgib<goths<foclg, Int64>>> _lengthExecuting;
        private EventHandler<gxxop<foclg>> _attributesCompleted;
        private EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>> _attributesStarting;
        private EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>> _attributesExecuting;
        private EventHandler<gxxop<foclg>> _timeInfoCompleted;
        private EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>> _timeInfoStarting;
        private EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>> _timeInfoExecuting;
        private EventHandler<gxxop<foclg>> _childrenCompleted;
        /// <summary>
        /// The children stages carry the node, a NodeType filter and the child sequence together in
        /// one qmnxf.
        /// </summary>
        private EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, IEnumerable<foclg>>>> _childrenStarting;
        private EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, IEnumerable<foclg>>>> _childrenExecuting;
        private EventHandler<gxxop<goths<foclg, Rebex.IO.FileSystem.NodeContentParameters>>> _contentCompleted;
        private EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> _contentStarting;
        private EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> _contentExecuting;
        private Object _userState;
        private String _description;

        /// <summary>
        /// Obtains the attributes of the node.
        /// </summary>
        /// <param name="node">Node in question.</param>
        /// <returns>Current node attributes.</returns>
        protected abstract NodeAttributes jzeyl(foclg node);

        /// <summary>
        /// Obtains the time info of the node.
        /// </summary>
        /// <param name="node">Node in question.</param>
        /// <returns>Current node time info.</returns>
        protected abstract NodeTimeInfo anvab(foclg node);

        protected abstract foclg xakna(sxwyv source, sxwyv destination);

        protected abstract foclg hzkvi(sxwyv source, yzbez destination);
        
        protected abstract foclg ugrmn(sxwyv path, daadd options);

        protected abstract foclg xzvil(String name, sxwyv path);
        
        /// <summary>
        /// Obtains the children of the node.
        /// </summary>
        /// <param name="path">Node in question.</param>
        /// <param name="filter">Types of nodes to return.</param>
        /// <returns>Children nodes.</returns>
        protected abstract IEnumerable<foclg> nxlqs(sxwyv path, Rebex.IO.FileSystem.NodeType filter);
        
        protected abstract foclg pqlka(foclg node);
        
        protected abstract Boolean guxfm(foclg node);
        
        /// <summary>
        /// Obtains the content length of the node.
        /// </summary>
        /// <param name="node">Node in question.</param>
        /// <returns>File content length.</returns>
        protected abstract Int64 ytigx(foclg node);
        
        /// <summary>
        /// Obtains the content of the node.
        /// </summary>
        /// <param name="node">Node in question.</param>
        /// <param name="parameters">Additional content parameters.</param>
        /// <returns>Content for the node.</returns>
        protected abstract NodeContent jpjpr(foclg node, NodeContentParameters parameters);

        protected abstract sxwyv uvimd();

        protected abstract foclg kdznn(foclg node, String name);

        /// <summary>
        /// Sets the content of the node.
        /// </summary>
        /// <param name="node">Node in question.</param>
        /// <param name="content">New content.</param>
        /// <returns>Resulting node.</returns>
        protected abstract foclg zouul(foclg node, NodeContent content);

        /// <summary>
        /// Sets the attributes of the node.
        /// </summary>
        /// <param name="node">Node in question.</param>
        /// <param name="attributes">Updated attributes of the node.</param>
        /// <returns>Node with updated attributes.</returns>
        protected abstract foclg qnavc(foclg node, Rebex.IO.FileSystem.NodeAttributes attributes);

        /// <summary>
        /// Sets the time info of the node.
        /// </summary>
        /// <param name="node">Node in question.</param>
        /// <param name="timeInfo">Updated time info of the node.</param>
        /// <returns>Node with updated time info.</returns>
        protected abstract foclg aimap(foclg node, NodeTimeInfo timeInfo);

        /// <summary>
        /// Initializes the provider with a protocol name, settings and root nodes.
        /// </summary>
        /// <param name="protocolName">Name of the protocol / provider.</param>
        /// <param name="settings">Additional settings.</param>
        /// <param name="rootNodes">Initial root nodes.</param>
        /// <exception cref="ArgumentNullException">Argument <paramref name="protocolName"/> was null.</exception>
        /// <exception cref="ArgumentException">Argument <paramref name="protocolName"/> was empty.</exception>
        protected MulticastProvider(String protocolName, frtdk settings, params foclg[] rootNodes)
        {
            // Validation happens before any field is set, so a bad name fails without running the
            // setup helpers.
            if (protocolName == null) throw new ArgumentNullException("protocolName");
            // Only the exact empty string is rejected here. A name made of spaces passes and
            // yields a prefix such as "  :". The exception is built with the parameter name as its
            // message.
            if (protocolName.Equals(String.Empty)) throw new ArgumentException("protocolName");
            _settings = settings ?? new frtdk();
            // tmvnh is set before the prefix because the prefix is built by reading tmvnh back.
            // With "mem", the prefix becomes "mem:".
            tmvnh = protocolName;
            _protocolPrefix = tmvnh + ":";
            // Presentation, initialization and caching all start disabled, and nothing in this
            // constructor turns them on.
            _isPresentationEnabled = false;
            _isInitialized = false;
            _isCachingEnabled = false;

            // These four helpers run before _roots, _runtimeState, _notifier, _filter and _timeout
            // are assigned below. Any of them that read those fields would therefore see null.
            rlhke();
            lqygg();
            otxju();
            fzzwt();

            if (rootNodes != null)
            {
                _roots = new List<foclg>();
                // AddRange copies the array's elements into a new list, so later changes to the
                // caller's array do not reach _roots. Duplicate and null entries are kept as
                // given.
                _roots.AddRange(rootNodes);
            }

            _runtimeState = new vdral();
            _notifier = new dmzij();
            _notifier.hypgk(bszev);
            // The cast on pwbzb gives the conditional expression a delegate type, which two bare
            // method groups would not have. When obqel is false, iwbme is used.
            _filter = _settings.obqel ? (Func<knssf, Boolean>)pwbzb : iwbme;

            uxvgr timeout = _settings.thcqd;
            // A timeout missing from the settings falls back to a new xnvhl, so _timeout is never
            // null once the constructor finishes.
            if (timeout == null) timeout = new xnvhl();
            _timeout = timeout;

            // Runs last, after every field this body sets. It receives this from a base
            // constructor, so a derived class's own constructor body has not run yet and that
            // class's fields still hold their defaults.
            etzds(this, false);
        }

        /// <summary>
        /// Initializes the provider with a protocol name.
        /// </summary>
        /// <param name="protocolName">Name of the protocol / provider.</param>
        protected MulticastProvider(String protocolName): this(protocolName, null, new foclg[] {})
        { }

        /// <summary>
        /// Initializes the provider with a protocol name and settings.
        /// </summary>
        /// <param name="protocolName">Name of the protocol / provider.</param>
        /// <param name="settings">Additional settings.</param>
        protected MulticastProvider(String protocolName, frtdk settings) : this(protocolName, settings, new foclg[] { })
        { }
        
        /// <summary>
        /// Initializes the provider with a protocol name and root nodes.
        /// </summary>
        /// <param name="protocolName">Name of the protocol / provider.</param>
        /// <param name="rootNodes">Initial root nodes.</param>
        protected MulticastProvider(String protocolName, params foclg[] rootNodes): this(protocolName, null, rootNodes)
        { }

        /// <summary>
        /// Obtains the prefix of the provider.
        /// </summary>
        /// <remarks>It's the protocol name followed by a colon.</remarks>
        public virtual knssf ipcky { get { return (knssf)_protocolPrefix; } }

        /// <summary>
        /// Obtains additional settings.
        /// </summary>
        public frtdk vwjni
        {
            get { return _settings; }
        }

        /// <summary>
        /// Returns _innerProvider, which only code inside this class can change, through the
        /// private setter.
        /// </summary>
        public szxyx elslc
        {
            get { return _innerProvider; }
            private set { _innerProvider = value; }
        }

        /// <summary>
        /// Obtains the runtime state of the provider.
        /// </summary>
        public vdral ecwup
        {
            get { return _runtimeState; }
        }

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="other">Object to be compared with this instance.</param>
        /// <returns>Comparison result.</returns>
        /// <remarks>Objects are considered to be equal when they're the same object, or when the other one is not null and their prefixes are the same.</remarks>
        public Boolean Equals(MulticastProvider other)
        {
            // The reference check comes first and short-circuits. Otherwise String.Equals compares
            // the prefixes ordinally and case-sensitively, so "mem:" matches "mem:" from another
            // instance but not "MEM:". The field is compared rather than the virtual ipcky, so
            // overriding ipcky does not change equality.
            return other != null && ((Object)this == (Object)other || String.Equals(_protocolPrefix, other._protocolPrefix));
        }

        /// <summary>
        /// Completion event for refresh. Like every event below, it replaces the default accessors
        /// with an explicit lock-free loop over its backing field.
        /// </summary>
        public event EventHandler<gxxop<Object>> utomr
        {
            // Reads the field once, builds the combined delegate, and publishes it with
            // CompareExchange only if the field still holds what was read. If another thread
            // changed the field first, CompareExchange returns that newer value, which becomes the
            // base for the next attempt, so no concurrent subscription is lost.
            add { EventHandler<gxxop<Object>> eventHandler = _refreshCompleted; while (true) { EventHandler<gxxop<Object>> prevEventHandler = eventHandler; EventHandler<gxxop<Object>> currentEventHandler = (EventHandler<gxxop<Object>>)Delegate.Combine(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _refreshCompleted, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
            // Delegate.Remove drops the last matching occurrence from the invocation list and
            // returns the list unchanged when the handler is absent. Removing the only handler
            // yields null, which leaves the field empty again.
            remove { EventHandler<gxxop<Object>> eventHandler = _refreshCompleted; while (true) { EventHandler<gxxop<Object>> prevEventHandler = eventHandler; EventHandler<gxxop<Object>> currentEventHandler = (EventHandler<gxxop<Object>>)Delegate.Remove(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _refreshCompleted, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
        }

        /// <summary>
        /// The Starting and Executing events for refresh share the ghgib&lt;sxwyv&gt; argument
        /// type, so one handler method can subscribe to both.
        /// </summary>
        public event EventHandler<ghgib<sxwyv>> buvrk
        {
            // Adding null is harmless: Delegate.Combine returns the existing list, CompareExchange
            // swaps in the same reference, and the loop exits on its first pass.
            add { EventHandler<ghgib<sxwyv>> eventHandler = _refreshStarting; while (true) { EventHandler<ghgib<sxwyv>> prevEventHandler = eventHandler; EventHandler<ghgib<sxwyv>> currentEventHandler = (EventHandler<ghgib<sxwyv>>)Delegate.Combine(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _refreshStarting, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
            remove { EventHandler<ghgib<sxwyv>> eventHandler = _refreshStarting; while (true) { EventHandler<ghgib<sxwyv>> prevEventHandler = eventHandler; EventHandler<ghgib<sxwyv>> currentEventHandler = (EventHandler<ghgib<sxwyv>>)Delegate.Remove(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _refreshStarting, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
        }

        public event EventHandler<ghgib<sxwyv>> qvwnl
        {
            // Delegates are immutable, so each attempt allocates a new combined delegate, and a
            // failed attempt simply discards it.
            add { EventHandler<ghgib<sxwyv>> eventHandler = _refreshExecuting; while (true) { EventHandler<ghgib<sxwyv>> prevEventHandler = eventHandler; EventHandler<ghgib<sxwyv>> currentEventHandler = (EventHandler<ghgib<sxwyv>>)Delegate.Combine(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _refreshExecuting, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
            remove { EventHandler<ghgib<sxwyv>> eventHandler = _refreshExecuting; while (true) { EventHandler<ghgib<sxwyv>> prevEventHandler = eventHandler; EventHandler<ghgib<sxwyv>> currentEventHandler = (EventHandler<ghgib<sxwyv>>)Delegate.Remove(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _refreshExecuting, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
        }

        /// <summary>
        /// Roots events: Completed carries a sequence of knssf values, while Starting and Executing
        /// carry a goths pairing knssf values with foclg nodes.
        /// </summary>
        public event EventHandler<gxxop<IEnumerable<knssf>>> gbhll
        {
            add { EventHandler<gxxop<IEnumerable<knssf>>> eventHandler = _rootsCompleted; while (true) { EventHandler<gxxop<IEnumerable<knssf>>> prevEventHandler = eventHandler; EventHandler<gxxop<IEnumerable<knssf>>> currentEventHandler = (EventHandler<gxxop<IEnumerable<knssf>>>)Delegate.Combine(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _rootsCompleted, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
            remove { EventHandler<gxxop<IEnumerable<knssf>>> eventHandler = _rootsCompleted; while (true) { EventHandler<gxxop<IEnumerable<knssf>>> prevEventHandler = eventHandler; EventHandler<gxxop<IEnumerable<knssf>>> currentEventHandler = (EventHandler<gxxop<IEnumerable<knssf>>>)Delegate.Remove(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _rootsCompleted, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
        }

        public event EventHandler<ghgib<goths<IEnumerable<knssf>, IEnumerable<foclg>>>> nlmnf
        {
            // Subscribing the same handler twice adds it twice, so it runs twice per raise until
            // it has been removed twice.
            add { EventHandler<ghgib<goths<IEnumerable<knssf>, IEnumerable<foclg>>>> eventHandler = _rootsStarting; while (true) { EventHandler<ghgib<goths<IEnumerable<knssf>, IEnumerable<foclg>>>> prevEventHandler = eventHandler; EventHandler<ghgib<goths<IEnumerable<knssf>, IEnumerable<foclg>>>> currentEventHandler = (EventHandler<ghgib<goths<IEnumerable<knssf>, IEnumerable<foclg>>>>)Delegate.Combine(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _rootsStarting, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
            remove { EventHandler<ghgib<goths<IEnumerable<knssf>, IEnumerable<foclg>>>> eventHandler = _rootsStarting; while (true) { EventHandler<ghgib<goths<IEnumerable<knssf>, IEnumerable<foclg>>>> prevEventHandler = eventHandler; EventHandler<ghgib<goths<IEnumerable<knssf>, IEnumerable<foclg>>>> currentEventHandler = (EventHandler<ghgib<goths<IEnumerable<knssf>, IEnumerable<foclg>>>>)Delegate.Remove(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _rootsStarting, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
        }

        public event EventHandler<ghgib<goths<IEnumerable<knssf>, IEnumerable<foclg>>>> tbeef
        {
            // The field is only ever replaced whole, so anything reading _rootsExecuting sees the
            // list either before or after a change, never a partly updated one.
            add { EventHandler<ghgib<goths<IEnumerable<knssf>, IEnumerable<foclg>>>> eventHandler = _rootsExecuting; while (true) { EventHandler<ghgib<goths<IEnumerable<knssf>, IEnumerable<foclg>>>> prevEventHandler = eventHandler; EventHandler<ghgib<goths<IEnumerable<knssf>, IEnumerable<foclg>>>> currentEventHandler = (EventHandler<ghgib<goths<IEnumerable<knssf>, IEnumerable<foclg>>>>)Delegate.Combine(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _rootsExecuting, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
            remove { EventHandler<ghgib<goths<IEnumerable<knssf>, IEnumerable<foclg>>>> eventHandler = _rootsExecuting; while (true) { EventHandler<ghgib<goths<IEnumerable<knssf>, IEnumerable<foclg>>>> prevEventHandler = eventHandler; EventHandler<ghgib<goths<IEnumerable<knssf>, IEnumerable<foclg>>>> currentEventHandler = (EventHandler<ghgib<goths<IEnumerable<knssf>, IEnumerable<foclg>>>>)Delegate.Remove(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _rootsExecuting, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
        }

        /// <summary>
        /// Node events use knssf for completion and a goths of knssf and foclg for the earlier
        /// stages.
        /// </summary>
        public event EventHandler<gxxop<knssf>> ozpnh
        {
            add { EventHandler<gxxop<knssf>> eventHandler = _nodeCompleted; while (true) { EventHandler<gxxop<knssf>> prevEventHandler = eventHandler; EventHandler<gxxop<knssf>> currentEventHandler = (EventHandler<gxxop<knssf>>)Delegate.Combine(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _nodeCompleted, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
            remove { EventHandler<gxxop<knssf>> eventHandler = _nodeCompleted; while (true) { EventHandler<gxxop<knssf>> prevEventHandler = eventHandler; EventHandler<gxxop<knssf>> currentEventHandler = (EventHandler<gxxop<knssf>>)Delegate.Remove(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _nodeCompleted, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
        }

        public event EventHandler<ghgib<goths<knssf, foclg>>> chciv
        {
            add { EventHandler<ghgib<goths<knssf, foclg>>> eventHandler = _nodeStarting; while (true) { EventHandler<ghgib<goths<knssf, foclg>>> prevEventHandler = eventHandler; EventHandler<ghgib<goths<knssf, foclg>>> currentEventHandler = (EventHandler<ghgib<goths<knssf, foclg>>>)Delegate.Combine(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _nodeStarting, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
            remove { EventHandler<ghgib<goths<knssf, foclg>>> eventHandler = _nodeStarting; while (true) { EventHandler<ghgib<goths<knssf, foclg>>> prevEventHandler = eventHandler; EventHandler<ghgib<goths<knssf, foclg>>> currentEventHandler = (EventHandler<ghgib<goths<knssf, foclg>>>)Delegate.Remove(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _nodeStarting, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
        }

        public event EventHandler<ghgib<goths<knssf, foclg>>> iapbj
        {
            add { EventHandler<ghgib<goths<knssf, foclg>>> eventHandler = _nodeExecuting; while (true) { EventHandler<ghgib<goths<knssf, foclg>>> prevEventHandler = eventHandler; EventHandler<ghgib<goths<knssf, foclg>>> currentEventHandler = (EventHandler<ghgib<goths<knssf, foclg>>>)Delegate.Combine(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _nodeExecuting, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
            remove { EventHandler<ghgib<goths<knssf, foclg>>> eventHandler = _nodeExecuting; while (true) { EventHandler<ghgib<goths<knssf, foclg>>> prevEventHandler = eventHandler; EventHandler<ghgib<goths<knssf, foclg>>> currentEventHandler = (EventHandler<ghgib<goths<knssf, foclg>>>)Delegate.Remove(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _nodeExecuting, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
        }

        /// <summary>
        /// Exists events: completion carries the foclg node, and the earlier stages pair that node
        /// with a Boolean.
        /// </summary>
        public event EventHandler<gxxop<foclg>> wjqtm
        {
            add { EventHandler<gxxop<foclg>> eventHandler = _existsCompleted; while (true) { EventHandler<gxxop<foclg>> prevEventHandler = eventHandler; EventHandler<gxxop<foclg>> currentEventHandler = (EventHandler<gxxop<foclg>>)Delegate.Combine(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _existsCompleted, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
            remove { EventHandler<gxxop<foclg>> eventHandler = _existsCompleted; while (true) { EventHandler<gxxop<foclg>> prevEventHandler = eventHandler; EventHandler<gxxop<foclg>> currentEventHandler = (EventHandler<gxxop<foclg>>)Delegate.Remove(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _existsCompleted, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
        }

        public event EventHandler<ghgib<goths<foclg, Boolean>>> ecqnl
        {
            // The loop has no retry limit. Under contention it spins until one CompareExchange
            // succeeds, and each failed attempt means some other subscription did succeed.
            add { EventHandler<ghgib<goths<foclg, Boolean>>> eventHandler = _existsStarting; while (true) { EventHandler<ghgib<goths<foclg, Boolean>>> prevEventHandler = eventHandler; EventHandler<ghgib<goths<foclg, Boolean>>> currentEventHandler = (EventHandler<ghgib<goths<foclg, Boolean>>>)Delegate.Combine(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _existsStarting, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
            // Same removal loop as the other events. Afterwards _existsStarting holds one
            // occurrence of value fewer, or is unchanged if value was never subscribed.
            remove { EventHandler<ghgib<goths<foclg, Boolean>>> eventHandler = _existsStarting; while (true) { EventHandler<ghgib<goths<foclg, Boolean>>> prevEventHandler = eventHandler; EventHandler<ghgib<goths<foclg, Boolean>>> currentEventHandler = (EventHandler<ghgib<goths<foclg, Boolean>>>)Delegate.Remove(prevEventHandler, value); eventHandler = Interlocked.CompareExchange(ref _existsStarting, currentEventHandler, prevEventHandler); if (eventHandler == prevEventHandler) break; } }
        }
    }
}
