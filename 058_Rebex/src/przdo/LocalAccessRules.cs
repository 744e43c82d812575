using System.Linq;
using System;
using System.Collections.Generic;
using Rebex.Net.Servers;
using Rebex.SftpServer;
using Rebex.SftpServer.Config.RuntimeConfig;

namespace przdo;

/// <summary>
/// Grants or denies file actions by the user's path mappings; a path with no matching mapping gets
/// read-only access.
/// </summary>
public class LocalAccessRules
{
    private static readonly PathMapping DefaultMapping = new PathMapping(af.av(15714), af.av(15716), FileAccessRights.All) { FileAccess = FileAccessRights.Read };

    /// <summary>
    /// Checks whether the user is allowed to do the operation
    /// within local configuration access rules.
    /// </summary>
    /// <param name="path">Virtual server path.</param>
    /// <param name="action">The desired file system operation.</param>
    /// <param name="fileSystemOperation">File system operation source.</param>
    /// <param name="localUserData">Wrapper object around local user data.</param>
    public bool IsActionAllowed(string path, FileServerAction action, FileSystemOperation fileSystemOperation, lfjbk localUserData)
    {
        var localSetup = FindMapping(path, localUserData.ccber);
        var fileAccess = localSetup.FileAccess;
        switch (action)
        {
            case FileServerAction.GetAttributes:
            case FileServerAction.OpenRead:
                return IsOpenAllowed(fileSystemOperation, fileAccess);
            case FileServerAction.RemoveDir:
            case FileServerAction.SetAttributes:
                return fileAccess.HasFlag(FileAccessRights.Delete);
            case FileServerAction.List:
                // Listing is judged by the listed path's own mapping, as reading it is.
                return fileAccess.HasFlag(FileAccessRights.Read);
            case FileServerAction.CreateDir:
            case FileServerAction.OpenWrite:
                return fileAccess.HasFlag(FileAccessRights.Write);
            default:
                // Only the actions above are mapped; any other action throws instead of being
                // allowed.
                throw new NotSupportedException($"{af.av(15771)}{action}{af.av(15759)}");
        }
    }

    private bool IsOpenAllowed(FileSystemOperation operation, FileAccessRights rights)
    {
        var access = new OperationAccess
        {
            Operation = operation,
            Rights = rights
        };
        // Each requested operation flag must hold its right. Overwrite needs Write and Remove
        // needs Delete, while Append needs Write. Flags not requested pass.
        return IsOperationAllowed(FileSystemOperation.Overwrite, FileAccessRights.Write, ref access)
            && IsOperationAllowed(FileSystemOperation.Remove, FileAccessRights.Delete, ref access)
            && IsOperationAllowed(FileSystemOperation.Read, FileAccessRights.Read, ref access)
            && IsOperationAllowed(FileSystemOperation.Write, FileAccessRights.Write, ref access)
            && IsOperationAllowed(FileSystemOperation.Append, FileAccessRights.Write, ref access);
    }

    /// <summary>
    /// Determines whether a virtual path starts with a given virtual path
    /// (even if it does not directly children of the given directory path).
    /// </summary>
    /// <returns>True if the path is located in the given virtual path, false otherwise.</returns>
    public static bool IsInPath(string ancestor, string descendant)
    {
        // A trailing slash is dropped first, so "/a/" and "/a" match the same descendants; a lone
        // "/" is kept.
        if (ancestor.Length > 1 && ancestor[ancestor.Length - 1] == '/')
        {
            string text = ancestor;
            return IsInPath(text.Substring(0, text.Length - 1), descendant);
        }
        if (!descendant.StartsWith(ancestor, PathMapping.PathComparison))
        {
            return false;
        }
        // Equal length after a case-aware prefix match means the two paths are the same path.
        if (descendant.Length == ancestor.Length)
        {
            return true;
        }
        // Reached only for the root ancestor "/", which contains every path that starts with it.
        if (ancestor[ancestor.Length - 1] == '/')
        {
            return true;
        }
        // Requires a separator after the prefix, so "/ab" is not inside "/a".
        return descendant[ancestor.Length] == '/';
    }

    public static string GetParentPath(string path)
    {
        if (path == af.av(15714))
        {
            return null;
        }
        // Searching from Length - 2 skips a trailing slash, so "/a/b/" gives "/a". A path without
        // a slash past its first character makes LastIndexOf return -1, and Substring then throws.
        int index = path.LastIndexOf('/', path.Length - 2);
        // A slash at index 0 means a top-level entry, whose parent is the root.
        return (index == 0) ? af.av(15714) : path.Substring(0, index);
    }

    /// <summary>
    /// Matches an existing mapping with the most specific and valid virtual path (default value otherwise).
    /// </summary>
    private PathMapping FindMapping(string path, IReadOnlyList<PathMapping> mappings)
    {
        // The longest matching virtual path wins, so "/a/b" overrides "/a" for "/a/b/c".
        PathMapping mapping = mappings.Where((PathMapping o) => IsInPath(o.VirtualPath, path)).OrderByDescending((PathMapping p) => p.VirtualPath.Length).FirstOrDefault();
        return mapping ?? DefaultMapping;
    }

    private static bool IsOperationAllowed(FileSystemOperation operation, FileAccessRights requiredRights, ref OperationAccess access)
    {
        if (access.Operation.HasFlag(operation))
        {
            return access.Rights.HasFlag(requiredRights);
        }
        return true;
    }

    private struct OperationAccess
    {
        public FileSystemOperation Operation;

        public FileAccessRights Rights;
    }
}
