/*
 * Decides whether a logged-in user may perform a file server action on a virtual path. CanAccess
 * picks the user's path mapping with the longest virtual path that contains the requested path and
 * checks its access rights against the action. A path that no mapping covers gets a read-only
 * fallback mapping. IsSubPathOf and GetParentDirectoryPath are the static path helpers behind the
 * matching and the parent check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Net.Servers;
using Rebex.SftpServer.Config;

namespace Rebex.SftpServer.Authorization;

public class FileOperationAuthorization
{
    /// <summary>
    /// The constructor grants All, but the initializer then narrows FileAccess to Read, so unmapped
    /// paths stay readable but never writable or deletable.
    /// </summary>
    private static readonly RuntimeConfig.PathMapping EmptyPathMapping = new("/", "empty://", FileAccessRights.All)
    {
        FileAccess = FileAccessRights.Read
    };

    public bool CanAccess(string path, FileServerAction action, FileSystemOperation operation, LoggedInUser loggedInUser)
    {
        var pathMapping = FindPathMappingForVirtualPath(path, loggedInUser.PathMappings);
        var rights = pathMapping.FileAccess;

        // Any action not listed here throws rather than being denied.
        return action switch
        {
            FileServerAction.OpenRead or FileServerAction.OpenExisting => CheckFileOperationAccess(operation, rights),
            FileServerAction.Remove or FileServerAction.RemoveDir => rights.HasFlag(FileAccessRights.Delete),
            // Information about a file requires read access to its parent directory.
            FileServerAction.FileInfo => GetParentDirectoryPath(path) is not { } parentPath || FindPathMappingForVirtualPath(parentPath, loggedInUser.PathMappings).FileAccess.HasFlag(FileAccessRights.Read),
            FileServerAction.OpenCreate or FileServerAction.MakeDir => rights.HasFlag(FileAccessRights.Write),
            _ => throw new NotSupportedException($"File server action {action} is not supported.")
        };
    }

    /// <summary>
    /// Every operation flag set in the request must be backed by its matching right, and flags that
    /// are not requested pass automatically. For example, Read|Write with only Read rights fails on
    /// the Write check.
    /// </summary>
    private bool CheckFileOperationAccess(FileSystemOperation operation, FileAccessRights rights)
    {
        return
            CheckIfContainsFlag(FileSystemOperation.CreateFile, FileAccessRights.Write)
            && CheckIfContainsFlag(FileSystemOperation.Delete, FileAccessRights.Delete)
            && CheckIfContainsFlag(FileSystemOperation.View, FileAccessRights.Read)
            && CheckIfContainsFlag(FileSystemOperation.Write, FileAccessRights.Write)
            && CheckIfContainsFlag(FileSystemOperation.Read, FileAccessRights.Read);

        #region Library

        bool CheckIfContainsFlag(FileSystemOperation currentOperation, FileAccessRights expectedRights)
        {
            return !operation.HasFlag(currentOperation) || rights.HasFlag(expectedRights);
        }

        #endregion
    }

    public static bool IsSubPathOf(string basePath, string path)
    {
        // A trailing slash is stripped before comparing, so "/data/" behaves like "/data". A lone
        // "/" is kept because it is only one character long.
        if (basePath.Length > 1 && basePath[basePath.Length - 1] == '/')
            return IsSubPathOf(basePath[..^1], path);

        if (!path.StartsWith(basePath, RuntimeConfig.PathMapping.PathComparison))
            return false;
        if (path.Length == basePath.Length)
            return true;
        if (basePath[basePath.Length - 1] == '/')
            return true;
        // This boundary check stops "/data" from matching "/database": at index 5 that path has
        // 'b' rather than '/'.
        return path[basePath.Length] == '/';
    }

    public static string GetParentDirectoryPath(string path)
    {
        if (path == "/")
            return null;
        // The search starts before the last character, so a trailing slash is skipped. For "/a/b"
        // it finds index 2 and returns "/a"; for "/a" it finds index 0, which the next check turns
        // into the root.
        var lastSlash = path.LastIndexOf('/', path.Length - 2);
        if (lastSlash == 0)
            return "/";
        return path[..lastSlash];
    }

    private RuntimeConfig.PathMapping FindPathMappingForVirtualPath(string path, IReadOnlyList<RuntimeConfig.PathMapping> pathMappingsRuntime)
    {
        // The longest matching virtual path wins, so "/a/b" overrides "/a". On equal lengths, the
        // stable LINQ ordering keeps the earlier list entry.
        var pathMapping = pathMappingsRuntime
            .Where((p) => IsSubPathOf(p.VirtualPath, path))
            .OrderByDescending(r => r.VirtualPath.Length)
            .FirstOrDefault();
        return pathMapping ?? EmptyPathMapping;
    }
}
