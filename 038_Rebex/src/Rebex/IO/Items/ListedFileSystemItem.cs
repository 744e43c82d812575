/*
 * Represents a file or directory entry known only by its path, name and length, with no timestamps
 * and never a link. Instances come only from CreateFile or CreateDirectory, because the
 * constructor is private.
 */
using System;
using Rebex.IO;

namespace Rebex.IO.Items
{
	internal class ListedFileSystemItem : FileSystemItem
	{
		string itemPath;
		string itemName;
		long itemLength;
		bool isFileItem;
		
		ListedFileSystemItem(bool isFile, string path, string name, long length)
		{
			itemPath = path;
			itemName = name;
			itemLength = length;
			isFileItem = isFile;
		}
		
		public static ListedFileSystemItem CreateFile(string path, string name, long length)
		{
			return new ListedFileSystemItem(true, path, name, length);
		}
		
		public static ListedFileSystemItem CreateDirectory(string path, string name)
		{
			// A directory always starts with length 0, but SetLength can change it later.
			return new ListedFileSystemItem(false, path, name, 0);
		}
		
		/// <summary>
		/// Length returns whatever this last stored, so a file's size can be updated after
		/// creation.
		/// </summary>
		public void SetLength(long newLength)
		{
			itemLength = newLength;
		}

		public override string Name
		{
			get {
				return itemName;
			}
		}

		public override string Path
		{
			get {
				return itemPath;
			}
		}

		public override long Length
		{
			get {
				return itemLength;
			}
		}

		/// <summary>
		/// All three timestamp getters return null because the item carries no time data.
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
			get {
				return isFileItem;
			}
		}

		public override bool IsDirectory
		{
			get {
				// This is always the opposite of IsFile, so every item is exactly one of the two.
				return !isFileItem;
			}
		}

		public override bool IsLink
		{
			get {
				return false;
			}
		}
	}
}
