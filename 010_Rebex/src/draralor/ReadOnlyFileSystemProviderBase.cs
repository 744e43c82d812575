/*
 * Base for read-only providers built on Rebex's ReadOnlyFileSystemProvider that splits each
 * node-level override into a directory case and a file case. Time info, length and content branch
 * on IsFile and cast the node to DirectoryNode or FileNode before calling the typed member. Child
 * lookup and existence checks ask DirectoryExists before FileExists. Derived classes supply the
 * abstract typed members, while attributes, directory length and directory content are handled
 * here.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rebex.IO.FileSystem;

namespace draralor
{
    internal abstract class ReadOnlyFileSystemProviderBase : ReadOnlyFileSystemProvider
    {
        protected ReadOnlyFileSystemProviderBase()
        {
        }

        protected ReadOnlyFileSystemProviderBase(FileSystemProviderSettings fileSystemSettings)
            : base(fileSystemSettings)
        {
        } // ReadOnlyFileSystemProviderBase

        /// <summary>
        /// Attributes come straight from the node for both kinds, and these helpers are not
        /// virtual.
        /// </summary>
        protected NodeAttributes GetDirectoryAttributes(DirectoryNode node) => node.Attributes;
        protected NodeAttributes GetFileAttributes(FileNode node) => node.Attributes;
        protected override NodeAttributes GetAttributes(NodeBase node) => !(node.IsFile) ? this.GetDirectoryAttributes((DirectoryNode)node) : this.GetFileAttributes((FileNode)node);

        protected abstract NodeTimeInfo GetDirectoryTimeInfo(DirectoryNode node);
        protected abstract NodeTimeInfo GetFileTimeInfo(FileNode node);
        protected override NodeTimeInfo GetTimeInfo(NodeBase node) => !(node.IsFile) ? this.GetDirectoryTimeInfo((DirectoryNode)node) : this.GetFileTimeInfo((FileNode)node);

        protected abstract DirectoryNode GetDirectoryChild(string name, DirectoryNode parent);
        protected abstract NodeBase GetNodeChild(string name, DirectoryNode parent);
        protected override NodeBase GetChild(string name, DirectoryNode parent)
        {
            var path = parent.Path.AddPathPart(name);
            // Directories are tested first, so a path reported as both is returned as a directory;
            // null means the name exists as neither.
            if (this.DirectoryExists(path))
            {
                return this.GetDirectoryChild(name, parent);
            }

            if (this.FileExists(path))
            {
                return this.GetNodeChild(name, parent);
            }

            return null;
        } // GetChild

        protected abstract IEnumerable<DirectoryNode> GetChildDirectories(DirectoryNode node);
        protected abstract IEnumerable<FileNode> GetChildFiles(DirectoryNode node);
        protected override IEnumerable<NodeBase> GetChildren(DirectoryNode parent, NodeType nodeType)
        {
            // Union is deferred and drops duplicates by default equality; files are added before
            // directories, so they come first when both are requested, and the typed child members
            // run only when the caller enumerates.
            var result = Enumerable.Empty<NodeBase>();

            if (IncludesFiles(nodeType))
            {
                result = result.Union(this.GetChildFiles(parent).Cast<NodeBase>());
            }

            if (IncludesDirectories(nodeType))
            {
                result = result.Union(this.GetChildDirectories(parent).Cast<NodeBase>());
            }

            return result;

        } // GetChildren

        protected abstract bool FileExists(NodePath path);
        protected abstract bool DirectoryExists(NodePath path);
        protected override bool Exists(NodePath path, NodeType nodeType)
        {
            var result = false;

            // A directory match short-circuits, so FileExists is called only when no directory
            // matched and files were requested.
            if (IncludesDirectories(nodeType))
            {
                result = this.DirectoryExists(path);
            }

            if (!result)
            {
                if (IncludesFiles(nodeType))
                {
                    result = this.FileExists(path);
                }
            }

            return result;
        } // Exists

        protected static bool IncludesFiles(NodeType nodeType)
        {
            // True only when every bit of NodeType.File is set, so a combined mask that includes
            // files passes too.
            return (nodeType & NodeType.File) == NodeType.File;
        } // IncludesFiles

        protected static bool IncludesDirectories(NodeType nodeType)
        {
            return (nodeType & NodeType.Directory) == NodeType.Directory;
        } // IncludesDirectories

        protected abstract long GetFileLength(FileNode node);
        /// <summary>
        /// Directories report 0 unless a derived class overrides this.
        /// </summary>
        protected virtual long GetDirectoryLength(DirectoryNode node)
        {
            return 0;
        } // GetDirectoryLength
        protected override long GetLength(NodeBase node)
        {
            // return the length for directories
            if (!node.IsFile)
            {
                return this.GetDirectoryLength((DirectoryNode)node);
            }

            // return the length for files
            return this.GetFileLength((FileNode)node);
        } // GetLength

        protected abstract NodeContent GetFileContent(FileNode node, NodeContentParameters contentParameters);
        protected NodeContent GetDirectoryContent(DirectoryNode node, NodeContentParameters contentParameters)
        {
            // Directories get NodeContent.iwztf() whatever contentParameters holds; since this is
            // not virtual, GetContent always uses this version.
            return NodeContent.iwztf();
        } // GetDirectoryContent
        protected override NodeContent GetContent(NodeBase node, NodeContentParameters contentParameters)
        {
            // return content for directories
            if (!node.IsFile)
            {
                return this.GetDirectoryContent((DirectoryNode)node, contentParameters);
            }

            // return content for files
            return this.GetFileContent((FileNode)node, contentParameters);
        } // GetContent

    } // ReadOnlyFileSystemProviderBase
} // draralor
