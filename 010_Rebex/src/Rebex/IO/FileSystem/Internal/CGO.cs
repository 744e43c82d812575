using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Represents detached node, just place holder for interface and node types than other operations
    /// does not supports.
    /// </summary>
    internal sealed class CGO : DT, QN, IN, IDisposable, SN
    {
        /// <summary>Message for operation exception invoked on detached node.</summary>
        public const string BV = "Operation on detached (lazy) node is not valid.";

        /// <summary>Fake protocol name of the detached node.</summary>
        public const string CV = "!!DETACHED!!";

        /// <summary>
        /// Context is the only state this node exposes that can be read or written without
        /// throwing. It is kept only for the interface and is not used by any operation here.
        /// </summary>
        private object _context;

        /// <summary>
        /// A concurrent queue lets Create be called from several threads while Dispose drains it.
        /// Entries are processed in the order they were enqueued.
        /// </summary>
        private readonly ConcurrentQueue<Tuple<NT, NT>> _pendingCreates = new ConcurrentQueue<Tuple<NT, NT>>();

        #region Not Supported

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public D GetAttribute<D>(object key, string name)
        {
            // Every member in this region throws unconditionally. A detached node carries no
            // attribute storage or naming logic, so callers must go through a real file system.
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public void SetAttribute<D>(object key, string name, D value)
        {
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public OT CreateLinkName(string newItemName, TT destinationParent, MN accessChecker)
        {
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public XT CreateFileName(string newItemName, TT destinationParent, MN accessChecker)
        {
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public TT CreateDirectoryName(string newItemName, TT destinationParent, MN accessChecker)
        {
            throw new DetachedNodeException(BV);
        }

        #endregion Not Supported

        #region Interface

        #region Properties

        /// <summary>
        /// Protocol of the detached node is a special dummy key to protect against using for normal operations.
        /// </summary>
        public string Protocol
        {
            // Reports a fixed protocol name no real driver uses, so code that routes by protocol
            // cannot treat this placeholder as a normal driver.
            get { return CV; }
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public TJ FileSystem
        {
            // There is no owning file system to return, so even asking for it throws. Use
            // FileSystem to find the real owner instead.
            get { throw new DetachedNodeException(BV); }
        }

        /// <inheritdoc/>
        public object Context
        {
            get { return _context; }
            set { _context = value; }
        }

        #endregion Properties

        #region GetRoot

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public TT GetRootDirectory()
        {
            // A detached node has no root. Any navigation that starts from it throws before
            // touching storage.
            throw new DetachedNodeException(BV);
        }

        #endregion GetRoot

        #region Select

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public IEnumerable<NT> Select(IEnumerable<NJ> items)
        {
            // Selection needs a real driver to resolve items into nodes, so both overloads throw.
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NT Select(NJ item)
        {
            throw new DetachedNodeException(BV);
        }

        #endregion Select

        #region Exists

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public bool Exists(NJ node)
        {
            // Existence cannot be answered without storage. Both overloads throw instead of
            // returning false, so callers cannot mistake a detached node for a missing one.
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public bool Exists(NT node)
        {
            throw new DetachedNodeException(BV);
        }

        #endregion Exists

        #region Create

        /// <summary>
        /// Accumulate all queued operations from detached lazy node instance and them apply for this one.
        /// </summary>
        public NT Create(NT node, NT target)
        {
            // This is the only working operation. The parent and target pair is queued for
            // Dispose, nothing is created now, and a duplicate call queues the same pair twice.
            _pendingCreates.Enqueue(System.Tuple.Create(node, target));
            // The target is returned unchanged so callers can keep chaining on it as though the
            // creation had already happened.
            return target;
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NT Create(NJ node, NT target)
        {
            // Only the NT overload defers work. Creating from an NJ reference is rejected like the
            // other operations.
            throw new DetachedNodeException(BV);
        }

        #endregion Create

        #region Rename

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NT Rename(NT node, string name)
        {
            // Rename is rejected for both node forms. Queuing applies only to creations.
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NT Rename(NJ node, string name)
        {
            throw new DetachedNodeException(BV);
        }

        #endregion Rename

        #region Move

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NT Move(NT node, NT target)
        {
            // All move overloads throw. A detached node gives no destination that can be resolved.
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NT Move(NT node, NJ target)
        {
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NT Move(NJ node, NT target)
        {
            throw new DetachedNodeException(BV);
        }

        #endregion Move

        #region Copy

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NT Copy(NT node, NT target)
        {
            // All copy overloads throw, whatever mix of NT and NJ arguments is passed.
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NT Copy(NJ node, NJ target)
        {
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NT Copy(NJ node, NT target)
        {
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NT Copy(NT node, NJ target)
        {
            throw new DetachedNodeException(BV);
        }

        #endregion Copy

        #region Delete

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NT Delete(NT node)
        {
            // Delete is never queued. Only creations are deferred.
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NT Delete(NJ node)
        {
            throw new DetachedNodeException(BV);
        }

        #endregion Delete

        #region Content

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NodeContent GetRawContent(NJ node, NodeContentParameters parameters)
        {
            // Content access needs a real stream source, so both reads and writes throw.
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NodeContent GetRawContent(NT node, NodeContentParameters parameters)
        {
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NT SetRawContent(NJ node, NodeContent content)
        {
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NT SetRawContent(NT node, NodeContent content)
        {
            throw new DetachedNodeException(BV);
        }

        #endregion Content

        #region Attributes

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NT SetAttributes(NT node, NodeAttributes attributes)
        {
            // Attribute and length queries throw for both node forms, as no metadata is held here.
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NT SetAttributes(NJ node, NodeAttributes attributes)
        {
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public long GetLength(NT node)
        {
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public long GetLength(NJ node)
        {
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NodeAttributes GetAttributes(NT node)
        {
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NodeAttributes GetAttributes(NJ node)
        {
            throw new DetachedNodeException(BV);
        }

        #endregion Attributes

        #region TimeInfo

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NodeTimeInfo GetTimeInfo(NT node)
        {
            // Timestamps are neither stored nor forwarded, so every get and set throws.
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NodeTimeInfo GetTimeInfo(NJ node)
        {
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NT SetTimeInfo(NT node, NodeTimeInfo timeInfo)
        {
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public NT SetTimeInfo(NJ node, NodeTimeInfo timeInfo)
        {
            throw new DetachedNodeException(BV);
        }

        #endregion TimeInfo

        #region Children

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public IEnumerable<TNode> GetChildren<TNode>(NT node, NodeType kind = NodeType.Any) where TNode : class, NT
        {
            // Child enumeration throws when called, not when iterated, because these methods
            // contain no yield.
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="DetachedNodeException">Always.</exception>
        public IEnumerable<TNode> GetChildren<TNode>(NJ node, NodeType kind = NodeType.Any) where TNode : class, NT
        {
            throw new DetachedNodeException(BV);
        }

        #endregion Children

        #region Inspection

        /// <summary>
        /// Always throws exception that this node is detached. Use FileSystem for any operations.
        /// </summary>
        /// <exception cref="Rebex.IO.FileSystem.DetachedNodeException">Always.</exception>
        public NJ Inspect(NT node)
        {
            // Inspect cannot produce an NJ description without a file system, so it throws.
            throw new DetachedNodeException(BV);
        }

        #endregion Inspection

        #endregion Interface

        #region IQN

        /// <summary>
        /// Generic selection overloads for the QN interface throw like the non-generic ones.
        /// </summary>
        public IEnumerable<TNode> Select<TNode>(IEnumerable<NJ> node) where TNode : class, NT
        {
            throw new DetachedNodeException(BV);
        }

        /// <summary>
        /// Single-item generic selection throws too, whatever the requested node type is.
        /// </summary>
        public TNode Select<TNode>(NJ node) where TNode : class, NT
        {
            throw new DetachedNodeException(BV);
        }

        #endregion IQN

        #region Inner Interface

        #region IDisposable Members

        /// <summary>
        /// Applies all accumulated operations into target node but does not performs any inspection.
        /// </summary>
        public void Dispose()
        {
            Tuple<NT, NT> item;
            // The loop drains until the queue is empty. An empty queue makes Dispose do nothing,
            // and a second Dispose finds nothing left to process.
            while (_pendingCreates.TryDequeue(out item))
            {
                // Item1 is the parent and Item2 the target, in the order Create queued them.
                NT parentNode = item.Item1;
                NT targetNode = item.Item2;
                // The parent must actually be a TT. Otherwise the cast throws InvalidCastException
                // and the entries still queued stay unprocessed.
                var namer = targetNode.MakeFileName((TT)parentNode);

                // Directory naming is requested only for targets that are not files, so file
                // targets get only the file-name step above. Both go on the node that the first
                // step bound to the parent, not on the detached target.
                if (!namer.IsFile())
                {
                    var dir = namer.MakeDirectoryName();
                }
            }
        }

        #endregion IDisposable
    }

    #endregion Inner Interface
}
