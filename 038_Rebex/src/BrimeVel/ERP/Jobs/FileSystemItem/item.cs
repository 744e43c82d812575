using System;

namespace BrimeVel.ERP.Jobs.FileSystemItem
{
	/// <summary>
	/// Represents a file or a directory.
	/// </summary>
	internal class item : Rebex.IO.FileSystemItem
	{
		private string path;
		private string name;
		/// <summary>
		/// A single flag drives both IsFile and IsDirectory, so an item is always exactly one of
		/// the two.
		/// </summary>
		private bool isFile;
		private long length;
		/// <summary>Initializes a new instance of the <see cref="item" /> class.</summary>
		/// <param name="isFile">if set to <c>true</c> item represents specifies a file, otherwise the item represents a folder.</param>
		/// <param name="path">Full pathname</param>
		/// <param name="name">Name of the item (filename or folder name)</param>
		/// <param name="length">Length of the item in bytes (not available for folders).</param>
		private item(bool isFile, string path, string name, long length)
		{
			this.path = path;
			this.name = name;
			this.length = length;
			this.isFile = isFile;
		}

		public static item CreateFile(string path, string name, long length)
		{
			return new item(true, path, name, length);
		}

		public static item CreateDirectory(string path, string name)
		{
			// A folder always gets length 0, so Length never reports a size for directories; only
			// CreateFile carries a caller-supplied length.
			return new item(false, path, name, 0);
		}

		/// <summary>
		/// The only mutator: length can change after construction while name, path and kind stay
		/// fixed, so callers holding the same instance see the new size.
		/// </summary>
		public void SetLength(long length)
		{
			this.length = length;
		}

		/// <summary>
		/// Gets the name of the item.
		/// </summary>
		/// <value>The item's name.</value>
		public override string Name => this.name;

		/// <summary>
		/// Gets the full path to the item.
		/// </summary>
		/// <value>The item's full path.</value>
		public override string Path => this.path;

		/// <summary>
		/// Gets the length of the item in bytes (available for files only).
		/// </summary>
		/// <value>The item's length.</value>
		public override long Length => this.length;

		/// <summary>Gets the item's last write time.</summary>
		/// <returns>Always <c>null</c>.</returns>
		protected override DateTime? GetLastWriteTime()
		{
			// No timestamps are tracked, so every time getter returns null instead of a default
			// DateTime.
			return null;
		}

		/// <summary>Gets the item's last access time.</summary>
		/// <returns>Always <c>null</c>.</returns>
		protected override DateTime? GetLastAccessTime()
		{
			return null;
		}

		/// <summary>Gets the item's creation time.</summary>
		/// <returns>Always <c>null</c>.</returns>
		protected override DateTime? GetCreationTime()
		{
			return null;
		}

		/// <summary>
		/// Gets a value indicating whether this item is a file.
		/// </summary>
		/// <value>True if the item is a file, false if the item is a directory.</value>
		public override bool IsFile => this.isFile;

		/// <summary>
		/// Gets a value indicating whether this item is a directory.
		/// </summary>
		/// <value>True if the item is a directory, false if the item is a file.</value>
		public override bool IsDirectory => !this.isFile;

		/// <summary>
		/// Gets the value indicating whether the item is a link.
		/// </summary>
		/// <value>Always <c>false</c>.</value>
		public override bool IsLink => false;
	}
}
