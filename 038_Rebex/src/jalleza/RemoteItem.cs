using Rebex;
using Rebex.Net;
using Rebex.IO;
using System;
using Rebex.Security.Cryptography;


namespace jalleza
{
    // Remote file system item.
	class RemoteItem : FileSystemItem
	{
        private string itemPath;
        private string itemName;
        private long itemLength;
        private bool itemIsFile;

		/// <summary>
		/// Private so that every instance comes from CreateFile or CreateDirectory, which fix the
		/// file or directory kind for the item's lifetime.
		/// </summary>
		private RemoteItem(bool isFile, string path, string name, long length)
		{
			itemPath = path;
			itemName = name;
			itemLength = length;
			itemIsFile = isFile;
		}

		// Creates new instance of the class representing file.
		public static RemoteItem CreateFile(string path, string name, long length)
		{
			return new RemoteItem(true, path, name, length);
		}

		// Creates new instance of the class representing directory.
		public static RemoteItem CreateDirectory(string path, string name)
		{
			// Directories are always created with length 0; the only other way to change it is
			// SetLength, which also applies to directories.
			return new RemoteItem(false, path, name, 0L);
		}

        /// <summary>
        /// Not validated; a negative length is stored as given.
        /// </summary>
        public void SetLength(long length)
        {
            itemLength = length;
        }

		#region FileSystemItem

		// returns file/directory name (without path).
		public override string Name
		{
			get { return itemName; }
		}

		// returns file/directory path.
		public override string Path
		{
			get { return itemPath; }
		}

		// returns file length
        public override long Length
        {
            get { return itemLength; }
        }

		#region LastWriteTime, LastAccessTime, CreationTime

        // Returns this file's or directory's time of last write operation
		protected override DateTime? GetLastWriteTime()
		{
			// No timestamps are kept, so all three time getters return null rather than a guessed
			// value.
			return null;
		}

		// Returns this file's or directory's time of last read operation
		protected override DateTime? GetLastAccessTime()
		{
			return null;
		}

		// Returns this file's or directory's creation time
		protected override DateTime? GetCreationTime()
		{
			return null;
		}

		#endregion // LastWriteTime, LastAccessTime, CreationTime

		#region IsFile, IsDirectory, IsLink

		// indicates that this item represents file
        public override bool IsFile
        {
            get { return itemIsFile; }
        }

		// indicates that this item represents directory
		public override bool IsDirectory
		{
			// Derived from the same flag as IsFile, so an item is always exactly one of file or
			// directory.
			get { return !itemIsFile; }
		}

		// Symbolic links are not supported.
		public override bool IsLink
		{
			get { return false; }
		}

		#endregion // IsFile, IsDirectory, IsLink

		#endregion // FileSystemItem

	}
}
