/*
 * Defines a directory node type whose construction is handed entirely to its base class.
 */
using System.Collections.Generic;
using Rebex;
using Rebex.IO;
namespace Rebex.FileSystem.Nodes
{
    internal class DirectoryNode : NodeBase, IDirectoryNode, INode, IEnumerable<INode>, System.Collections.IEnumerable 
    {
        /// <summary>
        /// Options defaults to null when the caller omits it.
        /// </summary>
        public DirectoryNode(IDirectoryNode parent, NodeInfo info, INode source, NodeOptions options = null) 
            : base(parent, info, source, options)
        {
        }
        
    }
    
}
