/*
 * Describes one file or folder entry to Rebex's FileSystemItem API using values fixed at
 * construction, except the length. A single flag drives both IsFile and IsDirectory, so they are
 * always opposites. No timestamps are reported.
 */
using System;
using Rebex.IO;

namespace VirtualFileSystem
{
	class VirtualItem : FileSystemItem
	{
		private string	itemPath;	// 경로
		private string	itemName;	// 이름
		private long	itemLength;	// 크기
		private bool	isFile;	// 파일 여부. false 이면 폴더.

		/// <summary>
		/// Private, so the two factory methods below are the only way to create an item.
		/// </summary>
		private VirtualItem(bool isFile, string path, string name, long length)
		{
			itemPath = path;
			itemName = name;
			itemLength = length;
			this.isFile = isFile;
		}
		public static VirtualItem CreateFile(string path, string name, long length) { return new VirtualItem(true, path, name, length); }
		/// <summary>
		/// Directories always start with length 0.
		/// </summary>
		public static VirtualItem CreateDirectory(string path, string name) { return new VirtualItem(false, path, name, 0); }

		/// <summary>
		/// Length is the only value that can change after creation; it is stored unchecked,
		/// negatives included.
		/// </summary>
		public void SetLength(long length) { itemLength = length; }

		public override string Name
		{
			get { return itemName; }
		}

		public override string Path
		{
			get { return itemPath; }
		}

		public override long Length
		{
			get { return itemLength; }
		}

		/// <summary>
		/// Returning null here and in the two getters below reports the time as unknown.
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

		public override bool IsFile { get { return isFile; } }
		public override bool IsDirectory { get { return !isFile; } }
		/// <summary>
		/// Links are never reported.
		/// </summary>
		public override bool IsLink { get { return false; } }
	}
}
