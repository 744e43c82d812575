/*
 * Defines a directory node built on NodeBase that can be enumerated as a sequence of INode values.
 */
using System.Collections;
using System.Collections.Generic;

namespace VirtualFileSystem
{
    internal class DirectoryNode : NodeBase, IDirectoryNode, INode, IEnumerable<INode>, IEnumerable
    {
        /// <summary>
        /// Every argument, including attributes that default to null when omitted, is passed to
        /// NodeBase unchanged.
        /// </summary>
        public DirectoryNode(IDirectoryNode container, NodePath path, INode parent, NodeAttributes attributes = null) : base(container, path, parent, attributes)
        {
        }
    }
}
