/*
 * Describes a file or directory entry for code that works with Rebex FileSystemItem values,
 * holding only a path, a name, a kind and a length. Callers build entries through the two factory
 * methods, which fix the kind for good. Length is the only value that can change after creation.
 * Timestamps are always unknown and entries are never links.
 */
using System;
using Rebex.IO;
namespace kdbmv
{
	
	class SimpleFileSystemItem:FileSystemItem
    {
        private string itemPath;

        private string itemName;

        private bool isFileItem;

        private long itemLength;

        /// <summary>
        /// Private, so every instance comes from CreateFile or CreateDirectory.
        /// </summary>
        private SimpleFileSystemItem(bool file, string path, string name, long length)
        {
            itemPath = path;
            itemName = name;
            itemLength = length;
            isFileItem = file;
        }

        public static SimpleFileSystemItem CreateFile(string path, string name, long length)
        {
            return new SimpleFileSystemItem(true, path, name, length);
        }

        public static SimpleFileSystemItem CreateDirectory(string path, string name)
        {
            // Directories start with length 0, though SetLength can still change it.
            return new SimpleFileSystemItem(false, path, name, 0);
        }

        /// <summary>
        /// Lets a caller set the size after the item exists.
        /// </summary>
        public void SetLength(long length)
        {
            itemLength = length;
        }

        public override string Name
        {
            get
            {
                return itemName;
            }
        }

        public override string Path
        {
            get
            {
                return itemPath;
            }
        }

        public override long Length
        {
            get
            {
                return itemLength;
            }
        }

        /// <summary>
        /// Null here means no last-write time is known; the two timestamp overrides below do the
        /// same.
        /// </summary>
        protected override DateTime? GetLastWriteTime()
        {
            return default(DateTime?);
        }

        protected override DateTime? GetLastAccessTime()
        {
            return default(DateTime?);
        }

        protected override DateTime? GetCreationTime()
        {
            return default(DateTime?);
        }

        public override bool IsFile
        {
            get
            {
                return isFileItem;
            }
        }

        public override bool IsDirectory
        {
            get
            {
                // Always the opposite of IsFile, so each item is either a file or a directory,
                // never both or neither.
                return !isFileItem;
            }
        }

        public override bool IsLink
        {
            get
            {
                return false;
            }
        }
    }
}
