using System;
using System.Collections.Generic;
using System.IO;
using Rebex.IO.FileSystem.Utils;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Represents a virtual path over a chain of file system providers.
    /// </summary>
    internal interface IVirtualPath
    {
        /// <summary>
        /// Gets a value indicating whether the provider chain is terminated.
        /// </summary>
        bool IsChainTerminated { get; }


        #region working with virtual path


        /// <summary>
        /// Joins the path to the virtual path.
        /// </summary>
        /// <param name="path">Path.</param>
        IN Join(string path);

        /// <summary>
        /// Joins the path to the virtual path.
        /// </summary>
        /// <param name="path">Path.</param>
        /// <param name="protocol">A protocol data structure.</param>
        IN Join(string path, IN protocol);

        /// <summary>
        /// Joins the node path to the virtual path.
        /// </summary>
        /// <param name="nodePath">A node path.</param>
        IN JoinNode(HN nodePath);

        /// <summary>
        /// Joins the node path to the virtual path.
        /// </summary>
        /// <param name="nodePath">A node path.</param>
        /// <param name="protocol">A protocol data structure.</param>
        IN JoinNode(HN nodePath, IN protocol);

        /// <summary>
        /// Joins the resolver to the virtual path.
        /// </summary>
        /// <param name="resolver">A resolver.</param>
        IN JoinResolver(RN resolver);

        /// <summary>
        /// Joins the resolver to the virtual path.
        /// </summary>
        /// <param name="resolver">A resolver.</param>
        /// <param name="protocol">A protocol data structure.</param>
        IN JoinResolver(RN resolver, IN protocol);

        /// <summary>
        /// Gets the segments of the virtual path in reversed order.
        /// </summary>
        IEnumerable<string> GetReversedSegments();

        /// <summary>
        /// Gets the protocol metadata of the virtual path in reversed order.
        /// </summary>
        IEnumerable<IN> GetReversedProtocols();


        #endregion


        #region constructing next/previous virtual path


        /// <summary>
        /// Creates the next link of the chain for the virtual path, carrying the protocol data.
        /// </summary>
        IVirtualPath CreateNext(string virtualPath, IN protocol);

        /// <summary>
        /// Creates a virtual path for the specified path string.
        /// </summary>
        IVirtualPath CreateForPath(string virtualPath);

        /// <summary>
        /// Appends the chain link to this virtual path and returns the resulting path.
        /// </summary>
        IVirtualPath Append(IVirtualPath chainLink);

        /// <summary>
        /// Maps this link by the selector and returns the virtual path the selector produces.
        /// </summary>
        IVirtualPath SelectLink(Func<IVirtualPath, IVirtualPath> selector);

        #endregion
    }
}
