/*
 * Models a node that has no parent. One shared instance implements the node, container and
 * enumerable contracts, and every member except Tag throws InvalidNodeOperationException carrying
 * DetachedNodeMessage. Any read, navigation, enumeration or change made through a detached
 * reference therefore fails on first access instead of returning a value.
 */
using System.Collections;
using System.Collections.Generic;

namespace Rebex.IO.FileSystem.Internal
{
    internal class DetachedNode : INodeContainer, INode, IEnumerable<INode>, IEnumerable
    {
        /// <summary>
        /// Shared text of every exception thrown here. The string holds a CRLF followed by the run
        /// of spaces that starts the second line, so both appear in the exception message as
        /// written.
        /// </summary>
        public const string DetachedNodeMessage = "Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent";

        /// <summary>
        /// Created once when the type is initialized. With the private constructor it is the only
        /// instance this code makes, so all detached references are the same object.
        /// </summary>
        private static readonly DetachedNode instance = new DetachedNode();

        /// <summary>
        /// Backing field for Tag, the one member that works. Because the instance is shared, a
        /// value stored here is visible to every holder of Instance.
        /// </summary>
        private object tag;

        private DetachedNode()
        {
        }

        public static DetachedNode Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Throws on the call itself, so a foreach over the detached node fails before any element
        /// is read.
        /// </summary>
        public IEnumerator<INode> GetEnumerator()
        {
            throw new InvalidNodeOperationException(DetachedNodeMessage);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            throw new InvalidNodeOperationException(DetachedNodeMessage);
        }

        public NodePath Path
        {
            get { throw new InvalidNodeOperationException(DetachedNodeMessage); }
        }

        public string Name
        {
            get { throw new InvalidNodeOperationException(DetachedNodeMessage); }
        }

        public string DisplayName
        {
            get { throw new InvalidNodeOperationException(DetachedNodeMessage); }
        }

        public string Extension
        {
            get { throw new InvalidNodeOperationException(DetachedNodeMessage); }
        }

        public INodeInfo Info
        {
            get { throw new InvalidNodeOperationException(DetachedNodeMessage); }
        }

        public NodeType NodeType
        {
            get { throw new InvalidNodeOperationException(DetachedNodeMessage); }
        }

        public INode Parent
        {
            get { throw new InvalidNodeOperationException(DetachedNodeMessage); }
        }

        public bool IsFile
        {
            get { throw new InvalidNodeOperationException(DetachedNodeMessage); }
        }

        public bool IsDirectory
        {
            get { throw new InvalidNodeOperationException(DetachedNodeMessage); }
        }

        public bool IsRoot
        {
            get { throw new InvalidNodeOperationException(DetachedNodeMessage); }
        }

        public bool Exists
        {
            get { throw new InvalidNodeOperationException(DetachedNodeMessage); }
        }

        public long Length
        {
            get { throw new InvalidNodeOperationException(DetachedNodeMessage); }
        }

        public NodeAttributes Attributes
        {
            get { throw new InvalidNodeOperationException(DetachedNodeMessage); }
        }

        public NodeTimeInfo TimeInfo
        {
            get { throw new InvalidNodeOperationException(DetachedNodeMessage); }
        }

        public bool IsReadOnly
        {
            get { throw new InvalidNodeOperationException(DetachedNodeMessage); }
        }

        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public IFileSystemContext Context
        {
            get { throw new InvalidNodeOperationException(DetachedNodeMessage); }
        }

        /// <summary>
        /// This is not an iterator method, so the exception surfaces when GetChildren is called,
        /// not later when the result is enumerated.
        /// </summary>
        public IEnumerable<INode> GetChildren()
        {
            throw new InvalidNodeOperationException(DetachedNodeMessage);
        }

        public IEnumerable<INode> GetChildren(NodeType nodeType)
        {
            throw new InvalidNodeOperationException(DetachedNodeMessage);
        }

        /// <summary>
        /// Throws before the parameters are looked at, so a null argument also gets
        /// InvalidNodeOperationException rather than an argument error.
        /// </summary>
        public NodeContent GetContent(NodeContentParameters parameters)
        {
            throw new InvalidNodeOperationException(DetachedNodeMessage);
        }

        /// <summary>
        /// Refresh throws too, so re-reading state gives no way back to a live node.
        /// </summary>
        public INode Refresh()
        {
            throw new InvalidNodeOperationException(DetachedNodeMessage);
        }

        public INode Touch()
        {
            throw new InvalidNodeOperationException(DetachedNodeMessage);
        }

        public INode Rename(string newName)
        {
            throw new InvalidNodeOperationException(DetachedNodeMessage);
        }

        public INode CopyTo(INode target)
        {
            throw new InvalidNodeOperationException(DetachedNodeMessage);
        }

        public INode MoveTo(INode target)
        {
            throw new InvalidNodeOperationException(DetachedNodeMessage);
        }

        public INode SetContent(NodeContent content)
        {
            throw new InvalidNodeOperationException(DetachedNodeMessage);
        }

        public INode SetAttributes(NodeAttributes attributes)
        {
            throw new InvalidNodeOperationException(DetachedNodeMessage);
        }

        public INode SetTimeInfo(NodeTimeInfo timeInfo)
        {
            throw new InvalidNodeOperationException(DetachedNodeMessage);
        }

        /// <summary>
        /// Delete throws instead of returning false, so callers cannot treat a detached node as
        /// already absent.
        /// </summary>
        public bool Delete()
        {
            throw new InvalidNodeOperationException(DetachedNodeMessage);
        }

        /// <summary>
        /// Attaching also throws, so this method cannot place the detached node into a container.
        /// </summary>
        public INode AttachTo(INodeContainer container)
        {
            throw new InvalidNodeOperationException(DetachedNodeMessage);
        }

        /// <summary>
        /// The predicate is never invoked, because the call throws first.
        /// </summary>
        public bool ContainsMatch(Function<INode, bool> predicate)
        {
            throw new InvalidNodeOperationException(DetachedNodeMessage);
        }

        public IEnumerable<INodeContainer> GetContainers()
        {
            throw new InvalidNodeOperationException(DetachedNodeMessage);
        }

        public IEnumerable<INodeLink> GetLinks()
        {
            throw new InvalidNodeOperationException(DetachedNodeMessage);
        }

        /// <summary>
        /// Resolving any node, including null, throws the same exception.
        /// </summary>
        public INode Resolve(INode node)
        {
            throw new InvalidNodeOperationException(DetachedNodeMessage);
        }

        /// <summary>
        /// GetPath throws just as the Path property does.
        /// </summary>
        public NodePath GetPath()
        {
            throw new InvalidNodeOperationException(DetachedNodeMessage);
        }
    }
}
