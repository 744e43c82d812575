/*
 * Describes one file or directory by its path, name, length and kind, as a FileSystemItem for the
 * file system server. The private constructor means callers must use the two factory methods, and
 * directories always start with length zero. SetLength is the only way to change state after
 * creation, and it updates just the length. All three timestamps are reported as null, and the
 * item never reports itself as a link.
 */
namespace FileSystemServer
{
    using System;
    using Rebex.IO;

    /// <summary>
    /// Represents an implementation of a file system item for a particular physical file.
    /// </summary>
    class PhysicalFileItem : FileSystemItem
    {
        // private members
        private string path;
        private string name;
        private long length;
        private bool isFile;

        /// <summary>
        /// Private, so the isFile flag can only be set through CreateFile or CreateDirectory.
        /// </summary>
        private PhysicalFileItem(bool isFile, string path, string name, long length)
        {
            this.path = path;
            this.name = name;
            this.length = length;
            this.isFile = isFile;
        }

        /// <summary>
        /// Constructs <see cref="PhysicalFileItem"/> that represents a file.
        /// </summary>
        public static PhysicalFileItem CreateFile(string path, string name, long length)
        {
            return new PhysicalFileItem(true, path, name, length);
        }

        /// <summary>
        /// Constructs <see cref="PhysicalFileItem"/> that represents a directory.
        /// </summary>
        public static PhysicalFileItem CreateDirectory(string path, string name)
        {
            // Passes false, so IsDirectory, the negation of isFile, returns true.
            return new PhysicalFileItem(false, path, name, 0);
        }

        /// <summary>
        /// Leaves the file or directory flag unchanged, so calling it on a directory makes Length
        /// nonzero.
        /// </summary>
        public void SetLength(long length)
        {
            this.length = length;
        }

        public override string Name
        {
            get { return name; }
        }

        public override string Path
        {
            get { return path; }
        }

        public override long Length
        {
            get { return length; }
        }
        /// <summary>
        /// Returning null means no last write time is reported, and the access and creation times
        /// below do the same.
        /// </summary>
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

        public override bool IsFile
        {
            get { return isFile; }
        }

        public override bool IsDirectory
        {
            get { return !isFile; }
        }

        public override bool IsLink
        {
            get { return false; }
        }
    }
}
