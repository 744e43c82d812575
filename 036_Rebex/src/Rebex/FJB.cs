using System;

namespace Rebex
{
	/// <summary>
	/// Presents a wrapped item under a chosen name and path. Length, type and timestamps come from
	/// the wrapped item unchanged.
	/// </summary>
	internal class FJB : Rebex.IO.FileSystemItem
	{
		Rebex.IO.FileSystemItem item;
		string name;
		string path;

		Rebex.IO.FileSystemItem originalLink;

		/// <summary>
		/// Constructor for folder structure building.
		/// </summary>
		/// <param name="item"></param>
		public FJB(Rebex.IO.LocalItem item) : this(item, item.Name, item.FullPath)
		{
		}

		/// <summary>
		/// Constructor with all parameters for giving specific path and name.
		/// </summary>
		/// <param name="item"></param>
		/// <param name="name"></param>
		/// <param name="path"></param>
		public FJB(Rebex.IO.FileSystemItem item, string name, string path)
		{
			this.item = item;
			this.name = name;
			this.path = path;
		}

		/// <summary>
		/// Create item for an archive entry.
		/// </summary>
		/// <param name="entryPath"></param>
		/// <returns></returns>
		public static FJB FromArchiveEntry(string entryPath)
		{
			// The entry path serves as both name and path, so Name returns the full entry path
			// rather than its last part.
			return new FJB(KJB.MB(entryPath, entryPath), entryPath, entryPath);
		}

		/// <summary>
		/// Gets internal implementation of <see cref="Rebex.IO.FileSystemItem"/> used for creating this item.
		/// </summary>
		public Rebex.IO.FileSystemItem Item
		{
			get { return this.item; }
		}

		/// <summary>
		/// Returns true when the wrapped item is a virtual item.
		/// </summary>
		public bool IsVirtual
		{
			// True only when the wrapped item is a KJB.
			get { return this.item is KJB; }
		}

		/// <summary>
		/// Gets or sets the symbolic link associated with this item.
		/// </summary>
		public Rebex.IO.FileSystemItem OriginalLink
		{
			get { return this.originalLink; }
			set { this.originalLink = value; }
		}

		#region Properties
		/// <summary>
		/// Gets the name of the file.
		/// </summary>
		public override string Name
		{
			// return the name passed to the constructor, to have control over the way it is named.
			get { return this.name; }
		}

		/// <summary>
		/// Gets the path of the file.
		/// </summary>
		public override string Path
		{
			get { return this.path; }
		}

		/// <summary>
		/// Gets a value indicating whether the file is a symbolic link.
		/// </summary>
		public override bool IsLink
		{
			get
			{
				if (this.item.IsLink == true)
					return true;
				// An item that is not itself a link still reports IsLink when OriginalLink is set.
				return this.OriginalLink != null;
			}
		}

		/// <summary>
		/// Gets the length of the file.
		/// </summary>
		public override long Length
		{
			get { return this.item.Length; }
		}

		/// <summary>
		/// Gets a value indicating whether the file is a file.
		/// </summary>
		/// <value><b>true</b> for files; <b>false</b> for directories.</value>
		public override bool IsFile
		{
			get { return this.item.IsFile; }
		}

		/// <summary>
		/// Gets a value indicating whether the file is a directory.
		/// </summary>
		/// <value><b>true</b> for directories; <b>false</b> for files.</value>
		public override bool IsDirectory
		{
			get { return this.item.IsDirectory; }
		}

		/// <summary>
		/// Gets last write time of the file or <b>null</b> when the information is missing.
		/// </summary>
		protected override System.DateTime? GetLastWriteTime()
		{
			return this.item.LastWriteTime;
		}

		/// <summary>
		/// Gets last access time of the file or <b>null</b> when the information is missing.
		/// </summary>
		protected override System.DateTime? GetLastAccessTime()
		{
			return this.item.LastAccessTime;
		}

		/// <summary>
		/// Gets creation time of the file or <b>null</b> when the information is missing.
		/// </summary>
		protected override System.DateTime? GetCreationTime()
		{
			return this.item.CreationTime;
		}
		#endregion

		/// <summary>
		/// Gets the full path of the file.
		/// </summary>
		public override string ToString()
		{
			// Returns the path given to the constructor, which need not equal the wrapped item's
			// path.
			return this.path;
		}
	}
}
