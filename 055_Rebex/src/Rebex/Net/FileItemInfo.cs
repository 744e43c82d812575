/*
 * Holds a snapshot of one entry found while listing a directory, set once through the constructor
 * and only read afterwards. The size, timestamp and the file, directory and link flags are stored
 * exactly as given, with no check that they agree with each other.
 */
using System;

namespace Rebex.Net
{
    internal class FileItemInfo
    {
        /// <summary>
        /// Kept as a plain object, so a caller must cast it back to whatever type was stored.
        /// </summary>
        private object _item;
        private string _name;
        private string _path;
        private bool _isReparsePoint;
        private bool _isFile;
        private bool _isDirectory;
        private long _length;
        private DateTime _lastModified;

        public object Item
        {
            get { return _item; }
        }

        public string Name
        {
            get { return _name; }
        }

        public string Path
        {
            get { return _path; }
        }

        /// <summary>
        /// Returns the isReparsePoint constructor argument; the property and the field use
        /// different names for the same flag.
        /// </summary>
        public bool IsLink
        {
            get { return _isReparsePoint; }
        }

        public bool IsFile
        {
            get { return _isFile; }
        }

        public bool IsDirectory
        {
            get { return _isDirectory; }
        }

        public long Length
        {
            get { return _length; }
        }

        public DateTime LastModified
        {
            get { return _lastModified; }
        }

        public FileItemInfo(object item, string name, string path, bool isReparsePoint, bool isFile, bool isDirectory, long length, DateTime lastModified)
        {
            _item = item;
            _name = name;
            _path = path;
            _isReparsePoint = isReparsePoint;
            _isFile = isFile;
            _isDirectory = isDirectory;
            _length = length;
            _lastModified = lastModified;
        }
    }
}
