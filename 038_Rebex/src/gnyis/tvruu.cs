using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace gnyis
{
    /// <summary>
    /// Has the same shape as SegmentWriter: it takes a segment and returns an int count.
    /// </summary>
    internal delegate int SegmentReader<T>(ArraySegment<T> segment);
}

namespace gnyis
{
    internal interface INodeResolver
    {
        /// <summary>
        ///     Obtain a collection of top-level nodes from a collection of URIs (paths).
        ///     Depending on the URIs, this might be a collection of exactly one node (URI points to mounting point), or the method
        ///     might work in top-lebvel mode (URI ends with a slash) and return a greater number of nodes.
        /// </summary>
        /// <param name="paths">The values will be evaluated as target URIs.</param>
        IEnumerable<yipyf> GetNodes(IEnumerable<ijjdd> paths);

        /// <summary>
        /// Typed version of GetNodes, limited to nodes of type TNode.
        /// </summary>
        IEnumerable<TNode> GetTypedNodes<TNode>(IEnumerable<ijjdd> paths) where TNode : class, yipyf;

        yipyf GetNode(ijjdd path);

        TNode GetTypedNode<TNode>(ijjdd path) where TNode : class, yipyf;

        /// <summary>
        /// Exists checks a path. NodeExists checks a node that is already resolved.
        /// </summary>
        bool Exists(ijjdd path);

        bool NodeExists(yipyf node);

        /// <summary>
        ///     Obtain a top-level (or mounting point) node of the logic provider, logically representing the root of the platform.
        /// </summary>
        IContainerNode GetRoot();
    }
}
