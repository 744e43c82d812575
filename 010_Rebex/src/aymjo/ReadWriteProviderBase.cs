/*
 * Adds write operations to the read-only base by pairing it with a private adapter derived from
 * ReadWriteFileSystemProvider, built in the constructor with the same settings. The adapter holds
 * its owner and forwards read overrides (time info, children, existence, length, content) and
 * write overrides (create, delete, rename, save content, attributes, time info) to it. On the
 * owner, writes are split by IsFile into abstract file and directory hooks. fvwld is answered by
 * the adapter instead of the read-only base, so callers of fvwld reach the writable side.
 */
using Rebex.IO.FileSystem;
using System;
using System.Collections.Generic;

namespace aymjo
{
    internal abstract class ReadWriteProviderBase : ReadOnlyProviderBase
    {
        /// <summary>
        /// The adapter is created once per instance and kept in a readonly field. The parameterless
        /// constructor passes null settings into this same path.
        /// </summary>
        protected ReadWriteProviderBase(FileSystemProviderSettings settings) : base(settings) { this.writableProvider = new WritableProviderAdapter(this, settings); }
        protected ReadWriteProviderBase() : this((FileSystemProviderSettings)null) { }

        private readonly WritableProviderAdapter writableProvider;
        internal override pyixh fvwld() { return this.writableProvider.fvwld(); }

        private class WritableProviderAdapter : ReadWriteFileSystemProvider
        {
            /// <summary>
            /// base(settings) runs before the body, so the null check happens after the base
            /// constructor. In the shown code the owner is always the enclosing instance.
            /// </summary>
            public WritableProviderAdapter(ReadWriteProviderBase altProvider, FileSystemProviderSettings settings) : base(settings) {
                this.owner = altProvider;
                if (altProvider == null) throw new ArgumentNullException("altProvider");
            }

            private readonly ReadWriteProviderBase owner;

            /// <summary>
            /// Nested-class access lets the adapter call the owner's protected overrides directly,
            /// and each forward returns the owner's result unchanged.
            /// </summary>
            protected override NodeTimeInfo GetTimeInfo(NodeBase node) { return this.owner.GetTimeInfo(node); }
            protected override NodeBase GetChild(string name, DirectoryNode parent) { return this.owner.GetChild(name, parent); }
            protected override IEnumerable<NodeBase> GetChildren(DirectoryNode parent, NodeType nodeType) { return this.owner.GetChildren(parent, nodeType); }
            protected override bool Exists(NodePath path, NodeType nodeType) { return this.owner.Exists(path, nodeType); }
            protected override long GetLength(NodeBase node) { return this.owner.GetLength(node); }
            protected override NodeContent GetContent(NodeBase node, NodeContentParameters contentParameters) { return this.owner.GetContent(node, contentParameters); }
            /// <summary>
            /// Write calls map onto the owner's Node-suffixed methods, whose names differ from the
            /// adapter's overrides.
            /// </summary>
            protected override DirectoryNode CreateDirectory(DirectoryNode parent, DirectoryNode child) { return this.owner.CreateDirectoryNode(parent, child); }
            protected override FileNode CreateFile(DirectoryNode parent, FileNode child) { return this.owner.CreateFileNode(parent, child); }
            protected override NodeBase Delete(NodeBase node) { return this.owner.DeleteNode(node); }
            protected override NodeBase Rename(NodeBase node, string newName) { return this.owner.RenameNode(node, newName); }
            protected override NodeBase SaveContent(NodeBase node, NodeContent content) { return this.owner.SaveNodeContent(node, content); }
            protected override NodeBase SetAttributes(NodeBase node, NodeAttributes attributes) { return this.owner.SetNodeAttributes(node, attributes); }
            protected override NodeBase SetTimeInfo(NodeBase node, NodeTimeInfo newTimeInfo) { return this.owner.SetNodeTimeInfo(node, newTimeInfo); }
        }

        /// <summary>
        /// Same split as the read side: an IsFile that is not true selects the directory hook after
        /// a cast to DirectoryNode.
        /// </summary>
        protected virtual NodeBase DeleteNode(NodeBase node) { if (node.IsFile != true) return this.DeleteDirectory((DirectoryNode)node); return this.DeleteFile((FileNode)node); }
        protected virtual NodeBase RenameNode(NodeBase node, string newName) { if (node.IsFile != true) return this.RenameDirectory((DirectoryNode)node, newName); return this.RenameFile((FileNode)node, newName); }
        /// <summary>
        /// By default, saving content to a directory ignores the content and returns the directory
        /// itself.
        /// </summary>
        protected virtual NodeBase SaveNodeContent(NodeBase node, NodeContent content) { if (node.IsFile != true) return this.SaveDirectoryContent((DirectoryNode)node, content); return this.SaveFileContent((FileNode)node, content); } protected virtual NodeBase SaveDirectoryContent(DirectoryNode directory, NodeContent content) { return directory; }
        protected virtual NodeBase SetNodeAttributes(NodeBase node, NodeAttributes attributes) { if (node.IsFile != true) return this.SetDirectoryAttributes((DirectoryNode)node, attributes); return this.SetFileAttributes((FileNode)node, attributes); }
        protected virtual NodeBase SetNodeTimeInfo(NodeBase node, NodeTimeInfo timeInfo) { if (node.IsFile != true) return this.SetDirectoryTimeInfo((DirectoryNode)node, timeInfo); return this.SetFileTimeInfo((FileNode)node, timeInfo); }

        /// <summary>
        /// Each hook returns the typed node that the adapter passes back as the result of the
        /// operation.
        /// </summary>
        protected abstract DirectoryNode CreateDirectoryNode(DirectoryNode parent, DirectoryNode child);
        protected abstract FileNode CreateFileNode(DirectoryNode parent, FileNode child);
        protected abstract DirectoryNode DeleteDirectory(DirectoryNode directory);
        protected abstract FileNode DeleteFile(FileNode file);
        protected abstract DirectoryNode RenameDirectory(DirectoryNode directory, string newName);
        protected abstract FileNode RenameFile(FileNode file, string newName);
        protected abstract FileNode SaveFileContent(FileNode file, NodeContent content);
        protected abstract DirectoryNode SetDirectoryAttributes(DirectoryNode directory, NodeAttributes attributes);
        protected abstract FileNode SetFileAttributes(FileNode file, NodeAttributes attributes);
        protected abstract DirectoryNode SetDirectoryTimeInfo(DirectoryNode directory, NodeTimeInfo timeInfo);
        protected abstract FileNode SetFileTimeInfo(FileNode file, NodeTimeInfo timeInfo);
    }
}
