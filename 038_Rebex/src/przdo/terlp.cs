/*
 * Wraps another FileSystemItem but reports its own name and path. Length, the file and directory
 * flags, and the three timestamps are read through from the wrapped item. IsLink is true when the
 * wrapped item is a link or when a related item has been attached through gwbtw.
 */
using System;
using Rebex.IO;
using ffmtn = Rebex.IO.FileSystemItem;

namespace przdo
{
	internal class terlp : ffmtn
	{
		private ffmtn item;

		private ffmtn relatedItem;

		private string name;

		private string path;

		public ffmtn Item => item;

		/// <summary>
		/// True when the wrapped item is an hdlit, as created by tmbzm.
		/// </summary>
		public bool iolig => item is hdlit;

		public ffmtn gwbtw
		{
			get
			{
				return relatedItem;
			}
			set
			{
				relatedItem = value;
			}
		}

		public override string Name => name;

		public override string Path => path;

		public override bool IsLink => item.IsLink || gwbtw != null;

		public override long Length => item.Length;

		public override bool IsFile => item.IsFile;

		public override bool IsDirectory => item.IsDirectory;

		public terlp(qdtbd source)
			: this((ffmtn)source, source.Name, source.kyaze)
		{
		}

		public terlp(ffmtn item, string name, string path)
		{
			this.item = item;
			this.name = name;
			this.path = path;
		}

		public static terlp tmbzm(string path)
		{
			// Builds the wrapped item from hdlit.ejqwd and uses the given path as both the name
			// and the path.
			return new terlp((ffmtn)hdlit.ejqwd(path, path), path, path);
		}

		protected override DateTime? GetLastWriteTime()
		{
			return item.LastWriteTime;
		}

		protected override DateTime? GetLastAccessTime()
		{
			return item.LastAccessTime;
		}

		protected override DateTime? GetCreationTime()
		{
			return item.CreationTime;
		}

		public override string ToString()
		{
			return path;
		}
	}
}
