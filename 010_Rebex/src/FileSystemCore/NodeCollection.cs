/*
 * Makes the base node collection enumerable as file system entries; enumeration comes from
 * NodeCollectionBase, since nothing is added here.
 */
using System.Collections.Generic;

namespace FileSystemCore
{    
    internal class NodeCollection : NodeCollectionBase, IEnumerable<IFileSystemEntry>
    {
        /// <summary>
        /// Passes every argument to the base unchanged; options is null when omitted.
        /// </summary>
        public NodeCollection(IFileSystemNode parent, FileSystemContext context, IFileSystemEntry entry, NodeOptions options = null)
            : base(parent, context, entry, options) { }
    }
}
