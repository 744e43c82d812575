using System;

namespace wWGvS
{
    /// <summary>
    /// Represents a local file system item.
    /// </summary>
    internal class LocalItem
    {
        private object _item;
        private string _name;
        private string _path;
        private bool _isReparsePoint;
        private bool _isFile;
        private bool _isDirectory;
        private long _length;
        /// <summary>
        /// Stored as given; its DateTimeKind is not converted here.
        /// </summary>
        private DateTime _lastModified;

        /// <summary>
        /// Gets the tree element if supported by the file system (e.g., FileInfo).
        /// </summary>
        public object Item
        {
            get { return _item; }
        }

        /// <summary>
        /// Gets the file/folder name.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Gets the path.
        /// </summary>
        public string Path
        {
            get { return _path; }
        }

        /// <summary>
        /// Gets a value indicating whether the file/folder is a symlink, reparse point, etc.
        /// </summary>
        public bool IsReparsePoint
        {
            get { return _isReparsePoint; }
        }

        /// <summary>
        /// Gets a value indicating whether the element is a file.
        /// </summary>
        public bool IsFile
        {
            get { return _isFile; }
        }

        /// <summary>
        /// Gets a value indicating whether the element is a folder.
        /// </summary>
        public bool IsDirectory
        {
            get { return _isDirectory; }
        }

        /// <summary>
        /// Gets the file size.
        /// </summary>
        public long Length
        {
            get { return _length; }
        }

        /// <summary>
        /// Gets the date and time of the last modification.
        /// </summary>
        public DateTime LastModified
        {
            get { return _lastModified; }
        }

        /// <summary>
        /// Stores every value as given. IsFile and IsDirectory are separate flags, and nothing here
        /// keeps them exclusive or ties Length to either one.
        /// </summary>
        public LocalItem(object item, string name, string path, bool isReparsePoint, bool isFile, bool isDirectory, long length, DateTime lastModified)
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
