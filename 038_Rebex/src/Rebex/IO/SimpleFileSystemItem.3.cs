/*
 * Holds an in-memory file system entry whose path, name, length and file-or-directory flag are
 * supplied by its creator; it records no timestamps and is never a link. Instances come only from
 * the two factory methods, which fix the kind for good, and afterwards only the length can change,
 * through SetLength.
 */
using System;

namespace Rebex.IO
{
    internal class SimpleFileSystemItem : Rebex.IO.FileSystemItem
    {
        private String path;
        private String name;
        private long length;
        private bool isFile;

        /// <summary>
        /// Private, so callers must pick a kind through CreateFile or CreateDirectory.
        /// </summary>
        private SimpleFileSystemItem(bool isFile, String path, String name, long length)
        {
            this.path = path;
            this.name = name;
            this.length = length;
            this.isFile = isFile;
        }

        public static SimpleFileSystemItem CreateFile(String path, String name, long length)
        {
            return new SimpleFileSystemItem(true, path, name, length);
        }

        public static SimpleFileSystemItem CreateDirectory(String path, String name)
        {
            // Directories start with length 0, though SetLength can still change it later.
            return new SimpleFileSystemItem(false, path, name, 0);
        }

        public void SetLength(long length)
        {
            this.length = length;
        }

        public override String Name
        {
            get { return name; }
        }

        public override String Path
        {
            get { return path; }
        }

        public override long Length
        {
            get { return length; }
        }

        /// <summary>
        /// No timestamp is stored, so this and the two getters below always return null.
        /// </summary>
        protected override DateTime? GetLastWriteTime()
        {
            return default(DateTime?);
        }

        protected override DateTime? GetLastAccessTime()
        {
            return default(DateTime?);
        }

        protected override DateTime? GetCreationTime()
        {
            return default(DateTime?);
        }

        public override bool IsFile
        {
            get { return isFile; }
        }

        public override bool IsDirectory
        {
            // Both properties read the same flag, so exactly one of IsFile and IsDirectory is
            // true.
            get { return !isFile; }
        }

        public override bool IsLink
        {
            get { return false; }
        }
    }
}
