/*
 * An in-memory FileSystemItem made only through two factories: CreateFile keeps a given length,
 * and CreateDirectory starts at zero. Path, name and kind are fixed at creation, and only
 * SetLength changes the length later. Timestamps are always null, and no item is a link.
 */
using System;
using Rebex.IO;

namespace Rebex.IO
{
	internal class SimpleFileSystemItem : FileSystemItem
	{
		private string itemPath;
		private string itemName;
		private long itemLength;
		private bool itemIsFile;

		/// <summary>
		/// Private, so every instance comes from CreateFile or CreateDirectory.
		/// </summary>
		private SimpleFileSystemItem(bool isFile, string path, string name, long length)
		{
			itemPath=path;
			itemName=name;
			itemLength=length;
			itemIsFile=isFile;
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
		/// Nothing checks IsFile here, so a directory's length can be changed too.
		/// </summary>
		public void SetLength(long length)
		{
			itemLength=length;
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
			// Always the opposite of IsFile, so each item is exactly one of file or directory.
			get { return !itemIsFile; }
		}

		public override bool IsLink
		{
			get { return false; }
		}
	}
}
