/*
 * Holds an item's timestamps. hfthq is the last-write time and is always set, falling back to the
 * current local time. jkjkk and xquwz take the access and creation times from a local file when a
 * path is given, and stay null otherwise.
 */
using System;
using Rebex.IO;
using Rebex.IO.Tracking;

namespace idwzl
{
	internal class xhokk
	{
		public DateTime hfthq;

		public DateTime? jkjkk;

		public DateTime? xquwz;

		public xhokk()
		{
			hfthq = DateTime.Now;
		}

		public xhokk(DateTime lastWriteTime)
		{
			hfthq = lastWriteTime;
		}

		public xhokk(string path, bool readFromDisk)
		{
			if (path == null)
			{
				hfthq = DateTime.Now;
				return;
			}
			LocalItem localItem = new LocalItem(path);
			hfthq = localItem.LastWriteTime ?? DateTime.Now;
			jkjkk = localItem.LastAccessTime;
			xquwz = localItem.CreationTime;
		}
	}
}
