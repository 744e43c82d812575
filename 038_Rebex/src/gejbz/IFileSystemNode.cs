/*
 * Node in a wsioj file system that enumerates child nodes; read-only properties give name, xsqdo
 * path, type, parent, size, attributes and times, while methods list children, read content and
 * change the node.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace gejbz
{
    internal interface IFileSystemNode : IEnumerable<IFileSystemNode>, IEnumerable
    {
        wsioj FileSystem { get; }

        string Name { get; }

        string DisplayPath { get; }

        string Extension { get; }

        xsqdo Path { get; }

        NodeType NodeType { get; }

        IFileSystemNode Parent { get; }

        bool IsFile { get; }

        bool IsDirectory { get; }

        bool IsRoot { get; }

        bool Exists { get; }

        long Length { get; }

        NodeAttributes Attributes { get; }

        NodeTimeInfo TimeInfo { get; }

        bool IsViewOnly { get; }

        /// <summary>
        /// Context is the only settable member and is typed object.
        /// </summary>
        object Context { get; set; }

        hmnia Properties { get; }

        IEnumerable<IFileSystemNode> GetChildren();

        /// <summary>
        /// This overload takes a NodeType, so children can be filtered by kind.
        /// </summary>
        IEnumerable<IFileSystemNode> GetChildren(NodeType nodeType);

        NodeContent GetContent(NodeContentParameters parameters);

        /// <summary>
        /// Each changing call returns an IFileSystemNode, so a caller can keep working with the
        /// node it hands back.
        /// </summary>
        IFileSystemNode Delete();

        IFileSystemNode Refresh();

        IFileSystemNode Rename(string newName);

        IFileSystemNode CopyTo(IFileSystemNode target);

        IFileSystemNode MoveTo(IFileSystemNode target);

        IFileSystemNode SetContent(NodeContent content);

        IFileSystemNode SetAttributes(NodeAttributes attributes);

        IFileSystemNode SetTimeInfo(NodeTimeInfo timeInfo);

        bool CheckExists();

        IFileSystemNode AttachTo(IDirectoryNode directory);

        bool AnyChild(Func<IFileSystemNode, bool> predicate);
    }
}
