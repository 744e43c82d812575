/*
 * Turns listing lines, fed one at a time, into items appended to the list. A List-type line
 * containing a semicolon is held back, so that a following line starting with a space can be
 * joined to it and parsed again. When an active job is attached, each added non-directory item
 * increments its state and adds its positive length to its byte count.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace FtpBridge
{
	internal class FtpListingParser2 : FtpListingParserBase
	{
		private readonly Rebex.Net.Ftp ftp;
		private readonly Options.TransferJob job;
		private readonly Rebex.Net.FtpList list;
		private readonly Rebex.Net.FtpListingType listingType;
		/// <summary>
		/// Holds the held-back line and its parsed item; null means nothing is pending.
		/// </summary>
		private string pendingLine;
		private Rebex.Net.FtpItem pendingItem;

		public FtpListingParser2(Rebex.Net.FtpList list, Rebex.Net.FtpListingType type)
			:base(null, Rebex.Net.FtpListingType.List, null)
		{
			this.list = list;
			listingType = type;
		}

		public FtpListingParser2(Rebex.Net.FtpList list, Rebex.Net.FtpListingType type, Rebex.Net.Ftp ftp, Options.TransferJob info)
			: base(ftp, type, null)
		{
			this.list = list;
			listingType = type;
			this.ftp = ftp;
			job = info;	
		}
	
		private void AddItem(string line, Rebex.Net.FtpItem item)
		{
			// PreAdd may rewrite the line and item or reject them; on rejection the pending fields
			// stay unchanged.
			if (!PreAdd(ref line, ref item))
			{
				return;
			}
			if (item != null)
			{
				list.acy(item);
				if ((job != null) && (job.IsActive) && (!item.IsDirectory))
				{
					job.State += 1;
					if (item.Length > 0L)
					{
						job.BytesSent += item.Length;
					}
				}
			}
			pendingLine = null;
			pendingItem = null;
		}

		public override void ProcessLine(string line)
		{
			if (line.Length == 0x0)
			{
				return;
			}
			Rebex.Net.FtpItem item;
			// For example, "a;b" followed by " c" is parsed as "a;b c". If that parse fails or is
			// not marked Joined, the held item is added alone and " c" is parsed by itself.
			if (pendingLine != null)
			{
				if (line.Length > 0x0)
				{
					// Only the first byte is checked, and only against a space (0x20).
					byte[] bytes = Encoding.ASCII.GetBytes(line);
					if (bytes[0] == 0x20)
					{
						string joined = pendingLine + line;
						item = Rebex.Net.FtpItem.acw(joined, (ftp == null) ? null : ftp.Settings);
						if ((item != null) && (item.ams == Marker.Joined))
						{
							AddItem(joined, item);
							pendingItem = null;
							pendingLine = null;
							return;
						}
					}
				}
				AddItem(pendingLine, pendingItem);
				pendingItem = null;
				pendingLine = null;
			}
			item = Rebex.Net.FtpItem.acw(line, listingType, (ftp == null) ? null : ftp.Settings);
			if (item != null)
			{
				// A held line is added only when the next non-empty line arrives.
				if ((listingType == Rebex.Net.FtpListingType.List) && 
					(item.ams == Marker.Default) && 
					(line.IndexOf(';') > 0))
				{
					pendingLine = line;
					pendingItem = item;
				}
				else
				{
					AddItem(line, item);
					pendingLine = null;
					pendingItem = null;
				}
			}
		}
	}
}
