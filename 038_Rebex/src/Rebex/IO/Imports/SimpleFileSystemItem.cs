/*
 * Describes a file or directory entry that holds only a path, a name and a length, reports no
 * timestamps and is never a link; the two factory methods decide its kind, while its length can
 * still be changed afterwards.
 */
using System;
using Rebex.IO;

namespace Rebex.IO.Imports
{
    class SimpleFileSystemItem : FileSystemItem
    {
        private string itemPath;
        private string itemName;
        private long itemLength;
        private bool isFileItem;

        /// <summary>
        /// Private, so every item comes from CreateFile or CreateDirectory, which fix the kind once
        /// for the item's life.
        /// </summary>
        private SimpleFileSystemItem(bool isFile, string path, string name, long length)
        {
            itemPath = path;
            itemName = name;
            itemLength = length;
            isFileItem = isFile;
        }

        public static SimpleFileSystemItem CreateFile(string path, string name, long length)
        {
            return new SimpleFileSystemItem(true, path, name, length);
        }
        public static SimpleFileSystemItem CreateDirectory(string path, string name)
        {
            // Directories start with length 0.
            return new SimpleFileSystemItem(false, path, name, 0);
        }
        /// <summary>
        /// Changes only the reported length, on files and directories alike; the kind stays as
        /// created.
        /// </summary>
        public void SetLength(long length)
        {
            itemLength = length;
        }

        public override string Name => itemName;
        public override string Path => itemPath;
        public override long Length => itemLength;

        /// <summary>
        /// All three timestamp getters return null, meaning no time is known.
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

        public override bool IsFile => isFileItem;

        /// <summary>
        /// Derived from the same flag as IsFile, so every item is exactly one of file or directory.
        /// </summary>
        public override bool IsDirectory => !isFileItem;

        public override bool IsLink => false;
    }
}
