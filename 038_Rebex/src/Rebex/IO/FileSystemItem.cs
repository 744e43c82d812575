using System;

namespace Rebex.IO
{
	/// <summary>
	/// Base for a file-system entry (file, folder or link). The timestamp properties forward to the
	/// protected getters, which may return null.
	/// </summary>
	public abstract class FileSystemItem
	{
		public abstract string Name { get; }

		public abstract string Path { get; }

		public abstract long Length { get; }

		public abstract bool IsFile { get; }

		public abstract bool IsDirectory { get; }

		public abstract bool IsLink { get; }

		public DateTime? CreationTime
		{
			get { return GetCreationTime(); }
		}

		public DateTime? LastWriteTime
		{
			get { return GetLastWriteTime(); }
		}

		public DateTime? LastAccessTime
		{
			get { return GetLastAccessTime(); }
		}

		protected abstract DateTime? GetCreationTime();

		protected abstract DateTime? GetLastWriteTime();

		protected abstract DateTime? GetLastAccessTime();
	}
}
