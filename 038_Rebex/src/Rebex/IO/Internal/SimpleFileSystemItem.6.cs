/*
 * Holds a file or directory entry entirely in fields set at creation, reporting no timestamps and
 * never a link. Instances come from the two factories, and IsDirectory is always the negation of
 * IsFile.
 */
using System;
using Rebex.IO;

namespace Rebex.IO.Internal
{
    internal class SimpleFileSystemItem : FileSystemItem
    {
        private string _path;
        private string _name;
        private long _length;
        private bool _isFile;

        /// <summary>
        /// Private, so the file flag is fixed by whichever factory is called.
        /// </summary>
        private SimpleFileSystemItem(bool isFile, string path, string name, long length)
        {
            _path = path;
            _name = name;
            _length = length;
            _isFile = isFile;
        }

        public static SimpleFileSystemItem CreateFile(string path, string name, long length)
        {
            return new SimpleFileSystemItem(true, path, name, length);
        }

        public static SimpleFileSystemItem CreateDirectory(string path, string name)
        {
            // Directories start with length zero.
            return new SimpleFileSystemItem(false, path, name, 0L);
        }

        /// <summary>
        /// Overwrites the length given at creation, for directories as well as files.
        /// </summary>
        public void SetLength(long length)
        {
            _length = length;
        }

        public override string Name
        {
            get { return _name; }
        }

        public override string Path
        {
            get { return _path; }
        }

        public override long Length
        {
            get { return _length; }
        }

        /// <summary>
        /// Null means no write time is known; access and creation times below behave the same.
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
            get { return _isFile; }
        }

        public override bool IsDirectory
        {
            get { return !_isFile; }
        }

        /// <summary>
        /// No instance reports itself as a link, whichever factory created it.
        /// </summary>
        public override bool IsLink
        {
            get { return false; }
        }
    }
}
