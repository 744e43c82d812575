/*
 * Adapts local FileInfo and DirectoryInfo objects into Rebex FileSystemItem instances. At
 * construction it copies the name, full path, size, last write time and file, directory or link
 * kind into private fields. Every overridden property then returns that stored snapshot. The
 * static factories wrap a new item in an ItemInfo, passing the same name and full path again.
 */
using System;
using System.IO;
using Rebex.IO;

namespace App.Files
{
	internal class LocalFileItem : FileSystemItem
	{
		private string name;
		private string path;
		private long length;
		private DateTime? lastWrite;
		private bool isFile;
		private bool isDirectory;
		private bool isLink;

		/// <summary>
		/// An item counts as a link when its attributes include ReparsePoint. Reading info.Length
		/// throws if the file does not exist.
		/// </summary>
		public LocalFileItem(FileInfo info)
			: this(info.Name, info.FullName, info.Length, info.LastWriteTime, true, false, (info.Attributes & FileAttributes.ReparsePoint) == FileAttributes.ReparsePoint)
		{
		}

		/// <summary>
		/// Directories always get length 0 but use the same reparse-point test for IsLink.
		/// </summary>
		public LocalFileItem(DirectoryInfo info)
			: this(info.Name, info.FullName, 0L, info.LastWriteTime, false, true, (info.Attributes & FileAttributes.ReparsePoint) == FileAttributes.ReparsePoint)
		{
		}

		/// <summary>
		/// Stores the values exactly as given, with no checks. A null lastWrite makes an item with
		/// no timestamp.
		/// </summary>
		public LocalFileItem(string name, string path, long length, DateTime? lastWrite, bool isFile, bool isDir, bool isLink)
		{
			this.name = name;
			this.path = path;
			this.length = length;
			this.lastWrite = lastWrite;
			this.isFile = isFile;
			this.isDirectory = isDir;
			this.isLink = isLink;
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
			get { return this.length; }
		}

		protected override DateTime? GetLastWriteTime()
		{
			return this.lastWrite;
		}

		public override bool IsFile
		{
			get { return this.isFile; }
		}

		public override bool IsDirectory
		{
			get { return this.isDirectory; }
		}

		public override bool IsLink
		{
			get { return this.isLink; }
		}

		public static ItemInfo CreateFromFile(FileInfo e)
		{
			return new ItemInfo(new LocalFileItem(e), e.Name, e.FullName);
		}

		public static ItemInfo CreateFromDirectory(DirectoryInfo e)
		{
			return new ItemInfo(new LocalFileItem(e), e.Name, e.FullName);
		}
	}
}
