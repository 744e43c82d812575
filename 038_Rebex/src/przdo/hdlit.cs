/*
 * Gives the FileSystemItem API an item with no backing storage. iemec makes a file with a
 * caller-given length, ejqwd makes a directory with length 0, and xnmua can set the length later.
 * liyaf creates files with length -1 and, for seekable upload streams, fills in the stream length
 * through xnmua.
 */
using System;
using FileSystemItem = Rebex.IO.FileSystemItem;

// ReSharper disable CheckNamespace

namespace przdo
{
    /// <summary>
    /// Placeholder item holding only a path, a name and a length. Its timestamps are always null
    /// and IsLink is always false.
    /// </summary>
    internal class hdlit : FileSystemItem
    {
        private readonly string fullPath;
        private readonly string name;
        /// <summary>
        /// Not readonly, unlike the other fields, because xnmua replaces it after construction.
        /// </summary>
        private long length;
        private readonly bool isFile;

        private hdlit(bool isFile, string fullPath, string name, long length)
        {
            this.fullPath = fullPath;
            this.name = name;
            this.length = length;
            this.isFile = isFile;
        }

        public static hdlit iemec(string fullPath, string name, long length)
        {
            return new hdlit(true, fullPath, name, length);
        }

        public static hdlit ejqwd(string fullPath, string name)
        {
            return new hdlit(false, fullPath, name, 0);
        }

        /// <summary>
        /// Stores the value as given, with no range check.
        /// </summary>
        public void xnmua(long value)
        {
            length = value;
        }

        public override string Name => name;

        public override string Path => fullPath;

        public override long Length => length;

        protected override DateTime? GetLastWriteTime()
        {
            return null;
        }

        protected override DateTime? GetLastAccessTime()
        {
            return null;
        }

        protected override DateTime? GetCreationTime()
        {
            return null;
        }

        public override bool IsFile => isFile;

        /// <summary>
        /// Derived from the same flag as IsFile, so each instance is exactly one of file or
        /// directory.
        /// </summary>
        public override bool IsDirectory => !isFile;

        public override bool IsLink => false;
    }
}
