using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Utils;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// The class provides access to the file system that's represented by the specific <see cref="ZVN"/>.
    /// </summary>
    internal class ZDN : ReadWriteFileSystemProvider
    {
        #region vars
        private readonly Lazy<ZVN> _fileSystem;
        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ZDN"/> class 
        /// </summary>
        /// <exception cref="ArgumentNullException"><paramref name="usedRFileSystem"/> is <c>null</c>.</exception>
        public ZDN(Lazy<ZVN> usedRFileSystem)
            : base(usedRFileSystem)
        {
            if (usedRFileSystem == null)
            {
                throw new ArgumentNullException("usedRFileSystem");
            }
            // Stored without reading Value, so the file system is only created on first use.
            _fileSystem = usedRFileSystem;
        }
        #endregion

        internal override IEnumerable<M> FK()
        {
            // Returns the base sequence with this provider's file system added, which forces the
            // lazy file system to be created.
            return LC.N<M>(base.FK(), (M)GetFileSystem());
        }

        /// <summary> Gets internal <see cref="ZVN"/> representation of this file system. </summary>
        /// <returns> Value of <see cref="ZVN"/> that represents this file system. </returns>
        private ZVN GetFileSystem()
        {
            // The first access runs the Lazy factory. Later calls return the same instance.
            return _fileSystem.Value;
        }

        /// <summary> Gets file attributes of the file represented by the specified node. </summary>
        /// <param name="node">The node to get file attributes of.</param>
        protected override NodeAttributes GetAttributes(NodeBase node)
        {
            return node.Attributes;
        }

        /// <summary> Gets small sized time information about the file. </summary>
        /// <param name="node">The node to get time info of.</param>
        protected override NodeTimeInfo GetTimeInfo(NodeBase node)
        {
            return node.TimeInfo;
        }

        /// <summary>
        /// Gets specified child node in the specified directory.
        /// </summary>
        /// <param name="name">Name of node to get.</param>
        /// <param name="parent">Directory in which desired node is contained.</param>
        /// <returns>Child node in specified directory.</returns>
        protected override NodeBase GetChild(string name, DirectoryNode parent)
        {
            // SingleOrDefault returns null when no child has the name. It throws if two children
            // share the same name. The comparison is ordinal and case-sensitive.
            return parent.GetChildren().SingleOrDefault(node => node.Name == name);
        }

        /// <summary> Gets providers internal representations of all nodes in the specified parent directory. </summary>
        /// <param name="parent">Parent directory. </param>
        /// <param name="nodeType">Requested node type. </param>
        /// <returns> Collection of internal provider's representations of the nodes in the specified parent directory. </returns>
        protected override IEnumerable<NodeBase> GetChildren(DirectoryNode parent, NodeType nodeType)
        {
            // nodeType is not applied here. All children are returned whatever type was requested.
            return parent.GetChildren();
        }

        /// <summary>
        /// Determines whether the node with the specified path already exists.
        /// </summary>
        /// <param name="path">Path to search.</param>
        /// <param name="nodeType">Desired node type to search.</param>
        /// <returns><c>true</c> if file or directory already exists; otherwise <c>false</c>.</returns>
        protected override bool Exists(NodePath path, NodeType nodeType)
        {
            // CK is reached only when TK reports the path exists. A path that exists but has
            // another node type gives false.
            return GetFileSystem().TK(path) && GetFileSystem().CK(path).NodeType == nodeType;
        }

        /// <summary> Gets provider's representation of file or directory length. </summary>
        /// <returns> File or directory length in bytes. </returns>
        protected override long GetLength(NodeBase node)
        {
            return node.Length;
        }

        /// <summary> Gets a whole content of the node. </summary>
        /// <param name="node">The node.</param>
        /// <param name="contentParameters">Content type.</param>
        /// <returns><see cref="NodeContent"/> that contains required node content.</returns>
        protected override NodeContent GetContent(NodeBase node, NodeContentParameters contentParameters)
        {
            return node.GetContent(contentParameters);
        }
        #region write/update operations
        /// <summary> Creates a new directory within parent directory. </summary>
        /// <param name="parent"> Parent directory to create new directory in. </param>
        /// <param name="child">The node to create. </param>
        protected override DirectoryNode CreateDirectory(DirectoryNode parent, DirectoryNode child)
        {
            // The parent argument is not used. The child node creates itself, and the cast
            // requires it to return a DirectoryNode.
            return (DirectoryNode)child.Create();
        }

        /// <summary> Creates a new file within parent directory. </summary>
        /// <param name="parent"> Parent directory to create new file in. </param>
        /// <param name="child">The node to create. </param>
        protected override FileNode CreateFile(DirectoryNode parent, FileNode child)
        {
            // The parent argument is not used. The cast requires Create to return a FileNode.
            return (FileNode)child.Create();
        }

        /// <summary> Deletes the file or directory from underlying file system. </summary>
        /// <param name="node">The node to delete.</param>
        protected override NodeBase Delete(NodeBase node)
        {
            return node.Delete();
        }

        /// <summary> Renames specified file system node. </summary>
        /// <param name="node">The node to rename. </param>
        /// <param name="newName">New node name.</param>
        protected override NodeBase Rename(NodeBase node, string newName)
        {
            return node.Rename(newName);
        }

        /// <summary> Saves specified node content. </summary>
        /// <param name="node">The node to save content to. </param>
        /// <param name="content">The node content to save.</param>
        protected override NodeBase SaveContent(NodeBase node, NodeContent content)
        {
            return node.SetContent(content);
        }

        /// <summary> Sets the system provider specific file or directory attributes. </summary>
        /// <param name="node">The node to set new attributes.</param>
        /// <param name="attributes">A new attributes.</param>
        protected override NodeBase SetAttributes(NodeBase node, NodeAttributes attributes)
        {
            return node.SetAttributes(attributes);
        }

        /// <summary> Sets time information for the file or directory. </summary>
        /// <param name="node">The node to set time info to.</param>
        /// <param name="newTimeInfo">New time information.</param>
        protected override NodeBase SetTimeInfo(NodeBase node, NodeTimeInfo newTimeInfo)
        {
            return node.SetTimeInfo(newTimeInfo);
        }
        #endregion

        /// <summary> Gets underlying file system's directory. </summary>
        internal override DirectoryNode QS()
        {
            // Reading the root directory creates the lazy file system if it does not exist yet.
            return GetFileSystem().VK();
        }

        /// <summary> Releases the managed resources used. </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the file system whatever the disposing flag is. If the file system was
            // never used, this creates it first.
            GetFileSystem().Dispose();
        }
    }
}
