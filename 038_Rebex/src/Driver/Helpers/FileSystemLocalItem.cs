using System;
using Rebex.IO;

namespace Driver.Helpers
{
	/// <summary>
	/// A <see cref="FileSystemItem"/> implementation representing emulated local file or directory.
	/// </summary>
	class FileSystemLocalItem : FileSystemItem
	{
		private readonly string _path;
		private readonly string _name;
		/// <summary>
		/// Only field not readonly, since SetLength can change the size after the item has been
		/// created.
		/// </summary>
		private long _length;
		/// <summary>
		/// One flag drives both IsFile and IsDirectory, so an item is always exactly one of the two
		/// and never a link.
		/// </summary>
		private readonly bool _isFile;

		/// <summary>
		/// Private so that items are built only through CreateFile or CreateDirectory, which fix
		/// the file or directory kind. Path and name are stored as given, with no null or format
		/// check.
		/// </summary>
		private FileSystemLocalItem(bool isFile, string path, string name, long length)
		{
			_path = path;
			_name = name;
			_length = length;
			_isFile = isFile;
		}

		/// <summary>
		/// Creates new instance of the <see cref="FileSystemLocalItem"/> class representing emulated local file.
		/// </summary>
		/// <param name="path">Local file path.</param>
		/// <param name="name">Local file name.</param>
		/// <param name="length">Local file length.</param>
		/// <returns>Emulated local file.</returns>
		public static FileSystemLocalItem CreateFile(string path, string name, long length)
		{
			return new FileSystemLocalItem(isFile: true, path: path, name: name, length: length);
		}

		/// <summary>
		/// Creates new instance of the <see cref="FileSystemLocalItem"/> class representing emulated local directory.
		/// </summary>
		/// <param name="path">Directory path.</param>
		/// <param name="name">Directory name.</param>
		/// <returns>Emulated local directory.</returns>
		public static FileSystemLocalItem CreateDirectory(string path, string name)
		{
			// Directories always start with length 0. The length stays 0 unless SetLength is
			// called on the item.
			return new FileSystemLocalItem(isFile: false, path: path, name: name, length: 0);
		}

		/// <summary>
		/// Set new length of the file.
		/// </summary>
		public void SetLength(long length)
		{
			// No check is made here: a negative value or a call on a directory item is stored as
			// given and then reported by Length.
			_length = length;
		}

		#region Implementation of base members

		/// <summary>
		/// See <see cref="FileSystemItem.Name" />.
		/// </summary>
		public override string Name { get { return _name; } }

		/// <summary>
		/// See <see cref="FileSystemItem.Path" />.
		/// </summary>
		public override string Path { get { return _path; } }

		/// <summary>
		/// See <see cref="FileSystemItem.Length" />.
		/// </summary>
		public override long Length { get { return _length; } }

		/// <summary>
		/// See <see cref="FileSystemItem.GetLastWriteTime" />.
		/// </summary>
		protected override DateTime? GetLastWriteTime() { return null; }

		/// <summary>
		/// See <see cref="FileSystemItem.GetLastAccessTime" />.
		/// </summary>
		protected override DateTime? GetLastAccessTime() { return null; }

		/// <summary>
		/// See <see cref="FileSystemItem.GetCreationTime" />.
		/// </summary>
		protected override DateTime? GetCreationTime() { return null; }

		/// <summary>
		/// See <see cref="FileSystemItem.IsFile" />.
		/// </summary>
		public override bool IsFile { get { return _isFile; } }

		/// <summary>
		/// See <see cref="FileSystemItem.IsDirectory" />.
		/// </summary>
		public override bool IsDirectory { get { return !_isFile; } }

		/// <summary>
		/// See <see cref="FileSystemItem.IsLink" />.
		/// </summary>
		public override bool IsLink { get { return false; } }

		#endregion
	}
}
