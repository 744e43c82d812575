/*
 * Defines a node that is an evmnn and a zwpjs and enumerates zwpjs items, all inherited from
 * mlmmb.
 */
namespace krqyc
{
    internal class DirectoryNode : mlmmb, evmnn, zwpjs, System.Collections.Generic.IEnumerable<zwpjs>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Passes every argument to mlmmb unchanged; omitted options arrive as null.
        /// </summary>
        public DirectoryNode(evmnn parent, ymxig fileSystem, zwpjs node, neusc options = null)
            : base(parent, fileSystem, node, options)
        {
        }
    }
}
