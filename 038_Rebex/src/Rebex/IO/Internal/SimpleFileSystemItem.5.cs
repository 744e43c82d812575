/*
 * Describes a file or directory entry from a stored path, name, length and file flag, with no
 * underlying file system access. Instances come only from the two factory methods. Timestamp
 * getters always return null, and IsLink is always false.
 */
using System;
using System.IO;

namespace Rebex.IO.Internal
{
    internal class SimpleFileSystemItem : Rebex.IO.FileSystemItem
    {
        string _path;
        string _name;
        long _length;
        bool _isFile;

        /// <summary>
        /// Private, so the file flag is set only through CreateFile or CreateDirectory.
        /// </summary>
        SimpleFileSystemItem(bool isFile, string path, string name, long length)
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
            // Directories always start with a length of zero.
            return new SimpleFileSystemItem(false, path, name, 0);
        }

        /// <summary>
        /// This is the only member that changes an item after it is built.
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
            // Uses the same flag as IsFile, so exactly one of the two is true.
            get { return !_isFile; }
        }

        public override bool IsLink
        {
            get { return false; }
        }
    }
}
