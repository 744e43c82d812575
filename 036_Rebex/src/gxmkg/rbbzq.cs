/*
 * Holds an item's last write time, which is always set, and optional access and creation times;
 * the current time is used when there is no path or when the local item has no last write time.
 */
using FileSystemItem = Rebex.IO.FileSystemItem;
using System;

namespace gxmkg
{
	internal class rbbzq
	{
		public DateTime cmqej;
		public DateTime? wcnez;
		public DateTime? pzcgn;

		public rbbzq()
		{
			cmqej = DateTime.Now;
		}

		public rbbzq(DateTime time)
		{
			cmqej = time;
		}

		public rbbzq(string path, bool flag)
		{
			if (path == null)
			{
				cmqej = DateTime.Now;
				return;
			}

			FileSystemItem info = new Rebex.IO.Tracking.LocalItem(path);
			cmqej = info.LastWriteTime.GetValueOrDefault(DateTime.Now);
			wcnez = info.LastAccessTime;
			pzcgn = info.CreationTime;
		}
	}
}
