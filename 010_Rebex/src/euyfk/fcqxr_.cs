/*
 * Implements the tphal base by pairing each instance with a private Rebex
 * ReadWriteFileSystemProvider, InnerProvider, whose overridden hooks call back into the owner.
 * Read hooks go straight to the owner's inherited GetTimeInfo, GetChild, GetChildren, Exists,
 * GetLength and GetContent. Write hooks go through the virtual AnyNode dispatchers, which branch
 * on IsFile and call one abstract method per node kind. kawtp hands the inner provider's result to
 * the tphal side.
 */
#nullable disable

using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace euyfk;

internal abstract class SplitReadWriteFileSystemProvider : tphal
{
    private readonly InnerProvider innerProvider;

    protected SplitReadWriteFileSystemProvider(Rebex.IO.FileSystem.FileSystemProviderSettings settings)
        : base(settings)
    {
        // The base constructor has already run when this assignment happens, so innerProvider is
        // null until this point, and kawtp relies on it being set.
        innerProvider = new InnerProvider(this, settings);
    }

    protected SplitReadWriteFileSystemProvider()
        : this(null)
    {
    }

    /// <summary>
    /// Any node whose IsFile is false is cast to DirectoryNode, and that cast throws
    /// InvalidCastException if the node is not one. The rename, save, attribute and time-info
    /// dispatchers below split the same way.
    /// </summary>
    protected virtual NodeBase DeleteAnyNode(NodeBase node)
    {
        if (!node.IsFile)
        {
            return DeleteDirectoryNode((DirectoryNode)(object)node);
        }
        return DeleteFileNode((FileNode)(object)node);
    }

    protected virtual NodeBase RenameAnyNode(NodeBase node, string newName)
    {
        if (!node.IsFile)
        {
            return RenameDirectoryNode((DirectoryNode)(object)node, newName);
        }
        return RenameFileNode((FileNode)(object)node, newName);
    }

    protected virtual NodeBase SaveAnyNodeContent(NodeBase node, NodeContent content)
    {
        if (!node.IsFile)
        {
            return SaveDirectoryNodeContent((DirectoryNode)(object)node, content);
        }
        return SaveFileNodeContent((FileNode)(object)node, content);
    }

    /// <summary>
    /// Unlike its file counterpart, this method is not abstract: by default it discards the content
    /// and returns the directory unchanged.
    /// </summary>
    protected virtual NodeBase SaveDirectoryNodeContent(DirectoryNode directory, NodeContent content)
    {
        return directory;
    }

    protected virtual NodeBase SetAnyNodeAttributes(NodeBase node, NodeAttributes attributes)
    {
        if (!node.IsFile)
        {
            return SetDirectoryNodeAttributes((DirectoryNode)(object)node, attributes);
        }
        return SetFileNodeAttributes((FileNode)(object)node, attributes);
    }

    /// <summary>
    /// timeInfo can arrive null from InnerProvider.SetTimeInfo, and it is passed through unchanged
    /// to both time-info overrides.
    /// </summary>
    protected virtual NodeBase SetAnyNodeTimeInfo(NodeBase node, NodeTimeInfo timeInfo)
    {
        if (!node.IsFile)
        {
            return SetDirectoryNodeTimeInfo((DirectoryNode)(object)node, timeInfo);
        }
        return SetFileNodeTimeInfo((FileNode)(object)node, timeInfo);
    }

    internal override ezygv kawtp()
    {
        return innerProvider.kawtp();
    }

    /// <summary>
    /// Each abstract per-kind hook returns the node that InnerProvider hands back to Rebex.
    /// </summary>
    protected abstract DirectoryNode CreateDirectoryNode(DirectoryNode parent, DirectoryNode child);

    protected abstract FileNode CreateFileNode(DirectoryNode parent, FileNode child);

    protected abstract DirectoryNode DeleteDirectoryNode(DirectoryNode directory);

    protected abstract FileNode DeleteFileNode(FileNode file);

    protected abstract DirectoryNode RenameDirectoryNode(DirectoryNode directory, string newName);

    protected abstract FileNode RenameFileNode(FileNode file, string newName);

    protected abstract FileNode SaveFileNodeContent(FileNode file, NodeContent content);

    protected abstract DirectoryNode SetDirectoryNodeAttributes(DirectoryNode directory, NodeAttributes attributes);

    protected abstract FileNode SetFileNodeAttributes(FileNode file, NodeAttributes attributes);

    protected abstract DirectoryNode SetDirectoryNodeTimeInfo(DirectoryNode directory, NodeTimeInfo timeInfo);

    protected abstract FileNode SetFileNodeTimeInfo(FileNode file, NodeTimeInfo timeInfo);

#nullable enable

/// <summary>
/// Keeps only the owner reference, and every hook it overrides calls back into that owner.
/// </summary>
private class InnerProvider : ReadWriteFileSystemProvider
{
    private readonly SplitReadWriteFileSystemProvider owner;

    public InnerProvider(SplitReadWriteFileSystemProvider altProvider, FileSystemProviderSettings settings)
        : base(settings)
    {
        // owner is assigned before the null check. The only caller, the outer constructor, passes
        // this, so the throw is not reached from there.
        owner = altProvider;
        if ((object)altProvider == null)
        {
            throw new ArgumentNullException("altProvider");
        }
    }

    protected override NodeTimeInfo GetTimeInfo(NodeBase node)
    {
        return owner.GetTimeInfo(node);
    }

    protected override NodeBase? GetChild(string name, DirectoryNode parent)
    {
        return owner.GetChild(name, parent);
    }

    protected override IEnumerable<NodeBase> GetChildren(DirectoryNode parent, NodeType nodeType)
    {
        return owner.GetChildren(parent, nodeType);
    }

    protected override bool Exists(NodePath path, NodeType nodeType)
    {
        return owner.Exists(path, nodeType);
    }

    protected override long GetLength(NodeBase node)
    {
        return owner.GetLength(node);
    }

    /// <summary>
    /// contentParameters may be null and is forwarded as it is.
    /// </summary>
    protected override NodeContent? GetContent(NodeBase node, NodeContentParameters? contentParameters)
    {
        return owner.GetContent(node, contentParameters);
    }

    /// <summary>
    /// The create hooks skip the dispatchers because Rebex already supplies the node kind, so they
    /// call the typed abstract methods directly.
    /// </summary>
    protected override DirectoryNode CreateDirectory(DirectoryNode parent, DirectoryNode child)
    {
        return owner.CreateDirectoryNode(parent, child);
    }

    protected override FileNode CreateFile(DirectoryNode parent, FileNode child)
    {
        return owner.CreateFileNode(parent, child);
    }

    /// <summary>
    /// The write hooks go through the virtual dispatchers, so a subclass can override the routing
    /// as well as the per-kind methods.
    /// </summary>
    protected override NodeBase Delete(NodeBase node)
    {
        return owner.DeleteAnyNode(node);
    }

    protected override NodeBase Rename(NodeBase node, string newName)
    {
        return owner.RenameAnyNode(node, newName);
    }

    protected override NodeBase SaveContent(NodeBase node, NodeContent content)
    {
        return owner.SaveAnyNodeContent(node, content);
    }

    protected override NodeBase SetAttributes(NodeBase node, NodeAttributes attributes)
    {
        return owner.SetAnyNodeAttributes(node, attributes);
    }

    protected override NodeBase SetTimeInfo(NodeBase node, NodeTimeInfo? newTimeInfo)
    {
        return owner.SetAnyNodeTimeInfo(node, newTimeInfo);
    }
}

}
