using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Net.Servers;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer
{
    /// <summary>
    /// Decides per action whether a user may act on a virtual path, based on the longest mapping
    /// that contains the path.
    /// </summary>
    public class SftpPermissions
    {
        /// <summary>
        /// Used when no mapping contains the path, and gives read access only.
        /// </summary>
        private static readonly PathMapping DefaultPathMapping = new PathMapping(SftpServerPaths.VirtualPathRoot, NtfsPermissionsProvider.VirtualFileSystemRootHackPath, FileAccessRights.All)
        {FileAccess = FileAccessRights.Read};

        public bool CanDoOperation(string path, FileServerAction action, FileSystemOperation operation, User user)
        {
            // determine applied permissions for this concrete object
            var directPathPermissions = GetApplicablePermission(path, user.PathMappings);

            switch (action)
            {
                case FileServerAction.OpenItem:
                case FileServerAction.Create:
                    // Open and create are checked against each part of the requested operation.
                    return HasDirectPermissions(operation, directPathPermissions.FileAccess);
                case FileServerAction.Rename:
                case FileServerAction.Delete:
                    return directPathPermissions.FileAccess.HasFlag(FileAccessRights.Delete);

                // list items
                case FileServerAction.ListOwnDirectory:
                    // Whether an item appears in a listing depends on read access to its parent,
                    // not to the item.
                    var virtualParentPath = GetParentDirectory(path);

                    if (virtualParentPath == null)
                    {
                        // root has no parent, it is always present
                        return true;
                    }
                    else
                    {
                        var parentPaths = GetApplicablePermission(virtualParentPath, user.PathMappings);
                        return parentPaths.FileAccess.HasFlag(FileAccessRights.Read);
                    }

                // write metadata
                case FileServerAction.SetAttributes:
                case FileServerAction.SetSize:
                    return directPathPermissions.FileAccess.HasFlag(FileAccessRights.Write);

                default:
                    throw new NotSupportedException($"The file/directory operation is not supported: {action}");
            }
        }

        private bool HasDirectPermissions(FileSystemOperation useCaseOperation, FileAccessRights objectPermissions)
        {
            // every requested part of the operation needs its matching right
            bool IsAllowed(FileSystemOperation operationPart, FileAccessRights requiredRights) =>
                !useCaseOperation.HasFlag(operationPart) || objectPermissions.HasFlag(requiredRights);

            // A missing part of the operation passes, so an empty operation is always allowed.
            return IsAllowed(FileSystemOperation.Create, FileAccessRights.Write)
                   && IsAllowed(FileSystemOperation.Delete, FileAccessRights.Delete)
                   && IsAllowed(FileSystemOperation.List, FileAccessRights.Read)
                   && IsAllowed(FileSystemOperation.Overwrite, FileAccessRights.Write)
                   && IsAllowed(FileSystemOperation.Open, FileAccessRights.Read);
        }

        public static bool VirtualPathContains(string mainPath, string subPath)
        {
            // paths come from sftp client, they use only "/"
            // directory paths need to end with "/", to prevents giving access
            // to a sibling directory with a longer name
            while (mainPath.Length > 1 && mainPath[mainPath.Length - 1] == '/')
            {
                // trailing slash, get rid of it
                // "dir/" & "dirl" => false
                // "dir" & "dirl" => false
                return VirtualPathContains(mainPath.Substring(0, mainPath.Length - 1), subPath);
            }

            // Prefix match alone would accept "dirl" for "dir", so the next character is checked
            // below.
            if (subPath.StartsWith(mainPath, PathMapping.PathComparison))
            {
                if (subPath.Length == mainPath.Length)
                {
                    // same path
                    // "dir" & "dir" => true
                    return true;
                }

                // if the ending slash is missing, it could lead to a false matching
                bool trailingSlashInMain = mainPath[mainPath.Length - 1] == '/';

                // Only the root "/" can still end with a slash here, since the loop above strips
                // trailing slashes from longer paths.
                if (!trailingSlashInMain)
                {
                    /*
                     * "dir" & "dir/subdir" => true
                     * "dir" & "dirl" => false
                     */
                    return subPath[mainPath.Length] == '/';
                }
                else
                {
                    // no need to check next character, trailing slash was included
                    // "/" & "/subdir" => true
                    return true;
                }
            }
            else
            {
                // different path
                return false;
            }
        }

        public static string? GetParentDirectory(string virtualPath)
        {
            var isRoot = virtualPath == SftpServerPaths.VirtualPathRoot;
            if (isRoot) return null;

            // paths come from sftp client, they use only "/"
            // last character is ignored, it may be a trailing '/'
            int lastCharPos = virtualPath.LastIndexOf('/', virtualPath.Length - 2);

            bool parentIsRoot = lastCharPos == 0;
            if (parentIsRoot)
            {
                return SftpServerPaths.VirtualPathRoot;
            }
            else
            {
                // The parent is returned without a trailing slash.
                return virtualPath[..lastCharPos];
            }
        }

        private PathMapping GetApplicablePermission(string virtualPath,
            IList<PathMapping> pathMappings)
        {
            // Among the matching mappings, the longest virtual path wins, so the most specific
            // mapping applies.
            var applicablePermission = pathMappings
                                           .Where(c => VirtualPathContains(c.VirtualPath, virtualPath))
                                           .OrderByDescending(c => c.VirtualPath.Length)
                                           .FirstOrDefault()
                                       ?? DefaultPathMapping;

            return applicablePermission;
        }
    }
}
