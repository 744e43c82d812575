/*
 * Acts as a null-object node that stands in where a node has no valid parent. Every node
 * operation, enumeration and property throws NodeException with DetachedNodeMessage, so misuse
 * fails loudly instead of returning empty results. Only Tag holds data. A private constructor and
 * a static field make one shared instance, which is reached through Instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace aymjo
{
    /// <summary>
    /// Represents no node.
    /// </summary>
    internal class NoNode : IInternalNode, INode, IEnumerable<INode>
    {
        /// <summary>
        /// As a const, this text is copied into every caller that references it, including the line
        /// break and spaces the literal contains.
        /// </summary>
        public const string DetachedNodeMessage = "Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent";

        /// <summary>
        /// Created during type initialization, so every caller gets the same object and can compare
        /// it by reference.
        /// </summary>
        private static readonly NoNode instance = new NoNode();

        /// <summary>
        /// This is the only state, and because there is one instance, a value set by any caller is
        /// seen by all others.
        /// </summary>
        private object tag;

        private NoNode()
        {
            // noop
        }

        /// <summary>
        /// Gets instance of <see cref="NoNode"/>.
        /// </summary>
        public static NoNode Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Throws when the enumerator is requested, so a foreach over the node fails before
        /// yielding any item.
        /// </summary>
        public IEnumerator<INode> GetEnumerator()
        {
            throw new NodeException(DetachedNodeMessage);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            throw new NodeException(DetachedNodeMessage);
        }

        public NodeContract Contract
        {
            // Both Contract and GetContract throw, so the node cannot even describe itself.
            get { throw new NodeException(DetachedNodeMessage); }
        }

        public string Name
        {
            get { throw new NodeException(DetachedNodeMessage); }
        }

        public string FullName
        {
            get { throw new NodeException(DetachedNodeMessage); }
        }

        public string DisplayName
        {
            get { throw new NodeException(DetachedNodeMessage); }
        }

        public NodeMetadata Metadata
        {
            get { throw new NodeException(DetachedNodeMessage); }
        }

        public NodeType NodeType
        {
            get { throw new NodeException(DetachedNodeMessage); }
        }

        public INode Parent
        {
            get { throw new NodeException(DetachedNodeMessage); }
        }

        public bool IsFile
        {
            get { throw new NodeException(DetachedNodeMessage); }
        }

        public bool IsDirectory
        {
            get { throw new NodeException(DetachedNodeMessage); }
        }

        public bool IsRoot
        {
            get { throw new NodeException(DetachedNodeMessage); }
        }

        public bool IsReadOnly
        {
            get { throw new NodeException(DetachedNodeMessage); }
        }

        public long Length
        {
            get { throw new NodeException(DetachedNodeMessage); }
        }

        public NodeAttributes Attributes
        {
            get { throw new NodeException(DetachedNodeMessage); }
        }

        public NodeTimeInfo TimeInfo
        {
            get { throw new NodeException(DetachedNodeMessage); }
        }

        public bool IsHidden
        {
            get { throw new NodeException(DetachedNodeMessage); }
        }

        public object Tag
        {
            // Tag is the only member that works without throwing, and it stores any object,
            // including null.
            get { return tag; }
            set { tag = value; }
        }

        public NodeLocation Location
        {
            get { throw new NodeException(DetachedNodeMessage); }
        }

        /// <summary>
        /// Both GetChildren overloads throw at call time, because they are not iterators.
        /// </summary>
        public IEnumerable<INode> GetChildren()
        {
            throw new NodeException(DetachedNodeMessage);
        }

        public IEnumerable<INode> GetChildren(NodeType nodeType)
        {
            throw new NodeException(DetachedNodeMessage);
        }

        /// <summary>
        /// Content can be neither read nor written. SetContent below throws the same way.
        /// </summary>
        public NodeContent GetContent(NodeContentParameters parameters)
        {
            throw new NodeException(DetachedNodeMessage);
        }

        public INode Create()
        {
            throw new NodeException(DetachedNodeMessage);
        }

        public INode Delete()
        {
            throw new NodeException(DetachedNodeMessage);
        }

        public INode Rename(string newName)
        {
            throw new NodeException(DetachedNodeMessage);
        }

        public INode CopyTo(INode target)
        {
            throw new NodeException(DetachedNodeMessage);
        }

        public INode MoveTo(INode target)
        {
            throw new NodeException(DetachedNodeMessage);
        }

        public INode SetContent(NodeContent content)
        {
            throw new NodeException(DetachedNodeMessage);
        }

        public INode SetAttributes(NodeAttributes attributes)
        {
            throw new NodeException(DetachedNodeMessage);
        }

        public INode SetTimeInfo(NodeTimeInfo timeInfo)
        {
            throw new NodeException(DetachedNodeMessage);
        }

        /// <summary>
        /// Throws rather than returning false, so CheckExists cannot be used to test this node;
        /// callers must compare against Instance instead.
        /// </summary>
        public bool CheckExists()
        {
            throw new NodeException(DetachedNodeMessage);
        }

        /// <summary>
        /// Attaching, resolving and handler lookup all throw too, so this node cannot join a tree.
        /// </summary>
        public INode Attach(IInternalNode node)
        {
            throw new NodeException(DetachedNodeMessage);
        }

        public bool HasChild(Func<INode, bool> predicate)
        {
            throw new NodeException(DetachedNodeMessage);
        }

        public IEnumerable<IInternalNode> GetInternalNodes()
        {
            throw new NodeException(DetachedNodeMessage);
        }

        public IEnumerable<INodeHandler> GetHandlers()
        {
            throw new NodeException(DetachedNodeMessage);
        }

        public INode Resolve(INode node)
        {
            throw new NodeException(DetachedNodeMessage);
        }

        public NodeContract GetContract()
        {
            throw new NodeException(DetachedNodeMessage);
        }
    }
}
