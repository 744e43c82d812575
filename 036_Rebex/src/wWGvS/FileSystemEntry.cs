/*
 * Base type for entries produced from a FileSystemItem, storing that item, the entry's source
 * path, its file name and a file flag, all set in the constructor. FileEntry passes true for the
 * flag and DirectoryEntry false, so IsFile tells the two apart.
 */
namespace wWGvS
{
    internal abstract class FileSystemEntry
    {
        protected bool _isFile;
        protected FileSystemItem _element;
        private string _sourcePath;
        private string _fileName;

        public bool IsFile
        {
            get { return _isFile; }
        }

        public FileSystemItem Element
        {
            get { return _element; }
        }

        public string SourcePath
        {
            get { return _sourcePath; }
        }

        public string FileName
        {
            get { return _fileName; }
        }

        protected FileSystemEntry(FileSystemItem element, string sourcePath, string fileName, bool isFile)
        {
            _isFile = isFile;
            _element = element;
            _sourcePath = sourcePath;
            _fileName = fileName;
        }
    }
}
