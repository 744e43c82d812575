/*
 * Represents a remote file or directory as a Rebex file-system item. It holds the path, name,
 * length and kind passed in by the factories, reports no timestamps, and is never a link.
 */
using System;
using System.IO;

namespace RebexSDKDemo
{
	internal class RemoteItemBase : Rebex.IO.FileSystemItem
	{
		/// <summary>
		/// Private, so instances come only from CreateFile or CreateDirectory.
		/// </summary>
		private RemoteItemBase(bool isFile, string path, string name, long length)
		{
			_path = path;
			_name = name;
			_length = length;
			_isFile = isFile;
		}

		private string _path;
		private string _name;
		private long _length;

		private bool _isFile;
		// whether this instance represents a file or directory

		public static RemoteItemBase CreateFile(string path, string name, long length)
		{
			return new RemoteItemBase(true, path, name, length);
		}

		public static RemoteItemBase CreateDirectory(string path, string name)
		{
			// Directories start with length 0.
			return new RemoteItemBase(false, path, name, 0L);
		}

		/// <summary>
		/// Replaces the length after creation without checking the item's kind.
		/// </summary>
		public void SetLength(long length)
		{
			_length = length;
		}

		// implement common abstract methods:

		public override string Name => _name;

		public override string Path => _path;

		public override long Length => _length;

		/// <summary>
		/// Timestamps are unknown here, so all three report null.
		/// </summary>
		protected override DateTime? GetLastWriteTime() => null;

		protected override DateTime? GetLastAccessTime() => null;

		protected override DateTime? GetCreationTime() => null;

		public override bool IsFile => _isFile;

		/// <summary>
		/// Always the opposite of IsFile, so every item is exactly one kind.
		/// </summary>
		public override bool IsDirectory => !_isFile;

		public override bool IsLink => false;
	}
}
