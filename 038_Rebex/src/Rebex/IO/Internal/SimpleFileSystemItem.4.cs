/*
 * Describes a file or directory entry that holds only a path, name, length and file flag, with no
 * timestamps, and is never a link. Items are built through the two factory methods, and
 * directories start with a length of zero.
 */
using System;
using Rebex.IO;

namespace Rebex.IO.Internal
{
	internal class SimpleFileSystemItem : FileSystemItem
	{
		private string _path;
		private string _name;
		private long _length;
		private bool _isFile;

		/// <summary>
		/// Private, so every instance comes from CreateFile or CreateDirectory, which set the file
		/// flag consistently.
		/// </summary>
		private SimpleFileSystemItem(bool isFile, string path, string name, long length)
		{
			this._path = path;
			this._name = name;
			this._length = length;
			this._isFile = isFile;
		}

		public static SimpleFileSystemItem CreateFile(
			string path, string name, long length)
		{
			return new SimpleFileSystemItem(true, path, name, length);
		}

		public static SimpleFileSystemItem CreateDirectory(
			string path, string name)
		{
			return new SimpleFileSystemItem(false, path, name, 0L);
		}

		/// <summary>
		/// No check is made on the kind of item, so a directory's length can also be changed here.
		/// </summary>
		public void SetLength(long length)
		{
			this._length = length;
		}

		public override string Name
		{
			get
			{
                return _name;
            }
		}

		public override string Path
		{
			get
			{
                return _path;
            }
		}

		public override long Length
		{
			get
			{
                return _length;
            }
		}

		/// <summary>
		/// All three timestamp getters return null, so the item never reports any times.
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
			get
			{
                return _isFile;
            }
		}

		/// <summary>
		/// Derived by negating the file flag, so each item is always exactly one of a file or a
		/// directory.
		/// </summary>
		public override bool IsDirectory
		{
			get
			{
                return !_isFile;
            }
		}

		public override bool IsLink
		{
			get
			{
				return false;
			}
		}
	}
}
