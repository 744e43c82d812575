/*
 * Holds in memory the metadata of one file or directory in a virtual file system: path, name,
 * length and a file-or-directory flag. It answers the base FileSystemItem queries from these
 * fields alone, and never reports timestamps or links.
 */
using System;
using System.IO;

namespace Rebex.IO.Virtual
{
    class VirtualFileSystemItem : Rebex.IO.FileSystemItem
    {
        string path;
        string name;
        long length;
        bool isFile;


        /// <summary>
        /// Private, so instances come only from CreateFile or CreateDirectory, which fix the isFile
        /// flag.
        /// </summary>
        VirtualFileSystemItem(bool isFile, string path, string name, long length)
        {
            this.path = path;
            this.name = name;
            this.length = length;
            this.isFile = isFile;
        }


        public static VirtualFileSystemItem CreateFile(string path, string name, long length)
        {
            return new VirtualFileSystemItem(true, path, name, length);
        }

        public static VirtualFileSystemItem CreateDirectory(string path, string name)
        {
            // Directories always start with length 0.
            return new VirtualFileSystemItem(false, path, name, 0);
        }

        /// <summary>
        /// Nothing here checks isFile, so a directory's length can also be changed after creation.
        /// </summary>
        public void SetLength(long length)
        {
            this.length = length;
        }

        public override string Name
        {
            get
            {
                return this.name;
            }
        }

        public override string Path
        {
            get
            {
                return this.path;
            }
        }

        public override long Length
        {
            get
            {
                return this.length;
            }
        }

        /// <summary>
        /// All three time getters return null, since the item stores no time values.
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

        public override bool IsFile
        {
            get
            {
                return this.isFile;
            }
        }

        /// <summary>
        /// Always the opposite of IsFile, so each item is exactly one of file or directory.
        /// </summary>
        public override bool IsDirectory
        {
            get
            {
                return !this.isFile;
            }
        }

        /// <summary>
        /// No item is ever reported as a link.
        /// </summary>
        public override bool IsLink
        {
            get
            {
                return false;
            }
        }
    }
}
