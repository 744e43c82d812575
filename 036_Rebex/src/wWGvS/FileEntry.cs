/*
 * A FileSystemEntry flagged as a file that also carries an untyped item object and a length, both
 * set once in the constructor and exposed read-only.
 */
namespace wWGvS
{
    internal class FileEntry : FileSystemEntry
    {
        private object _item;
        private long _length;

        public object Item
        {
            get { return _item; }
        }

        public long Length
        {
            get { return _length; }
        }

        // constructor
        public FileEntry(object item, FileSystemItem element, string sourcePath, string fileName, long length) : base(element, sourcePath, fileName, true)
        {
            _item = item;
            _length = length;
        }
    }
}
