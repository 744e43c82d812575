/*
 * Describes a file or directory entry for Rebex.IO using fixed path and name values and a length.
 * It reports no timestamps and no links. The factory methods choose the kind of entry, and
 * SetLength can change the size later.
 */
using Rebex.IO;
using System;

namespace FileSystemHelpers
{
	class SimpleFileSystemItem : FileSystemItem
	{
		string itemPath;
		string itemName;
		long itemLength;
		bool itemIsFile;
		/// <summary>
		/// Private, so items are built only through CreateFile or CreateDirectory, which set the
		/// file flag.
		/// </summary>
		private SimpleFileSystemItem(bool isFile, string path, string name, long length)
		{
			itemPath = path;
			itemName = name;
			itemLength = length;
			this.itemIsFile = isFile;
		}
		public static SimpleFileSystemItem CreateFile(string path, string name, long length)
		{
			return new SimpleFileSystemItem(true, path, name, length);
		}
		public static SimpleFileSystemItem CreateDirectory(string path, string name)
		{
			// Directories always start with length 0.
			return new SimpleFileSystemItem(false, path, name, 0);
		}
		public void SetLength(long length)
		{
			itemLength = length;
		}
		public override string Name
		{
			get { return itemName; }
		}
		public override string Path
		{
			get { return itemPath; }
		}
		public override long Length
		{
			get { return itemLength; }
		}
		/// <summary>
		/// Null means no time is known; access and creation times behave the same way.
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
			get { return itemIsFile; }
		}
		public override bool IsDirectory
		{
			// Derived from the same flag as IsFile, so an item is always exactly one of file or
			// directory.
			get { return !itemIsFile; }
		}
		public override bool IsLink
		{
			get { return false; }
		}
	}
}
