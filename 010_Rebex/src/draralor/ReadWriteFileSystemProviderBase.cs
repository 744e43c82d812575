/*
 * Extends the read-only base into a writable provider by pairing it with a private
 * ReadWriteFileSystemProvider that forwards each operation it overrides back to the outer
 * instance. The outer class answers aegqp from that inner provider. Each write arrives as a
 * NodeBase, is split by IsFile and cast to FileNode or DirectoryNode, then handed to an abstract
 * file or directory member that derived classes implement. Saving directory content defaults to
 * doing nothing, and reads reuse the splits from the read-only base.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace draralor
{
    internal abstract class ReadWriteFileSystemProviderBase : ReadOnlyFileSystemProviderBase
    {
        protected ReadWriteFileSystemProviderBase(FileSystemProviderSettings fileSystemSettings)
            : base(fileSystemSettings)
        {
            // create an inner readwrite provider
            this._innerProvider = new DummyReadWriteProvider(this, fileSystemSettings);
        } // ReadWriteFileSystemProviderBase

        protected ReadWriteFileSystemProviderBase()
            : this(null)
        {
        } // ReadWriteFileSystemProviderBase

        /// <summary>
        /// Callers of aegqp on the outer instance get the inner provider's result, which routes
        /// their operations through the forwarding class below.
        /// </summary>
        internal override puudv aegqp() => this._innerProvider.aegqp();
        private readonly DummyReadWriteProvider _innerProvider;

        /// <summary>
        /// As a nested type it may call the outer class's protected members through _altProvider;
        /// read calls land on the overrides in the read-only base, write calls on the dispatchers
        /// declared here.
        /// </summary>
        class DummyReadWriteProvider : ReadWriteFileSystemProvider
        {
            public DummyReadWriteProvider(ReadWriteFileSystemProviderBase altProvider, FileSystemProviderSettings fileSystemSettings)
                : base(fileSystemSettings)
            {
                // Through the outer constructor this always receives a non-null outer instance, so
                // the guard matters only for other callers.
                if (altProvider == null)
                    throw new ArgumentNullException("altProvider");
                this._altProvider = altProvider;
            }
            private readonly ReadWriteFileSystemProviderBase _altProvider;

            protected override NodeTimeInfo GetTimeInfo(NodeBase node) => this._altProvider.GetTimeInfo(node);

            protected override NodeBase GetChild(string name, DirectoryNode parent) => this._altProvider.GetChild(name, parent);

            protected override IEnumerable<NodeBase> GetChildren(DirectoryNode parent, NodeType nodeType) => this._altProvider.GetChildren(parent, nodeType);
            protected override bool Exists(NodePath path, NodeType nodeType) => this._altProvider.Exists(path, nodeType);

            protected override long GetLength(NodeBase node) => this._altProvider.GetLength(node);
            protected override NodeContent GetContent(NodeBase node, NodeContentParameters contentParameters) => this._altProvider.GetContent(node, contentParameters);


            /// <summary>
            /// Create calls go straight to CreateDirectoryNode and CreateFileNode, with no IsFile
            /// split, because the child's kind is already fixed by the overridden method.
            /// </summary>
            protected override DirectoryNode CreateDirectory(DirectoryNode parent, DirectoryNode child) => this._altProvider.CreateDirectoryNode(parent, child);

            protected override FileNode CreateFile(DirectoryNode parent, FileNode child) => this._altProvider.CreateFileNode(parent, child);

            protected override NodeBase Delete(NodeBase node) => this._altProvider.DeleteNode(node);

            protected override NodeBase Rename(NodeBase node, string newName) => this._altProvider.RenameNode(node, newName);

            protected override NodeBase SaveContent(NodeBase node, NodeContent content) => this._altProvider.SaveNodeContent(node, content);

            protected override NodeBase SetAttributes(NodeBase node, NodeAttributes attributes) => this._altProvider.SetNodeAttributes(node, attributes);

            protected override NodeBase SetTimeInfo(NodeBase node, NodeTimeInfo newTimeInfo) => this._altProvider.SetNodeTimeInfo(node, newTimeInfo);
        }

        protected abstract DirectoryNode CreateDirectoryNode(DirectoryNode parent, DirectoryNode child);
        protected abstract FileNode CreateFileNode(DirectoryNode parent, FileNode child);

        protected abstract DirectoryNode DeleteDirectory(DirectoryNode node);
        protected abstract FileNode DeleteFile(FileNode node);
        /// <summary>
        /// The dispatchers are virtual, so a derived class can handle both node kinds in one
        /// override instead of relying on this split.
        /// </summary>
        protected virtual NodeBase DeleteNode(NodeBase node)
        {
            if (node.IsFile)
            {
                return this.DeleteFile((FileNode)node);
            }
            else
            {
                return this.DeleteDirectory((DirectoryNode)node);
            }
        } // DeleteNode

        protected abstract DirectoryNode RenameDirectory(DirectoryNode node, string newName);
        protected abstract FileNode RenameFile(FileNode node, string newName);
        protected virtual NodeBase RenameNode(NodeBase node, string newName)
        {
            if (node.IsFile)
            {
                return this.RenameFile((FileNode)node, newName);
            }
            else
            {
                return this.RenameDirectory((DirectoryNode)node, newName);
            }
        } // RenameNode

        protected abstract FileNode SaveFileContent(FileNode node, NodeContent content);
        protected virtual NodeBase SaveNodeContent(NodeBase node, NodeContent content)
        {
            if (node.IsFile)
            {
                return this.SaveFileContent((FileNode)node, content);
            }
            else
            {
                return this.SaveDirectoryContent((DirectoryNode)node, content);
            }
        } // SaveNodeContent

        /// <summary>
        /// Saving content to a directory does nothing by default: the node is returned unchanged
        /// and content is never read.
        /// </summary>
        protected virtual NodeBase SaveDirectoryContent(DirectoryNode node, NodeContent content) => node;

        protected abstract DirectoryNode SetDirectoryAttributes(DirectoryNode dirNode, NodeAttributes attributes);
        protected abstract FileNode SetFileAttributes(FileNode fileNode, NodeAttributes attributes);
        protected virtual NodeBase SetNodeAttributes(NodeBase node, NodeAttributes attributes)
        {
            if (node.IsFile)
            {
                return this.SetFileAttributes((FileNode)node, attributes);
            }
            else
            {
                return this.SetDirectoryAttributes((DirectoryNode)node, attributes);
            }
        } // SetNodeAttributes

        protected abstract DirectoryNode SetDirectoryTimeInfo(DirectoryNode dirNode, NodeTimeInfo timeInfo);
        protected abstract FileNode SetFileTimeInfo(FileNode fileNode, NodeTimeInfo timeInfo);
        protected virtual NodeBase SetNodeTimeInfo(NodeBase node, NodeTimeInfo timeInfo)
        {
            if (node.IsFile)
            {
                return this.SetFileTimeInfo((FileNode)node, timeInfo);
            }
            else
            {
                return this.SetDirectoryTimeInfo((DirectoryNode)node, timeInfo);
            }
        } // SetNodeTimeInfo

    } // ReadWriteFileSystemProviderBase
} // draralor
