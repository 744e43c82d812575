/*
 * Holds a file or directory as a plain in-memory record: the factory methods fix its kind, path,
 * name and starting length, and the overrides report these back with no timestamps and no link
 * status. Only the length can change later, through SetLength.
 */
namespace Rebex.IO.Internal
{
    internal class SimpleFileSystemItem : Rebex.IO.FileSystemItem
    {
        private string path;
        private string name;
        private long length;
        private bool isFile;

        /// <summary>
        /// Private, so every instance comes from CreateFile or CreateDirectory.
        /// </summary>
        private SimpleFileSystemItem(bool isFile, string path, string name, long length)
        {
            this.path = path;
            this.name = name;
            this.length = length;
            this.isFile = isFile;
        }

        public static SimpleFileSystemItem CreateFile(string path, string name, long length)
        {
            return new SimpleFileSystemItem(true, path, name, length);
        }

        public static SimpleFileSystemItem CreateDirectory(string path, string name)
        {
            // Directories start at length zero, though SetLength can still change it.
            return new SimpleFileSystemItem(false, path, name, 0L);
        }

        public void SetLength(long length)
        {
            this.length = length;
        }

        public override string Name
        {
            get { return this.name; }
        }

        public override string Path
        {
            get { return this.path; }
        }

        public override long Length
        {
            get { return this.length; }
        }

        /// <summary>
        /// All three timestamp getters return null, so no time is known.
        /// </summary>
        protected override System.DateTime? GetLastWriteTime()
        {
            return null;
        }

        protected override System.DateTime? GetLastAccessTime()
        {
            return null;
        }

        protected override System.DateTime? GetCreationTime()
        {
            return null;
        }

        public override bool IsFile
        {
            get { return this.isFile; }
        }

        /// <summary>
        /// Derived from isFile, so an item is always exactly one of file or directory.
        /// </summary>
        public override bool IsDirectory
        {
            get { return !this.isFile; }
        }

        public override bool IsLink
        {
            get { return false; }
        }
    }
}
