/*
 * Gives a static, System.IO-style directory API over the virtual file system taken from
 * FileSystemContext.Current. String paths become NodePath lookups through IFileSystemReader, and
 * new nodes go through IFileSystemWriter. The create, delete, parent and move methods check the
 * path with FileSystemHelper, fetch nodes, and turn library failures such as MissingNodeException
 * and FileSystemException into DirectoryNotFoundException or IOException. Each enumeration
 * overload builds a selector over a VfsDirectory's children and hands it, with the path and
 * pattern, to Search. The Get* array methods only materialise those sequences, timestamp members
 * forward to FileSystemHelper, and the current-directory methods throw NotSupportedException.
 */
namespace FileSystem_Examples
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    using Rebex.IO.FileSystem;

    internal static partial class Directory
    {
        /// <summary>
        /// Shared by every member; the static constructor assigns it once and nothing reassigns it.
        /// </summary>
        private static readonly VirtualFileSystem fileSystem;

        /// <summary>
        /// Runs when the type is first used, so the class keeps whichever instance
        /// FileSystemContext.Current returned at that moment.
        /// </summary>
        static Directory()
        {
            fileSystem = FileSystemContext.Current;
        }

        /// <summary>
        /// Returns a DirectoryInfo for the directory at path, reusing an existing directory as is;
        /// only when nothing exists at path are the missing levels built.
        /// </summary>
        public static DirectoryInfo CreateDirectory(string path)
        {
            FileSystemHelper.CheckPath(path);

            if (((IFileSystemReader)fileSystem).Exists((NodePath)path))
            {
                VfsDirectory existing = ((IFileSystemReader)fileSystem).GetNode((NodePath)path) as VfsDirectory;
                // A non-directory node already occupying the path cannot be turned into a
                // directory.
                if (existing == null)
                {
                    throw new IOException();
                }

                return new DirectoryInfo(existing);
            }

            VfsDirectory created = CreateDirectoryNodes(path);
            return new DirectoryInfo(created);
        }

        /// <summary>
        /// Non-recursive delete: requireEmpty is true, so a directory with any children raises
        /// IOException.
        /// </summary>
        public static void Delete(string path)
        {
            DeleteDirectory(path, true);
        }

        /// <summary>
        /// recursive is inverted into requireEmpty; with recursive true a non-empty directory is
        /// removed by the single node.Delete call in DeleteDirectory.
        /// </summary>
        public static void Delete(string path, bool recursive)
        {
            DeleteDirectory(path, !recursive);
        }

        public static IEnumerable<string> EnumerateDirectories(string path)
        {
            return EnumerateDirectories(path, "*");
        }

        public static IEnumerable<string> EnumerateDirectories(string path, string searchPattern)
        {
            // Top level only: the selector yields just the immediate subdirectories of the
            // directory that Search starts from.
            return Search(path, searchPattern, d => d.GetDirectories().Cast<VfsNode>());
        }

        public static IEnumerable<string> EnumerateDirectories(string path, string searchPattern, SearchOption searchOption)
        {
            if (searchOption == SearchOption.TopDirectoryOnly)
            {
                return EnumerateDirectories(path, searchPattern);
            }

            // Declared null first so the lambda can call itself. For /a holding b and d, where b
            // holds c, selector(/a) is [b, d] followed by selector(b) = [c] and selector(d) = [],
            // giving b, d, c.
            Func<VfsDirectory, IEnumerable<VfsNode>> selector = null;
            selector = d => d.GetDirectories().Cast<VfsNode>().Concat(d.GetDirectories().SelectMany(child => selector(child)));
            return Search(path, searchPattern, selector);
        }

        public static IEnumerable<string> EnumerateFiles(string path)
        {
            return EnumerateFiles(path, "*");
        }

        public static IEnumerable<string> EnumerateFiles(string path, string searchPattern)
        {
            return Search(path, searchPattern, d => d.GetFiles().Cast<VfsNode>());
        }

        public static IEnumerable<string> EnumerateFiles(string path, string searchPattern, SearchOption searchOption)
        {
            if (searchOption == SearchOption.TopDirectoryOnly)
            {
                return EnumerateFiles(path, searchPattern);
            }

            Func<VfsDirectory, IEnumerable<VfsNode>> selector = null;
            // Files of d come first, then the recursive results of each subdirectory; for /a
            // holding f1 and subdirectory b holding f2, the order is f1, f2.
            selector = d => d.GetFiles().Cast<VfsNode>().Concat(d.GetDirectories().SelectMany(child => selector(child)));
            return Search(path, searchPattern, selector);
        }

        public static IEnumerable<string> EnumerateFileSystemEntries(string path)
        {
            return EnumerateFileSystemEntries(path, "*");
        }

        public static IEnumerable<string> EnumerateFileSystemEntries(string path, string searchPattern)
        {
            // Hidden children are dropped from the listing before Search sees them.
            return Search(path, searchPattern, d => d.GetChildren().Where(n => !n.IsHidden));
        }

        public static IEnumerable<string> EnumerateFileSystemEntries(string path, string searchPattern, SearchOption searchOption)
        {
            if (searchOption == SearchOption.TopDirectoryOnly)
            {
                return EnumerateFileSystemEntries(path, searchPattern);
            }

            Func<VfsDirectory, IEnumerable<VfsNode>> selector = null;
            // For /a holding file f and directory b, where b holds g, the result is f and b in
            // GetChildren order, followed by g.
            selector = d => d.GetChildren().Where(n => !n.IsHidden).Concat(d.GetDirectories().SelectMany(child => selector(child)));
            return Search(path, searchPattern, selector);
        }

        /// <summary>
        /// Any exception from the NodePath conversion or the lookup yields false, and an existing
        /// file also gives false because only IsDirectory decides.
        /// </summary>
        public static bool Exists(string path)
        {
            VfsNode node;
            try
            {
                node = ((IFileSystemReader)fileSystem).GetNode((NodePath)path);
            }
            catch (Exception)
            {
                return false;
            }

            return node.IsDirectory;
        }

        public static DateTime GetCreationTime(string path)
        {
            return FileSystemHelper.GetCreationTime(path);
        }

        public static DateTime GetCreationTimeUtc(string path)
        {
            return FileSystemHelper.GetCreationTimeUtc(path);
        }

        public static DateTime GetLastAccessTime(string path)
        {
            return FileSystemHelper.GetLastAccessTime(path);
        }

        public static DateTime GetLastAccessTimeUtc(string path)
        {
            return FileSystemHelper.GetLastAccessTimeUtc(path);
        }

        public static DateTime GetLastWriteTime(string path)
        {
            return FileSystemHelper.GetLastWriteTime(path);
        }

        public static DateTime GetLastWriteTimeUtc(string path)
        {
            return FileSystemHelper.GetLastWriteTimeUtc(path);
        }

        public static void SetCreationTime(string path, DateTime creationTime)
        {
            FileSystemHelper.SetCreationTime(path, creationTime);
        }

        public static void SetCreationTimeUtc(string path, DateTime creationTimeUtc)
        {
            FileSystemHelper.SetCreationTimeUtc(path, creationTimeUtc);
        }

        public static void SetLastAccessTime(string path, DateTime lastAccessTime)
        {
            FileSystemHelper.SetLastAccessTime(path, lastAccessTime);
        }

        public static void SetLastAccessTimeUtc(string path, DateTime lastAccessTimeUtc)
        {
            FileSystemHelper.SetLastAccessTimeUtc(path, lastAccessTimeUtc);
        }

        public static void SetLastWriteTime(string path, DateTime lastWriteTime)
        {
            FileSystemHelper.SetLastWriteTime(path, lastWriteTime);
        }

        public static void SetLastWriteTimeUtc(string path, DateTime lastWriteTimeUtc)
        {
            FileSystemHelper.SetLastWriteTimeUtc(path, lastWriteTimeUtc);
        }

        public static string GetCurrentDirectory()
        {
            throw new NotSupportedException();
        }

        public static string[] GetDirectories(string path)
        {
            // The array overloads force the whole enumeration before returning.
            return EnumerateDirectories(path).ToArray();
        }

        public static string[] GetDirectories(string path, string searchPattern)
        {
            return EnumerateDirectories(path, searchPattern).ToArray();
        }

        public static string[] GetDirectories(string path, string searchPattern, SearchOption searchOption)
        {
            return EnumerateDirectories(path, searchPattern, searchOption).ToArray();
        }

        public static string GetDirectoryRoot(string path)
        {
            FileSystemHelper.CheckPath(path);
            // No node is looked up, so the directory need not exist; a path whose root name is R
            // gives R followed by VirtualPath.DirectorySeparator.
            return VirtualPath.GetRootName(path) + VirtualPath.DirectorySeparator;
        }

        public static string[] GetFiles(string path)
        {
            return EnumerateFiles(path).ToArray();
        }

        public static string[] GetFiles(string path, string searchPattern)
        {
            return EnumerateFiles(path, searchPattern).ToArray();
        }

        public static string[] GetFiles(string path, string searchPattern, SearchOption searchOption)
        {
            return EnumerateFiles(path, searchPattern, searchOption).ToArray();
        }

        public static string[] GetFileSystemEntries(string path)
        {
            return EnumerateFileSystemEntries(path).ToArray();
        }

        public static string[] GetFileSystemEntries(string path, string searchPattern)
        {
            return EnumerateFileSystemEntries(path, searchPattern).ToArray();
        }

        public static string[] GetFileSystemEntries(string path, string searchPattern, SearchOption searchOption)
        {
            return EnumerateFileSystemEntries(path, searchPattern, searchOption).ToArray();
        }

        public static string[] GetLogicalDrives()
        {
            // Each registered volume name gets a trailing separator, the same form
            // GetDirectoryRoot returns.
            return VolumeRegistry.GetVolumeNames().Select(name => name + VirtualPath.DirectorySeparator).ToArray();
        }

        public static DirectoryInfo GetParent(string path)
        {
            FileSystemHelper.CheckPath(path);
            try
            {
                VfsNode node = ((IFileSystemReader)fileSystem).GetNode((NodePath)path);
                // A null Parent marks a root and gives null; otherwise the parent node is cast to
                // VfsDirectory.
                return node.Parent == null ? null : new DirectoryInfo((VfsDirectory)node.Parent);
            }
            catch (MissingNodeException)
            {
                // A missing node surfaces as DirectoryNotFoundException carrying the path.
                throw new DirectoryNotFoundException(path);
            }
        }

        /// <summary>
        /// Checks run in a fixed order before any node changes: same path ignoring case,
        /// destination already present, source missing, destination parent missing.
        /// </summary>
        public static void Move(string sourceDirName, string destDirName)
        {
            FileSystemHelper.CheckPath(sourceDirName);
            FileSystemHelper.CheckPath(destDirName);

            if (sourceDirName.Equals(destDirName, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException();
            }

            if (((IFileSystemReader)fileSystem).Exists((NodePath)destDirName))
            {
                throw new IOException();
            }

            if (!((IFileSystemReader)fileSystem).Exists((NodePath)sourceDirName))
            {
                throw new DirectoryNotFoundException();
            }

            // The destination's containing directory must already exist; no intermediate levels
            // are created.
            string destParent = VirtualPath.GetDirectoryName(destDirName);
            if (!((IFileSystemReader)fileSystem).Exists((NodePath)destParent))
            {
                throw new DirectoryNotFoundException();
            }

            try
            {
                // The move has two steps: move the node under the destination parent with its old
                // name, then rename it. For example, /a/x to /b/y moves x under /b, then renames
                // it to y.
                VfsNode source = ((IFileSystemReader)fileSystem).GetNode((NodePath)sourceDirName);
                VfsNode moved = source.MoveTo(((IFileSystemReader)fileSystem).GetNode((NodePath)destParent));
                string destName = VirtualPath.GetFileName(destDirName);
                // For /a/x to /b/x the names match, so no rename happens.
                if (!source.Name.Equals(destName, StringComparison.OrdinalIgnoreCase))
                {
                    moved.Rename(destName);
                }
            }
            catch (FileSystemException)
            {
                // Library failures from the move or the rename surface as a plain IOException.
                throw new IOException();
            }
        }

        public static void SetCurrentDirectory(string path)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Starts at the root directory of the volume named by the path's root and walks the
        /// segments after the first. At each level it reuses a child whose name matches ignoring
        /// case, or creates one, and calls Create when that level does not report Exists. A
        /// directory named by the path's last segment is then created under the last level walked.
        /// </summary>
        private static VfsDirectory CreateDirectoryNodes(string path)
        {
            VfsDirectory directory = ((IFileSystemReader)VolumeRegistry.GetVolume(VirtualPath.GetRootName(path))).GetRootDirectory();
            string name = VirtualPath.GetFileName(path);

            foreach (string segment in VirtualPath.GetSegments(path).Skip(1))
            {
                VfsDirectory child = directory.GetDirectories().FirstOrDefault(d => d.Name.Equals(segment, StringComparison.OrdinalIgnoreCase));
                if (child == null)
                {
                    child = ((IFileSystemWriter)fileSystem).CreateDirectory(segment, directory, new NodeAttributes());
                }

                directory = child;
                if (!directory.Exists())
                {
                    directory.Create();
                }
            }

            VfsDirectory created = ((IFileSystemWriter)fileSystem).CreateDirectory(name, directory, new NodeAttributes());
            created.Create();
            return created;
        }

        /// <summary>
        /// True only for the exact pattern "*"; ignoring case changes nothing for this single
        /// character.
        /// </summary>
        private static bool IsMatchAll(string searchPattern)
        {
            return "*".Equals(searchPattern, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Resolves path to a directory node: a missing node raises DirectoryNotFoundException with
        /// the path, and a non-directory node raises IOException.
        /// </summary>
        private static VfsDirectory GetExistingDirectory(string path)
        {
            try
            {
                VfsNode node = ((IFileSystemReader)fileSystem).GetNode((NodePath)path);
                VfsDirectory directory = node as VfsDirectory;
                if (directory == null)
                {
                    throw new IOException();
                }

                return directory;
            }
            catch (MissingNodeException)
            {
                throw new DirectoryNotFoundException(path);
            }
        }

        /// <summary>
        /// Shared by both Delete overloads; when requireEmpty is true, any child returned by the
        /// unfiltered GetChildren blocks the delete.
        /// </summary>
        private static void DeleteDirectory(string path, bool requireEmpty)
        {
            FileSystemHelper.CheckPath(path);

            // Existence is checked first, so a missing path gives DirectoryNotFoundException
            // before any lookup is tried.
            if (!((IFileSystemReader)fileSystem).Exists((NodePath)path))
            {
                throw new DirectoryNotFoundException(path);
            }

            VfsNode node = ((IFileSystemReader)fileSystem).GetNode((NodePath)path);
            // A non-directory at path, or a directory with children when emptiness is required,
            // raises IOException.
            if (!node.IsDirectory || (requireEmpty && node.GetChildren().Any()))
            {
                throw new IOException();
            }

            node.Delete();
        }
    }
}
