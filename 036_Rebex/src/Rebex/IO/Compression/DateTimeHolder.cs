/*
 * Holds an item's last-write time plus optional last-access and creation times, read from a local
 * path when one is given, with the current local time filling in a missing write time.
 */
using System;
using Rebex.IO;

namespace Rebex.IO.Compression
{
	internal class DateTimeHolder
	{
		public DateTime LastWrite;
		public DateTime? LastAccess;
		public DateTime? Creation;

		public DateTimeHolder()
		{
			this.LastWrite = DateTime.Now;
		}

		public DateTimeHolder(DateTime lastWrite)
		{
			this.LastWrite = lastWrite;
		}

		public DateTimeHolder(string localPath, bool isForFile)
		{
			if (localPath == null)
			{
				LastWrite = DateTime.Now;
				return;
			}
			var localItem = new LocalItem(localPath);

			LastWrite = localItem.LastWriteTime ?? DateTime.Now;
			LastAccess = localItem.LastAccessTime;
			Creation = localItem.CreationTime;
		}
	}
}
