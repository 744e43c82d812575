using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary> Represents a top level directory. </summary>
    internal sealed class BON : VON
    {
        #region constants and fields

        /// <summary>
        /// This format defines the name of a directory containing VFS.
        /// </summary>
        public const string HN = "Directory_Root_{0}";

        private readonly XN _directory;
        private readonly AVN _rootNode;

        #endregion

        #region constructors

        /// <summary> Creates new directory. </summary>
        /// <param name="directory">Directory used by current <see cref="VON"/>.</param>
        /// <param name="protocol">Protocol handler that uses this directory.</param>
        /// <exception cref="ArgumentNullException"><paramref name="directory"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentException"><paramref name="protocol"/> does not contain any character.</exception>
        public BON(XN directory, string protocol)
            : base(directory.FileSystemProvider as QWN, new BMM(directory.UG, RN.MZ(protocol + ':')))
        {
            if (directory == null)
            {
                throw new ArgumentNullException("usedDirectory");
            }
            if (String.IsNullOrEmpty(protocol))
            {
                throw new ArgumentException("protocol");
            }

            // Kept for DFE. The root node below is built over this same directory.
            _directory = directory;
            // The root node's name is the protocol followed by LN.EE. Resolution compares nodes
            // against this instance by reference.
            _rootNode = new AVN(DFE, RN.MZ(protocol + LN.EE), null, this);
        }

        #endregion

        #region public members
        /// <summary> Gets a <see cref="XN"/> instance used by current <see cref="VON"/>. </summary>
        /// <value><see cref="XN"/> instance used by current <see cref="VON"/>. </value>
        public XN DFE
        {
            get { return _directory; }
        }

        #endregion

        #region FileSystem.VON methodsRegion
        /// <summary> 
        /// Gets the root node of this virtual file system. 
        /// </summary>
        protected override XN YW()
        {
            return _rootNode;
        }

        /// <summary> 
        /// Recursively resolves a node that has specified normalized node path. 
        /// </summary>
        /// <param name="currentNode">Current node. </param>
        /// <param name="normalizedNodePath">The normalized node path. </param>
        protected override HN GW(HN currentNode, RN normalizedNodePath)
        {
            // Builds the resolved chain root-first. The nodes from PE, plus the root when
            // EnumerateRootNode yields it, are reversed, then paired with path indexes. Zip stops
            // at the shorter sequence, so at most normalizedNodePath.CE() nodes are resolved. Each
            // step resolves a node under the parent built by the step before it.
            HN resolvedNode =
                VEM
                    .PE(currentNode, ((HN)EW).UG)
                    .Concat(EnumerateRootNode(currentNode, normalizedNodePath))
                    .Reverse()
                    .Zip(Enumerable.Range(0, normalizedNodePath.CE()), (node, i) => new
                        {
                            Node = node,
                            AliasPath = normalizedNodePath.TE(i)
                        })
                    .Aggregate(
                        (HN)null,
                        (parentNode, pathItem) =>
                        pathItem.Node == _rootNode ? _rootNode : WVN.RY(pathItem.Node, pathItem.AliasPath, parentNode as XN, this, false));

            return resolvedNode;
        }

        private IEnumerable<HN> EnumerateRootNode(HN currentNode, RN normalizedNodePath)
        {
            // The root is appended only when the current path is not AE and has the same segment
            // count as the requested path. Otherwise the chain comes from PE alone.
            if (!currentNode.UG.AE && normalizedNodePath.CE() == currentNode.UG.CE())
            {
                yield return _rootNode;
            }

            yield break;
        }
        #endregion
    }
}
