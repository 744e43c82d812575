/*
 * Declares a directory node type whose only code is a constructor handing all its state to
 * NodeBase.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Concurrent;
using System.Security.Cryptography.X509Certificates;

namespace VirtualFileSystem { internal class DirectoryNode : NodeBase, IDirectoryNode, INode, System.Collections.Generic.IEnumerable<INode>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Every argument goes to NodeBase unchanged; callers that omit options pass null.
        /// </summary>
        public DirectoryNode(IDirectoryNode parent, NodePath path, INode target, NodeOptions options = null) : base(parent, path, target, options)
        {
        }
    }
}
