/*
 * Stores a fixed path, name, length and file-or-directory flag for one entry and exposes them
 * through the FileSystemItem overrides. Instances come only from the two factory methods, and
 * afterwards only the length can change, via SetLength.
 */
using System;

namespace Rebex.IO.Internal
{
	internal class SimpleFileSystemItem : Rebex.IO.FileSystemItem
	{
		private string itemPath;
		private string itemName;
		private long itemLength;
		private bool itemIsFile;
		/// <summary>
		/// Being private, the constructor forces callers through CreateFile or CreateDirectory,
		/// which set the flag.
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
			// Directories start at length zero, though SetLength can still change it.
			return new SimpleFileSystemItem(false, path, name, 0L);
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
		/// All three timestamp getters return null, so the item carries no times.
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
		/// Because this is the negation of IsFile, every item is either a file or a directory,
		/// never both.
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
