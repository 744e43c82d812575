/*
 * Holds an arbitrary item object together with its file name, optional path, length and directory
 * flag. All values are set once by a constructor and are only read afterwards.
 */
namespace Rebex.Net
{
    internal class LocalFileSystemItem
    {
        private object _item;
        private string _fileName;
        private string _filePath;
        private long _length;
        private bool _isDirectory;

        public object Item { get { return _item; } }

        public string FileName { get { return _fileName; } }

        public string FilePath { get { return _filePath; } }

        public long Length { get { return _length; } }

        public bool IsDirectory { get { return _isDirectory; } }

        /// <summary>
        /// Shorthand for a file entry: the path is left null and the item is marked as not a
        /// directory.
        /// </summary>
        public LocalFileSystemItem(object item, string fileName, long length)
            : this(item, fileName, null, length, false)
        {
        }

        public LocalFileSystemItem(object item, string fileName, string filePath, long length, bool isDirectory)
        {
            this._item = item;
            this._fileName = fileName;
            this._filePath = filePath;
            this._isDirectory = isDirectory;
            this._length = length;
        }
    }

}
