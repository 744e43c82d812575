/*
 * Represents a file or directory entry held only in memory. The two static factories fix whether
 * it is a file, and a directory starts with length zero. Afterwards only the length can change,
 * through SetLength. The timestamps are reported as absent, and the entry is never a link.
 */
using System;

namespace Rebex.IO.Internal
{
	internal class SimpleFileSystemItem : Rebex.IO.FileSystemItem
	{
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
			return new SimpleFileSystemItem(false, path, name, 0L);
		}

		/// <summary>
		/// Does not check the kind of entry, so a directory can also be given a nonzero length.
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

		public override bool IsDirectory
		{
			get
			{
				// Always the opposite of IsFile, so each entry is exactly one of file or
				// directory.
				return !this.isFile;
			}
		}

		public override bool IsLink
		{
			get
			{
				return false;
			}
		}

		private string path;

		private string name;

		private long length;

		private bool isFile;
	}
}
