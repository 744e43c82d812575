/*
 * Holds an item's last-write time, which is always set, and its optional last-access and creation
 * times, taken from a local file when a path is given. With no path, or when the file has no
 * last-write time, the current local time is used.
 */
using System;
using Rebex.IO;

namespace sjqkt
{
	internal class ItemTimes
	{
		public DateTime LastWriteTime;

		public DateTime? LastAccessTime;

		public DateTime? CreationTime;

		public ItemTimes()
		{
			LastWriteTime = DateTime.Now;
		}

		public ItemTimes(DateTime lastWriteTime)
		{
			LastWriteTime = lastWriteTime;
		}

		public ItemTimes(string path, bool ignored)
		{
			if (path == null)
			{
				LastWriteTime = DateTime.Now;
				return;
			}
			LocalItem localItem = new LocalItem(path);
			LastWriteTime = ((FileSystemItem)localItem).LastWriteTime.GetValueOrDefault(DateTime.Now);
			LastAccessTime = ((FileSystemItem)localItem).LastAccessTime;
			CreationTime = ((FileSystemItem)localItem).CreationTime;
		}
	}
}
