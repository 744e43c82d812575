namespace Codes
{
	using System.IO;
	using Rebex.IO;

	/// <summary> Wraps a real <see cref="FileSystemItem"/> with a custom name and path. </summary>
	internal class TransferItemInfo : FileSystemItem
	{
		// real item
		private FileSystemItem inner;

		// custom name
		private string name;

		// custom path
		private string path;

		// true if the item is marked
		private bool isMarked;

		/// <summary> Creates a new instance with name and path taken from the item. </summary>
		public TransferItemInfo(LocalItem item) : this(item, item.Name, item.FullPath) { }

		/// <summary> Creates a new instance with custom name and path. </summary>
		public TransferItemInfo(FileSystemItem inner, string name, string path)
		{
			// inner is not checked. Name, Path and ToString use the custom values, while Length,
			// the type flags and the times read inner. With a null inner, those members fail.
			this.inner = inner;
			this.name = name;
			this.path = path;
		}

		/// <summary> Creates a new item wrapping a placeholder for the specified path. </summary>
		public static TransferItemInfo FromPath(string path)
		{
			// The placeholder is built from the path for both of its arguments. The wrapper
			// reports it through IsPlaceholder.
			return new TransferItemInfo(PlaceholderItem.CwGiM(path, path), path, path);
		}

		/// <summary> Gets the internal <see cref="FileSystemItem"/>. </summary>
		public FileSystemItem Inner
		{
			get { return this.inner; }
		}

		public bool IsPlaceholder
		{
			// This is true only when inner is a PlaceholderItem, such as an item made by FromPath.
			get { return this.inner is PlaceholderItem; }
		}

		public bool IsMarked
		{
			// This is plain state that this class never reads itself.
			get { return this.isMarked; }
			set { this.isMarked = value; }
		}

		public override string Name
		{
			get { return this.name; }
		}

		public override string Path
		{
			get { return this.path; }
		}

		public override long Length
		{
			get { return this.inner.Length; }
		}

		public override bool IsFile
		{
			get { return this.inner.IsFile; }
		}

		public override bool IsDirectory
		{
			get { return this.inner.IsDirectory; }
		}

		public override bool IsLink
		{
			get { return this.inner.IsLink; }
		}

		protected override System.DateTime? GetLastWriteTime()
		{
			return this.inner.LastWriteTime;
		}

		protected override System.DateTime? GetLastAccessTime()
		{
			return this.inner.LastAccessTime;
		}

		protected override System.DateTime? GetCreationTime()
		{
			return this.inner.CreationTime;
		}

		public override string ToString()
		{
			return this.path;
		}
	}
}
