/*
 * Describes a file or directory by its path, name and length, fixed at creation except for the
 * length, with no timestamps and no link status.
 */
namespace Rebex.Internal
{
	using System;
	using Rebex.IO;

	internal class SimpleFileSystemItem : FileSystemItem
	{
		private string itemPath;
		private string itemName;
		private long itemLength;
		private bool itemIsFile;

		/// <summary>
		/// Private, so callers must use the two factory methods, which pair the kind with a length,
		/// and directories start at 0.
		/// </summary>
		private SimpleFileSystemItem(bool isFile, string path, string name, long length)
		{
			itemPath = path;
			itemName = name;
			itemLength = length;
			itemIsFile = isFile;
		}

		public static SimpleFileSystemItem CreateFile(string path, string name, long length)
		{
			return new SimpleFileSystemItem(true, path, name, length);
		}

		public static SimpleFileSystemItem CreateDirectory(string path, string name)
		{
			return new SimpleFileSystemItem(false, path, name, 0);
		}

		/// <summary>
		/// Length is the only value that can change after creation.
		/// </summary>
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
		/// All three timestamp overrides return null, so the item reports no times.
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

		/// <summary>
		/// Derived from itemIsFile, so each item is exactly one of file or directory.
		/// </summary>
		public override bool IsDirectory
		{
			get { return !itemIsFile; }
		}

		public override bool IsLink
		{
			get { return false; }
		}
	}
}
