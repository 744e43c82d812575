/*
 * Connects internal file system nodes to their public wrappers and to mount and link handling.
 * Extension methods on NT build a NodeBase wrapper and cache it in the node's Context. They also
 * re-parent nodes through DBO.AW, unwrap mounted UUO nodes, and rebuild a chain of lazily resolved
 * ancestors. Others walk parents up to a stop path or read mount data. DYO is a standalone node
 * holding only a path, a type and metadata.
 */
using System.Collections.Generic;
using System.IO;

using Rebex.IO.FileSystem.Utils;

namespace Rebex.IO.FileSystem.Internal
{
    internal static class SZO
    {
        /// <summary>
        /// Maps a node type to a wrapper constructor; a type with no entry makes the indexer in
        /// CreateNodeBase throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<NodeType, System.Func<NT, WNW, string, NodeBase>> NodeFactories =
            new Dictionary<NodeType, System.Func<NT, WNW, string, NodeBase>>
                {
                    { NodeType.Directory, (x, c, n) => new DirectoryNode(x, c, n) },
                    { NodeType.File, (x, c, n) => new FileNode(x, c, n) },
                    { NodeType.Link, (x, c, n) =>
                                         {
                                             // A link is wrapped by the factory of its final
                                             // non-link target, found through NO, but the wrapper
                                             // still receives the link node itself; a broken link
                                             // throws FileSystemException here.
                                             NT targetNode = ((OT)x).NO();
                                             return NodeFactories[targetNode.OX](x, c, n);
                                         }
                    }
                };

        /// <summary>
        /// Builds the wrapper once and stores it in Context, so later calls return the same object;
        /// when the stored or newly built wrapper is not a TNode, the as-casts yield null.
        /// </summary>
        public static TNode J<TNode>(this NT vfsNode, WNW context) where TNode : NodeBase
        {
            if (vfsNode == null)
            {
                throw new System.ArgumentNullException("vfsNode");
            }
            vfsNode.Context = vfsNode.Context ?? CreateNodeBase(vfsNode, context) as TNode;
            return vfsNode.Context as TNode;
        }
        /// <summary>
        /// Uses the provider's Context as the WNW; a null node gives null instead of an exception.
        /// </summary>
        public static TNode J<TNode>(this NT vfsNode) where TNode : NodeBase
        {
            return vfsNode != null ? vfsNode.J<TNode>(vfsNode.FileSystemProvider.Context as WNW) : null;
        }
        /// <summary>
        /// Shorthand for the full overload with no provider and force false.
        /// </summary>
        public static NT L(this NT node, NJ path, TT parent)
        {
            return node.L(path, parent, null, false);
        }
        public static NT L(this NT node, NJ path, TT parent, IVO provider, bool force)
        {
            if (node == null)
            {
                throw new System.ArgumentNullException("node");
            }
                  return DBO.AW(node, path, parent, provider, force);
        }
        /// <summary>
        /// A null node gives null. The node comes back unchanged when DBO.JW returns true for the
        /// parent cast to DBO and null. Otherwise it is rebuilt at the parent's path extended with
        /// its own name, with force true.
        /// </summary>
        public static NT A(this NT node, NT parent)
        {
            if (node == null)
            {
                return null;
            }
            DBO vfsDirectoryNode = parent as DBO;
            if (DBO.JW(vfsDirectoryNode, null))
            {
                return node;
            }
            NJ collidingChildPath = vfsDirectoryNode.XX.EN(node.NX);
            return DBO.AW(node, collidingChildPath, vfsDirectoryNode, null, true);
        }
        /// <summary>
        /// Unwraps a mounted UUO node through KO; any other node comes back as is.
        /// </summary>
        public static NT V(this NT node)
        {
            if (node == null)
            {
                return null;
            }
            UUO _mountedVfsNode = node as UUO;
            if (_mountedVfsNode == null)
            {
                return node;
            }
            return _mountedVfsNode.KO();
        }
        public static NT R(this NT node)
        {
            if (node == null)
            {
                return null;
            }
            UUO _mountedVfsNode = node as UUO;
            if (_mountedVfsNode == null)
            {
                return node;
            }
            return _mountedVfsNode.RO();
        }

        private static NodeBase CreateNodeBase(NT node, WNW context)
        {
            return NodeFactories[node.OX](node, context, node.NX);
        }

        /// <summary>
        /// Rebuilds the node under a new chain of ancestors. For each of the parentPath.GN()
        /// ancestor paths, an EUO is attached under the previous one, and the node goes under the
        /// last. With no ancestors, parent stays null.
        /// </summary>
        public static NT B(this NT node, NJ path, IVO vfsProvider)
        {
            if (vfsProvider == null)
            {
                throw new System.ArgumentNullException("vfsProvider");
            }
            if (node == null)
            {
                return null;
            }
            TT parent = null;
            NJ parentPath = path.LN;
            for (int i = 0; i < parentPath.GN(); ++i)
            {
                // Declared inside the loop so each lambda captures its own ancestor path.
                var ancestorPath = parentPath.PN(i);
                var _node = new EUO(() =>
                    {
                        NT ancestor = ((SN)vfsProvider).BH(ancestorPath);
                        // Runs only when the EUO asks for it; a link ancestor is replaced by its
                        // final target via NO, and a result that is not a TT becomes null.
                        return (ancestor.LX ? ((OT)ancestor).NO() : ancestor) as TT;
                    }, () => vfsProvider);
                parent = (TT)_node.L(ancestorPath, parent, vfsProvider, true);
            }
            return node.L(path, parent, vfsProvider, true);
        }

        /// <summary>
        /// Yields the node itself first, even if its path equals stopPath. It then yields each
        /// parent until it reaches a null parent or one whose XX equals stopPath, which is left
        /// out; stopPath defaults to NJ.U.
        /// </summary>
        public static IEnumerable<NT> C(this NT node, NJ stopPath = null)
        {
            stopPath = stopPath ?? NJ.U;
            NT current = node;
            do
            {
                yield return current;
                current = current.ParentNode;
            }
            while (current != null && !current.XX.Equals(stopPath));
        }

        /// <summary>
        /// Only mounted UUO nodes can carry the flag, read from VO under the fixed key; other nodes
        /// give false.
        /// </summary>
        public static bool M(this NT node)
        {
            UUO _mountedVfsNode = node as UUO;
            return _mountedVfsNode != null
                    ? _mountedVfsNode.VO.LH<bool>(node, "___Rebex.MountContext")
                    : false;
        }
        /// <summary>
        /// Mounted nodes report their path through AO; others go to BUO.D.
        /// </summary>
        public static NJ Z(this NT node)
        {
            UUO _mountedVfsNode = node as UUO;
            return _mountedVfsNode == null
                       ? BUO.D(node)
                       : _mountedVfsNode.AO();
        }
    }

    /// <summary>
    /// Keeps a path, a type and metadata in memory with no backing storage; it enumerates as empty.
    /// </summary>
    internal class DYO : NT, IEnumerable<NT>, System.Collections.IEnumerable
    {

        /// <summary>
        /// Requires a path; starts with Normal attributes, new time info, zero length, not deleted
        /// and an empty MN.
        /// </summary>
        public DYO(NJ fullPath, NodeType nodeType)
        {
            if (fullPath == null)
            {
                throw new System.ArgumentNullException("fullPath");
            }
            path = fullPath;
            kind = nodeType;
            Attributes = new NodeAttributes(FileAttributes.Normal);
            timeInfo = new NodeTimeInfo();
            IsDeleted = false;
            Length = 0L;
            extendedProperties = new MN();
        }

        public IEnumerator<NT> GetEnumerator()
        {
            return VX().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public DT FileSystemProvider { get { return provider; } set { provider = value; } }
        public string DX { get { return path.KN; } }
        public string NX { get { return path.TN; } }
        public string TX { get { return path.AN; } }
        public NJ XX { get { return path; } }
        public NodeType OX { get { return kind; } }
        public NT ParentNode { get { return parent; } set { parent = value; } }
        public bool WX { get { return kind == NodeType.Directory; } }
        public bool IsRootDirectory { get { return isRootDirectory; } set { isRootDirectory = value; } }
        public bool JX { get { return kind == NodeType.File; } }
        public bool LX { get { return kind == NodeType.Link; } }
        public long Length { get { return length; } set { length = value; } }
        public NodeAttributes Attributes { get { return attributes; } set { attributes = value; } }
        public NodeTimeInfo AX { get { return timeInfo; } }
        public bool IsDeleted { get { return isDeleted; } set { isDeleted = value; } }

        public object Context { get { return context; } set { context = value; } }

        public IEnumerable<NT> VX()
        {
            return System.Linq.Enumerable.Empty<NT>();
        }

        public IEnumerable<NT> VX(NodeType nodeType)
        {
            return VX();
        }

        /// <summary>
        /// Every member from here to ZX needs real storage and throws DetachedNodeException,
        /// including FX, which MZO.XO calls on a resolved node.
        /// </summary>
        public NodeContent KX(FileSystem.NodeContentParameters parameters)
        {
            throw new DetachedNodeException();
        }
        public NT RX()
        {
            throw new DetachedNodeException();
        }
        public NT HX()
        {
            throw new DetachedNodeException();
        }
        public NT UX(string name)
        {
            throw new DetachedNodeException();
        }
        public NT BX(NT node)
        {
            throw new DetachedNodeException();
        }
        public NT CX(NT node)
        {
            throw new DetachedNodeException();
        }
        public NT GX(NodeContent content)
        {
            throw new DetachedNodeException();
        }
        public NT PX(NodeAttributes newAttributes)
        {
            throw new DetachedNodeException();
        }
        public NT EX(NodeTimeInfo newTimeInfo)
        {
            throw new DetachedNodeException();
        }
        public bool FX()
        {
            throw new DetachedNodeException();
        }
        public NT MX(TT newParent)
        {
            throw new DetachedNodeException();
        }
        public bool ZX(System.Func<NT, bool> predicate)
        {
            throw new DetachedNodeException();
        }

        public MN ExtendedProperties { get { return extendedProperties; } }

        private readonly NJ path;
        private readonly NodeType kind;
        private readonly NodeTimeInfo timeInfo;
        private readonly MN extendedProperties;
        private DT provider;
        private NT parent;
        private bool isRootDirectory;
        private long length;
        private NodeAttributes attributes;
        private bool isDeleted;
        private object context;
    }
}
