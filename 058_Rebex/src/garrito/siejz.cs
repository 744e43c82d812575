/*
 * Decides whether a user may perform a file server action on a virtual path, based on the user's
 * path mappings. yvmuz picks the most specific mapping covering the path, falling back to a
 * mapping with read-only file access, and checks the action against that mapping's rights. Renames
 * are judged by the mapping of the parent directory instead. zelrz does the prefix test on
 * separator boundaries, and ykphg derives a parent path.
 */
using Rebex.Net.Servers;
using Rebex.SftpServer;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Users;
using System;
using System.Collections.Generic;
using System.Linq;
using RuntimeConfig = Rebex.SftpServer.Config.RuntimeConfig;

namespace garrito
{
    public class siejz
    {
        /// <summary>
        /// Used when no user mapping covers the path; its FileAccess is only Read, so writes,
        /// deletes and renames fail under it.
        /// </summary>
        private static readonly RuntimeConfig.PathMapping defaultMapping = new RuntimeConfig.PathMapping(m.ac(20522), m.ac(20532), FileAccessRights.All) { FileAccess = FileAccessRights.Read };

        public bool yvmuz(string path, FileServerAction action, FileSystemOperation operations, User user)
        {
            var mapping = this.FindMapping(path, user.PathMappings);

            // default root path is read only
            switch (action)
            {
                case FileServerAction.Create:
                case FileServerAction.Open:
                    // Every operation flag requested in the open or create must be backed by the
                    // matching right, or the whole request is refused.
                    return this.IsOperationAllowed(operations, mapping.FileAccess);

                case FileServerAction.Delete:
                case FileServerAction.RemoveDirectory:
                    return mapping.FileAccess.HasFlag(FileAccessRights.Delete);

                case FileServerAction.Rename:
                    string parent = ykphg(path);
                    // A path with no parent is allowed to be renamed without checking any mapping.
                    if (parent == null) return true;
                    var parentMapping = this.FindMapping(parent, user.PathMappings);
                    // Only the parent's Write right matters here; the mapping of the item itself
                    // is not consulted.
                    return parentMapping.FileAccess.HasFlag(FileAccessRights.Write);

                case FileServerAction.CreateDirectory:
                case FileServerAction.SetAttributes:
                    return mapping.FileAccess.HasFlag(FileAccessRights.Write);

                default:
                    throw new NotSupportedException(string.Format(m.ac(20483), action));
            }
        }

        private bool IsOperationAllowed(FileSystemOperation operations, FileAccessRights rights)
        {
            siejz.OperationRights requested = new siejz.OperationRights();
            requested.Operations = operations;
            requested.Rights = rights;

            // Each flag is checked in turn and stops at the first failure. For example, requesting
            // Read and Overwrite with rights Read and Write fails, because Overwrite also needs
            // Delete.
            if (CheckRight(FileSystemOperation.Create, FileAccessRights.Write, ref requested) &&
                CheckRight(FileSystemOperation.Overwrite, FileAccessRights.Write | FileAccessRights.Delete, ref requested) &&
                CheckRight(FileSystemOperation.Truncate, FileAccessRights.Write, ref requested) &&
                CheckRight(FileSystemOperation.Append, FileAccessRights.Write, ref requested) &&
                CheckRight(FileSystemOperation.List, FileAccessRights.Read, ref requested))
            {
                return CheckRight(FileSystemOperation.Read, FileAccessRights.Read, ref requested);
            }

            return false;
        }

        // checks that path starts with the virtual path, taking an ending separator into account
        public static bool zelrz(string virtualPath, string path)
        {
            //strip an ending separator unless it is the root
            if (virtualPath.Length > 1 && virtualPath[virtualPath.Length - 1] == '/') return zelrz(virtualPath.Substring(0, virtualPath.Length - 1), path);

            if (!path.StartsWith(virtualPath, RuntimeConfig.PathMapping.PathComparison)) return false;
            if (path.Length == virtualPath.Length) return true;

            //check that substring is not an ending separator
            if (virtualPath[virtualPath.Length - 1] == '/') return true;

            // The prefix must end on a separator, so "/data" matches "/data" and "/data/x" but not
            // "/database".
            return path[virtualPath.Length] == '/';
        }

        public static string ykphg(string path)
        {
            if (path == m.ac(20522)) return null;

            // Searching from Length-2 skips a trailing separator, so "/a/b" and "/a/b/" both give
            // index 2 and the parent "/a".
            int index = path.LastIndexOf('/', path.Length - 2);
            if (index == 0) return m.ac(20522); //special case - substring of root is root "/"
            return path.Substring(0, index);
        }

        private RuntimeConfig.PathMapping FindMapping(string path, IList<RuntimeConfig.PathMapping> mappings)
        {
            // The longest matching virtual path wins, so a nested mapping overrides the rights of
            // an enclosing one.
            return mappings
                .Where(x => zelrz(x.VirtualPath, path))
                .OrderByDescending(x => x.VirtualPath.Length)
                .FirstOrDefault() ?? defaultMapping;
        }

        // returns false only if the operation is requested but the corresponding right is missing
        private static bool CheckRight(FileSystemOperation operation, FileAccessRights right, ref siejz.OperationRights requested)
        {
            var isRequested = requested.Operations.HasFlag(operation);
            if (isRequested)
            {
                return requested.Rights.HasFlag(right);
            }

            return true;
        }

        private struct OperationRights
        {
            public FileSystemOperation Operations;
            public FileAccessRights Rights;
        }
    }
}
