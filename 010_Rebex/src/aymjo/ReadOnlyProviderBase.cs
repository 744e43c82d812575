/*
 * Base for read-only Rebex file-system providers. It splits each node-level query into a file hook
 * or a directory hook, chosen by the node's IsFile flag, and leaves subclasses to supply the typed
 * hooks. GetChild and Exists both route through the abstract DirectoryExists and FileExists, and
 * both try directories before files. GetChildren merges the results of GetChildFiles and
 * GetChildDirectories according to the bits set in the requested node type.
 */
using Rebex.IO.FileSystem;
using System.Collections.Generic;
using System.Linq;

namespace aymjo
{
    internal abstract class ReadOnlyProviderBase : ReadOnlyFileSystemProvider
    {
        protected ReadOnlyProviderBase() { }
        protected ReadOnlyProviderBase(FileSystemProviderSettings settings) : base(settings) { }

        /// <summary>
        /// Any node whose IsFile is not true goes down the directory path and is cast to
        /// DirectoryNode, so a node of another type fails with InvalidCastException. Both typed
        /// variants just read the node's own Attributes.
        /// </summary>
        protected override NodeAttributes GetAttributes(NodeBase node) { if (node.IsFile != true) return this.GetDirectoryAttributes((DirectoryNode)node); return this.GetFileAttributes((FileNode)node); } protected NodeAttributes GetDirectoryAttributes(DirectoryNode directory) { return directory.Attributes; } protected NodeAttributes GetFileAttributes(FileNode file) { return file.Attributes; }
        protected override NodeTimeInfo GetTimeInfo(NodeBase node) { if (node.IsFile != true) return this.GetDirectoryTimeInfo((DirectoryNode)node); return this.GetFileTimeInfo((FileNode)node); } protected abstract NodeTimeInfo GetDirectoryTimeInfo(DirectoryNode directory); protected abstract NodeTimeInfo GetFileTimeInfo(FileNode file);
        /// <summary>
        /// The child path is built with AddPathPart before probing. A path reported by both checks
        /// resolves as a directory, and null means neither check found it.
        /// </summary>
        protected override NodeBase GetChild(string name, DirectoryNode parent) { var k = parent.Path.AddPathPart(name); if (this.DirectoryExists(k) != false) return this.GetDirectoryChild(name, parent); if (this.FileExists(k) != false) return this.GetFileChild(name, parent); return null; } protected abstract NodeBase GetFileChild(string name, DirectoryNode parent); protected abstract IEnumerable<DirectoryNode> GetChildDirectories(DirectoryNode parent); protected abstract IEnumerable<FileNode> GetChildFiles(DirectoryNode parent);
        /// <summary>
        /// Union is deferred and drops duplicates by default equality. Files are added before
        /// directories, and a nodeType with neither bit set, for example 0, yields an empty
        /// sequence.
        /// </summary>
        protected override IEnumerable<NodeBase> GetChildren(DirectoryNode parent, NodeType nodeType) { IEnumerable<NodeBase> k = Enumerable.Empty<NodeBase>(); if (IncludesFiles(nodeType) != false) k = k.Union(this.GetChildFiles(parent).Cast<NodeBase>()); if (IncludesDirectories(nodeType) != false) k = k.Union(this.GetChildDirectories(parent).Cast<NodeBase>()); return k; }
        /// <summary>
        /// A found directory returns true at once, so FileExists is only called when directories
        /// are excluded or not found.
        /// </summary>
        protected override bool Exists(NodePath path, NodeType nodeType) { var k = false; if (IncludesDirectories(nodeType) != false) k = this.DirectoryExists(path); if (k != false) return true; if (IncludesFiles(nodeType) != false) k = this.FileExists(path); return k; }
        /// <summary>
        /// Flag tests on the raw enum value: 2 selects files and 4 selects directories. A value
        /// with both bits set, such as 6, passes both tests.
        /// </summary>
        protected static bool IncludesFiles(NodeType nodeType) { return ((int)nodeType & 2) == 2; } protected static bool IncludesDirectories(NodeType nodeType) { return ((int)nodeType & 4) == 4; }
        /// <summary>
        /// Directories report length 0 unless a subclass overrides GetDirectoryLength.
        /// </summary>
        protected override long GetLength(NodeBase node) { if (node.IsFile != true) return this.GetDirectoryLength((DirectoryNode)node); return this.GetFileLength((FileNode)node); } protected virtual long GetDirectoryLength(DirectoryNode directory) { return 0L; }
        protected override NodeContent GetContent(NodeBase node, NodeContentParameters contentParameters) { if (node.IsFile != true) return this.GetDirectoryContent((DirectoryNode)node, contentParameters); return this.GetFileContent((FileNode)node, contentParameters); } protected NodeContent GetDirectoryContent(DirectoryNode directory, NodeContentParameters contentParameters) { return NodeContent.yfkkm(); }

        protected abstract bool FileExists(NodePath path); protected abstract bool DirectoryExists(NodePath path);
        protected abstract long GetFileLength(FileNode file);
        protected abstract NodeContent GetFileContent(FileNode file, NodeContentParameters contentParameters);
        protected abstract DirectoryNode GetDirectoryChild(string name, DirectoryNode parent);
    }
}
