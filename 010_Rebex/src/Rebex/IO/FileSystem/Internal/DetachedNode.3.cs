using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Incomplete information about the node
    /// </summary>
    sealed class DetachedNode
        : IN
        , GN
        , YN
        , IDisposable
        , UN
    {
        /// <summary>
        /// Shared message so every rejected operation reports the same text.
        /// </summary>
        public const string DetachedOperationMessage = "Operation on detached (lazy) node is not valid.";
        /// <summary>
        /// Reported as the protocol so a detached node can be told apart from a real file system
        /// node without calling anything that throws.
        /// </summary>
        public const string DetachedProtocol = "!!DETACHED!!";
        #region Lazy implementation
        /// <summary>
        /// Concurrent queue because moves may be queued from several threads before Dispose drains
        /// them.
        /// </summary>
        readonly System.Collections.Concurrent.ConcurrentQueue<System.Tuple<HN, HN>> _pendingMoves = new System.Collections.Concurrent.ConcurrentQueue<System.Tuple<HN, HN>>();
        /// <summary>
        /// Context is a plain stored value and is one of the few members that works on a detached
        /// node.
        /// </summary>
        object _context;
        #endregion
        public T KK<T>(object target, string key)
        {
            // Every data operation throws; only Protocol, Context, queuing a move with JK(HN, HN)
            // and Dispose are usable.
            throw new DetachedNodeException(DetachedOperationMessage);
        }
        public void SK<T>(object target, string key, T value)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }
        public KN WK(string path, XN parent, EN collision)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }
        public FN AK(string path, XN parent, EN collision)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }
        public XN LK(string path, XN parent, EN collision)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        public string Protocol
        {
            // Does not throw, unlike most members.
            get { return DetachedProtocol; }
        }

        public JN RK
        {
            // Throws on read, so code holding a detached node cannot get past this to its owner.
            get { throw new DetachedNodeException(DetachedOperationMessage); }
        }

        public object Context
        {
            get { return _context; }
            set { _context = value; }
        }

        /// <returns>Always throws <see cref="DetachedNodeException"/></returns>
        public XN VK()
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }
        /// <summary>
        /// Performs the lookups to resolve detached nodes
        /// </summary>
        /// <param name="nodes">Batch nodes</param>
        public IEnumerable<HN> DK(IEnumerable<RN> nodes)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }
        /// <summary>
        /// Performs the lookup to resolve detached node
        /// </summary>
        /// <param name="node">Node to lookup</param>
        public HN CK(RN node)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }
        /// <summary>
        /// Test the existence of the node
        /// </summary>
        /// <param name="node">Node to lookup</param>
        /// <returns><c>true</c> when node exists</returns>
        public bool TK(RN node)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }
        /// <summary>
        /// Test the existence of the node
        /// </summary>
        /// <param name="node">Node to lookup</param>
        /// <returns><c>true</c> when node exists</returns>
        public bool TK(HN node)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }
        /// <summary>
        /// Queues the pair of nodes to be processed when this instance is disposed
        /// </summary>
        /// <param name="directory">Directory node</param>
        /// <param name="node">Node to be processed</param>
        /// <returns><paramref name="node"/></returns>
        public HN JK(HN directory, HN node)
        {
            // Nothing is moved now; the pair waits until Dispose, in the order queued.
            _pendingMoves.Enqueue(System.Tuple.Create(directory, node));
            // The node is returned unchanged, so callers keep using the original instance until
            // Dispose runs.
            return node;
        }

        public HN JK(RN directory, HN node)
        {
            // Only the overload that takes an HN directory can be queued; this one always throws.
            throw new DetachedNodeException(DetachedOperationMessage);
        }
        /// <summary>
        /// Renames the node
        /// </summary>
        /// <param name="node">Node to rename</param>
        /// <param name="newName">New name of the node</param>
        /// <returns>New instance of the node</returns>
        public HN BK(HN node, string newName)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        public HN BK(RN node, string newName)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        /// <summary>
        /// Moves the node to a new destination
        /// </summary>
        /// <param name="node">Node to move</param>
        /// <param name="destination">New parent</param>
        /// <returns>New instance of the node</returns>
        public HN PS(HN node, HN destination)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        public HN PS(HN node, RN destination)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        public HN PS(RN node, HN destination)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        /// <summary>
        /// Creates the relative link from one node to existing destination
        /// </summary>
        /// <param name="node">Node to be linked</param>
        /// <param name="link">Node to link as</param>
        /// <returns>Node with the link</returns>
        public HN ES(HN node, HN link)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        public HN ES(RN node, RN link)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        public HN ES(RN node, HN link)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        public HN ES(HN node, RN link)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        public HN ZS(HN node)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        public HN ZS(RN node)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        /// <summary>
        /// Gets the raw content of the node
        /// </summary>
        /// <param name="node">Node to get content from</param>
        /// <param name="parameters">Content parameters</param>
        /// <returns>Raw content</returns>
        public NodeContent GS(RN node, NodeContentParameters parameters)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        public NodeContent GS(HN node, NodeContentParameters parameters)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        /// <summary>
        /// Sets the raw content of the node
        /// </summary>
        /// <param name="node">Node to modify</param>
        /// <param name="content">New content of the node</param>
        /// <returns>New instance of the node</returns>
        public HN NS(RN node, NodeContent content)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        public HN NS(HN node, NodeContent content)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        /// <summary>
        /// Sets the node's attributes
        /// </summary>
        /// <param name="node">Node to modify</param>
        /// <param name="attributes">Node attributes</param>
        /// <returns>Node instance</returns>
        public HN MS(HN node, NodeAttributes attributes)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        public HN MS(RN node, NodeAttributes attributes)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        /// <summary>
        /// Gets the file size in bytes
        /// </summary>
        /// <param name="node">The node</param>
        public long YS(HN node)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        public long YS(RN node)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        /// <summary>
        /// Gets the attributes of node
        /// </summary>
        /// <param name="node">The node</param>
        public NodeAttributes US(HN node)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        public NodeAttributes US(RN node)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        /// <summary>
        /// Gets the node time attributes
        /// </summary>
        /// <param name="node">The node</param>
        public NodeTimeInfo IS(HN node)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        public NodeTimeInfo IS(RN node)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        /// <summary>
        /// Sets the node time attributes
        /// </summary>
        /// <param name="node">The node</param>
        /// <param name="timeInfo">Date-time attributes</param>
        public HN HS(HN node, NodeTimeInfo timeInfo)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        public HN HS(RN node, NodeTimeInfo timeInfo)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        /// <summary>
        /// Gets the children nodes of current node
        /// </summary>
        /// <typeparam name="T">Nodes to retrieve</typeparam>
        /// <param name="parent">Parent directory</param>
        /// <param name="type">Types of children to retrieve</param>
        public IEnumerable<T> FS<T>(HN parent, NodeType type = NodeType.Both)
            where T : class, HN
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        public IEnumerable<T> FS<T>(RN parent, NodeType type = NodeType.Both)
            where T : class, HN
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }

        /// <summary>
        /// Returns it's the reference node
        /// </summary>
        /// <param name="node">Node to get reference node</param>
        /// <returns>Always throws <see cref="DetachedNodeException"/></returns>
        public RN KS(HN node)
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }
        /// <summary>
        /// Performs the lookups to resolve detached nodes
        /// </summary>
        /// <typeparam name="T">Type to filter the output items</typeparam>
        /// <param name="nodes">Batch nodes</param>
        public IEnumerable<T> DK<T>(IEnumerable<RN> nodes)
            where T : class, HN
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }
        /// <summary>
        /// Performs the lookup to resolve detached node with expected output type
        /// </summary>
        /// <typeparam name="T">Expected node type</typeparam>
        /// <param name="node">Node to lookup</param>
        public T CK<T>(RN node)
            where T : class, HN
        {
            throw new DetachedNodeException(DetachedOperationMessage);
        }
        #region IDisposable
        /// <summary>
        /// Processes the queued node pairs
        /// </summary>
        public void Dispose()
        {
            System.Tuple<HN, HN> pair;
            // TryDequeue drains the queue, so a second Dispose finds nothing and repeats no move.
            while (_pendingMoves.TryDequeue(out pair))
            {
                var directory = pair.Item1;
                var node = pair.Item2;
                // Dispose assumes each queued directory is an XN; any other node type makes this
                // cast throw InvalidCastException, and the pairs still queued are then left
                // unprocessed.
                var moved = node.JG((XN)directory);
                // The follow-up call runs only when RG reports false for the node.
                if (!moved.RG())
                {
                    var result = moved.WG();
                }
            }
        }
        #endregion
    }
}
