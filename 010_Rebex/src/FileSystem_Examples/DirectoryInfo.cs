/*
 * Wraps one virtual directory in a FileSystemInfo-style object, built either from a VfsDirectory
 * node or from a path string handed to the base class. Each operation takes Location.FullPath from
 * the base and delegates to the static Directory class, so path checks, exceptions and search
 * behaviour all come from there. Enumeration methods wrap each returned path in a new
 * DirectoryInfo or FileInfo as the sequence is read, and the Get* methods turn those sequences
 * into arrays.
 */
namespace FileSystem_Examples
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    internal sealed class DirectoryInfo : FileSystemInfo
    {
        internal DirectoryInfo(VfsDirectory vfsDirectory)
            : base(vfsDirectory)
        {
            // A null node is rejected with ArgumentNullException.
            if (vfsDirectory == null)
            {
                throw new ArgumentNullException("vfsDirectory");
            }
        }

        public DirectoryInfo(string currentDirPath)
            : base(currentDirPath)
        { }

        public DirectoryInfo Parent
        {
            // Resolved again on each access: null for a root, and DirectoryNotFoundException when
            // the path no longer exists.
            get { return Directory.GetParent(Location.FullPath); }
        }

        public DirectoryInfo Root
        {
            // Built from the root string through the path-based constructor; the root node is not
            // looked up here.
            get { return new DirectoryInfo(Directory.GetDirectoryRoot(Location.FullPath)); }
        }

        public void Create()
        {
            // An existing directory at this path is left as it is, since Directory.CreateDirectory
            // then returns it unchanged.
            Directory.CreateDirectory(Location.FullPath);
        }

        public DirectoryInfo CreateSubdirectory(string path)
        {
            // path is appended below this directory's full path, and any missing levels on the way
            // are created.
            string fullPath = VirtualPath.Combine(new string[] { Location.FullPath, path });
            return Directory.CreateDirectory(fullPath);
        }

        public void Delete()
        {
            // Defaults to non-recursive, so a directory with children raises IOException.
            Delete(false);
        }

        public void Delete(bool recursive)
        {
            Directory.Delete(Location.FullPath, recursive);
        }

        public IEnumerable<DirectoryInfo> EnumerateDirectories()
        {
            // Select is deferred, so a DirectoryInfo is built for each path only when the result
            // is enumerated.
            return Directory.EnumerateDirectories(Location.FullPath).Select(p => new DirectoryInfo(p));
        }

        public IEnumerable<DirectoryInfo> EnumerateDirectories(string searchPattern)
        {
            return Directory.EnumerateDirectories(Location.FullPath, searchPattern).Select(p => new DirectoryInfo(p));
        }

        public IEnumerable<DirectoryInfo> EnumerateDirectories(string searchPattern, SearchOption searchOption)
        {
            return Directory.EnumerateDirectories(Location.FullPath, searchPattern, searchOption).Select(p => new DirectoryInfo(p));
        }

        public IEnumerable<FileInfo> EnumerateFiles()
        {
            return Directory.EnumerateFiles(Location.FullPath).Select(p => new FileInfo(p));
        }

        public IEnumerable<FileInfo> EnumerateFiles(string searchPattern)
        {
            return Directory.EnumerateFiles(Location.FullPath, searchPattern).Select(p => new FileInfo(p));
        }

        public IEnumerable<FileInfo> EnumerateFiles(string searchPattern, SearchOption searchOption)
        {
            return Directory.EnumerateFiles(Location.FullPath, searchPattern, searchOption).Select(p => new FileInfo(p));
        }

        public IEnumerable<FileSystemInfo> EnumerateFileSystemInfos()
        {
            // Directories come first, then files, each from its own search, instead of going
            // through Directory.EnumerateFileSystemEntries.
            return EnumerateDirectories().Cast<FileSystemInfo>().Concat(EnumerateFiles().Cast<FileSystemInfo>());
        }

        public IEnumerable<FileSystemInfo> EnumerateFileSystemInfos(string searchPattern)
        {
            return EnumerateDirectories(searchPattern).Cast<FileSystemInfo>().Concat(EnumerateFiles(searchPattern).Cast<FileSystemInfo>());
        }

        public IEnumerable<FileSystemInfo> EnumerateFileSystemInfos(string searchPattern, SearchOption searchOption)
        {
            // With AllDirectories, each half recurses on its own, so every directory in the tree
            // is listed before any file.
            return EnumerateDirectories(searchPattern, searchOption).Cast<FileSystemInfo>().Concat(EnumerateFiles(searchPattern, searchOption).Cast<FileSystemInfo>());
        }

        public DirectoryInfo[] GetDirectories()
        {
            // The array overloads force the full enumeration at call time.
            return EnumerateDirectories().ToArray();
        }

        public DirectoryInfo[] GetDirectories(string searchPattern)
        {
            return EnumerateDirectories(searchPattern).ToArray();
        }

        public DirectoryInfo[] GetDirectories(string searchPattern, SearchOption searchOption)
        {
            return EnumerateDirectories(searchPattern, searchOption).ToArray();
        }

        public FileInfo[] GetFiles()
        {
            return EnumerateFiles().ToArray();
        }

        public FileInfo[] GetFiles(string searchPattern)
        {
            return EnumerateFiles(searchPattern).ToArray();
        }

        public FileInfo[] GetFiles(string searchPattern, SearchOption searchOption)
        {
            return EnumerateFiles(searchPattern, searchOption).ToArray();
        }

        public FileSystemInfo[] GetFileSystemInfos()
        {
            return EnumerateFileSystemInfos().ToArray();
        }

        public FileSystemInfo[] GetFileSystemInfos(string searchPattern)
        {
            return EnumerateFileSystemInfos(searchPattern).ToArray();
        }

        public FileSystemInfo[] GetFileSystemInfos(string searchPattern, SearchOption searchOption)
        {
            return EnumerateFileSystemInfos(searchPattern, searchOption).ToArray();
        }

        public void MoveTo(string destDirName)
        {
            // Follows the rules of Directory.Move: the destination must be absent and its parent
            // present. This method does not update Location.
            Directory.Move(Location.FullPath, destDirName);
        }
    }
}
