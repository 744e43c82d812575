/*
 * An empty filesystem that refuses nearly every operation by throwing a FilesystemException with
 * status PermissionDenied. The only exception is GetItemInfo for "/", which reports a root
 * directory named "." with no permissions, size or timestamps. GetPathInfo describes '/' as every
 * separator, with no invalid name characters, so callers can build and resolve paths before each
 * access is denied.
 */
using System;
using Rebex.IO;

namespace Forge.Interceptor
{
    internal class MemoryFilesystem : ICoreFilesystem, IFilesystem
    {
        /// <summary>
        /// A new exception object is built for each throw.
        /// </summary>
        private static Exception Exception()
        {
            return new FilesystemException(FilesystemExceptionStatus.PermissionDenied);
        }

        private static Exception NullPath()
        {
            return new FilesystemException(FilesystemExceptionStatus.NullPath);
        }

        IDirectory IFilesystem.OpenDirectory(string path, string pattern)
        {
            throw Exception();
        }

        IFile IFilesystem.OpenFile(string path, RequestAccess access, RequestMode mode)
        {
            throw Exception();
        }

        ICoreFile ICoreFilesystem.OpenCoreFile(string path, RequestAccess access, RequestMode mode)
        {
            throw Exception();
        }

        void IFilesystem.CreateDirectory(string path)
        {
            throw Exception();
        }

        void IFilesystem.DeleteDirectory(string path)
        {
            throw Exception();
        }

        void IFilesystem.DeleteFile(string path)
        {
            throw Exception();
        }

        FileEntry IFilesystem.GetItemInfo(string path)
        {
            // Only the exact string "/" matches. Any other value, such as "//", "/." or null,
            // falls through to the PermissionDenied throw.
            if (path == "/")
            {
                return new FileEntry(ItemType.Directory, default(FilesystemPermissions?), ".", default(long?), default(DateTime?), default(DateTime?), default(DateTime?));
            }

            throw Exception();
        }

        void IFilesystem.SetItemInfo(string path, FileEntry properties)
        {
            throw Exception();
        }

        void IFilesystem.CopyFile(string sourcePath, string destinationPath)
        {
            throw Exception();
        }

        void IFilesystem.RenameFile(string sourcePath, string destinationPath)
        {
            throw Exception();
        }

        public FilesystemPathInfo GetPathInfo()
        {
            // The arguments give '/' for all three separators, a local and case-insensitive
            // filesystem, no invalid name characters, and a first delimiter that is not virtual.
            return new FilesystemPathInfo('/', '/', '/', true, false, new char[0], false);
        }

        public MemoryFilesystem()
        {
        }
    }
}
