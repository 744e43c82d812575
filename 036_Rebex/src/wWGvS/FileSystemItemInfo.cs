/*
 * Immutable record of one file-system entry: an opaque item object, its name and path,
 * reparse-point, file and directory flags, length and last-modified time. Every value is fixed by
 * the constructor and exposed only through getters, so an instance cannot be changed after
 * creation.
 */
using System;

namespace wWGvS
{
    internal class FileSystemItemInfo
    {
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

        public bool IsReparsePoint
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

        /// <summary>
        /// Values are stored as given: nothing checks that isFile and isDirectory differ or that
        /// length fits the entry kind, and item is kept untouched.
        /// </summary>
        public FileSystemItemInfo(object item, string name, string path, bool isReparsePoint, bool isFile, bool isDirectory, long length, DateTime lastModified)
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
