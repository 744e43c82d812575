/*
 * Describes one file or directory entry as a plain value: its path, name, length and kind are set
 * at construction through two factory methods, and only the length can change afterward.
 * Timestamps are always reported as absent, and the item is never a link.
 */
using System;
using Rebex.IO;

namespace Rebex.Net
{
    /// <summary>
    /// Represents SSH file item.
    /// </summary>
    internal class SshFileSystemItem : FileSystemItem
    {
        private string _absPath;
        private string _name;
        private long _length;
        private bool _isFile; // if false, item is assumed to be a directory

        /// <summary>
        /// Private so that items are built only through CreateFile or CreateDirectory, which fix
        /// the kind.
        /// </summary>
        private SshFileSystemItem(bool isFile, string path, string name, long length)
        {
            _absPath = path;
            _name = name;
            _length = length;
            _isFile = isFile;
        }

        public static SshFileSystemItem CreateFile(string path, string name, long length)
        {
            return new SshFileSystemItem(true, path, name, length);
        }

        public static SshFileSystemItem CreateDirectory(string path, string name)
        {
            // Directories start with length zero, but SetLength can still change it later because
            // it does not check the kind.
            return new SshFileSystemItem(false, path, name, 0);
        }

        public void SetLength(long length)
        {
            _length = length;
        }


        //
        // FileSystemItem abstract methods implementation
        //

        public override string Name
        {
            get { return _name; }
        }

        public override string Path
        {
            get { return _absPath; }
        }

        public override long Length
        {
            get { return _length; }
        }

        protected override DateTime? GetLastWriteTime()
        {
            // Null reports the time as unknown; the access and creation times below do the same.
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
            // Derived from _isFile, so exactly one of IsFile and IsDirectory is true.
            get { return (_isFile == false); }
        }

        public override bool IsLink
        {
            get { return false; }
        }
    }
}
