/*
 * Declares access to a provider, a resolver, a node and a target node.
 */
using Rebex.IO.FileSystem.Internal;

namespace Rebex.IO.FileSystem.Internal
{
    internal interface INodeReference
    {
        RN GetResolver();
        GN Provider { get; }
        HN GetNode();
        HN GetTargetNode();
    }
}
