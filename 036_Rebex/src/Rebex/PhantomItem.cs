/*
 * Supplies a FileSystemItem for an item that exists only as a pair of paths, a length and a
 * file-or-directory flag, for cases such as a single transfer to a stream. Name returns the
 * remote-path field and Path returns the local-path field. All three timestamps are null, and the
 * item is never a link. Files are created with a caller-given length, which can be -1 and replaced
 * later through SetLength. Directories start at length 0.
 */
using System;
using Rebex.IO;

namespace Rebex
{
    /// <summary>
    /// FileSystemItem implementation for items that do not really exist.
    /// </summary>
    internal class PhantomItem : FileSystemItem
    {
        private string _localPath;
        private string _remotePath;
        private long _length;
        private bool _isFile;

        // constructors are private - use Create-methods to make objects
        private PhantomItem(bool isFile, string path, string remotePath, long length)
        {
            _localPath = path;
            _remotePath = remotePath;
            _length = length;
            _isFile = isFile;
        }

        public static PhantomItem CreatePhantomFile(string path, string remotePath, long length)
        {
            return new PhantomItem(true, path, remotePath, length);
        }

        public static PhantomItem CreatePhantomDirectory(string path, string remotePath)
        {
            return new PhantomItem(false, path, remotePath, 0);
        }

        /// <summary>
        /// Lets a caller fill in the size once it becomes known, such as from a seekable stream's
        /// length.
        /// </summary>
        public void SetLength(long length)
        {
            _length = length;
        }

        public override string Name
        {
            // Returns the second path given to the factory methods, which callers pass as the
            // item's file name.
            get { return _remotePath; }
        }

        public override string Path
        {
            get { return _localPath; }
        }

        public override long Length
        {
            get
            {
                return _length;
            }
        }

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
            get
            {
                return _isFile;
            }
        }
        /// <summary>
        /// Always the opposite of IsFile, so a phantom item is either a file or a directory, never
        /// both or neither.
        /// </summary>
        public override bool IsDirectory
        {
            get { return !_isFile; }
        }

        public override bool IsLink
        {
            // never
            get { return false; }
        }
    }
}
