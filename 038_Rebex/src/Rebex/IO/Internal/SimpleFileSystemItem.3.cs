/*
 * Describes a file or directory entry in memory, holding only the path, name and length passed to
 * its factory methods. One flag decides between file and directory, and it is never a link. It has
 * no timestamps, and the length can be changed after creation.
 */
using Rebex;
using Rebex.Net;
using System;

using System.IO;

namespace Rebex.IO.Internal
{
	internal class SimpleFileSystemItem : Rebex.IO.FileSystemItem
	{
		#region Static methods

		public static SimpleFileSystemItem CreateFile(string path, string name, long length)
		{
			return new SimpleFileSystemItem(true, path, name, length);
		}
		public static SimpleFileSystemItem CreateDirectory(string path, string name)
		{
			// Directories start with length 0, but SetLength can still change it, because the
			// item's kind is never checked.
			return new SimpleFileSystemItem(false, path, name, 0L);
		}
		#endregion

		#region Members

		string path;
		string name;
		long length;
		/// <summary>
		/// False means directory, so IsFile and IsDirectory always return opposite values.
		/// </summary>
		bool isFile;

		#endregion

		public void SetLength(long length)
		{
			this.length = length;
		}

		SimpleFileSystemItem(bool isFile, string path, string name, long length)
		{
			this.path = path;
			this.name = name;
			this.length = length;
			this.isFile = isFile;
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
			// All three time getters return null, so no timestamp is known for any item.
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
	}
}
