/*
 * Wraps a file system item under a name and path of its own, and forwards size, type flags and
 * timestamps to the inner item.
 */
using System;
using Rebex.IO;

namespace Options
{
internal class WrappedItem : FileSystemItem
	{
		private FileSystemItem inner;

		private string name;

		private string path;

		private bool isMarked;

		public FileSystemItem Inner => inner;

		/// <summary>
		/// True only when the inner item is a FileItem.
		/// </summary>
		public bool IsRemoteItem => inner is FileItem;

		public bool IsMarked
		{
			get
			{
				return isMarked;
			}
			set
			{
				isMarked = value;
			}
		}

		public override string Name => name;

		public override string Path => path;

		public override long Length => inner.Length;

		public override bool IsFile => inner.IsFile;

		public override bool IsDirectory => inner.IsDirectory;

		public override bool IsLink => inner.IsLink;

		/// <summary>
		/// Local items keep their own name and use FullPath as the path.
		/// </summary>
		public WrappedItem(LocalItem item)
			: this(item, item.Name, item.FullPath)
		{
		}

		public WrappedItem(FileSystemItem inner, string name, string path)
		{
			this.inner = inner;
			this.name = name;
			this.path = path;
		}

		public static WrappedItem FromPath(string path)
		{
			// Name and path both come from the given string, so the item reports the full path as
			// its name.
			return new WrappedItem(FileItem.CreateDirectory(path, path), path, path);
		}

		protected override DateTime? GetLastWriteTime()
		{
			return inner.LastWriteTime;
		}

		protected override DateTime? GetLastAccessTime()
		{
			return inner.LastAccessTime;
		}

		protected override DateTime? GetCreationTime()
		{
			return inner.CreationTime;
		}

		public override string ToString()
		{
			return path;
		}
	}
}
