using System;

using Rebex;
using Rebex.IO;

namespace Rebex.Net
{
	internal class KHW : FHW
	{
		private readonly Ftp m_client;
		private readonly RG m_progress;
		private readonly FtpList m_list;
		private readonly FtpListingType m_listingType;

		private string path;
		private FtpItem item;

		public KHW(FtpList list, FtpListingType type)
			: base(null, FtpListingType.List, null)
		{
			this.m_list = list;
			this.m_listingType = type;

			// do not init this.client -> no client -> parse plain FTP LIST response
		}

		public KHW(FtpList list, FtpListingType type, Ftp client, RG progress)
			: base(client, type, null)
		{
			this.m_list = list;
			this.m_listingType = type;
			this.m_client = client;
			this.m_progress = progress;
		}

		private void AddItem(string line, FtpItem item)
		{
			// L may rewrite the line and item or veto the add.
			if (!L(ref line, ref item))
				return;

			if (item != null)
			{
				// add item
				if (m_list.Contains(item.Path))
				{
					// duplicate items
					// log
					if (m_client != null)
						m_client.SS(LogLevel.Info, "Info", "Duplicate item encountered: '{0}'.", new object[] { item.Path });

					// Without a client there are no settings, so a duplicate path always throws;
					// with a client it is skipped only when SkipDuplicateItems is set.
					if (m_client == null || !m_client.Settings.SkipDuplicateItems)
					{
						// server protocol violation
						throw new FtpException(RM.L("Duplicate item '{0}' encountered.", new object[] { item.Name }), FtpExceptionStatus.ServerProtocolViolation);
					}
				}
				else
				{
					// add item
					m_list.Add(item);

					// read processed info (estimation during directory scan)
					if (m_progress != null)
					{
						// Totals grow only for single-file or single-folder transfers; directories
						// add no file count, and a zero or negative Length adds no bytes.
						if (m_progress.IsForSingleOperation)
						{
							// single-file/single-directory transfer
							if (!item.IsDirectory)
							{
								m_progress.FilesTotal++;
								if (item.Length > 0)
									m_progress.BytesTotal += item.Length;
							}
						}
					}
				}
			}

			// reset buffering
			this.path = null;
			this.item = null;
		}

		public override void T(string line)
		{
			// Empty lines are ignored without touching the buffer, so a pending line stays
			// buffered across blank lines.
			if (line.Length == 0)
				return;

			FtpItem resitem;

			if (this.path != null)
			{
				// buffering is active
				if (line.Length > 0 && line[0] == ' ')
				{
					// continuation of the buffered line (starts with space)
					string newpath = this.path + line;
					resitem = FtpItem.WE(newpath, (m_client == null) ? null : m_client.Settings);
					// The joined line is kept only when it parses to type EHW.J; otherwise the
					// buffered item is added alone and the current line is parsed by itself.
					if (resitem != null && resitem.ItemType == EHW.J)
					{
						AddItem(newpath, resitem);

						// reset buffering
						this.item = null;
						this.path = null;
						return;
					}
				}

				// whatever else -> end buffering
				AddItem(this.path, this.item);

				// reset buffering
				this.path = null;
				this.item = null;
			}

			// parse line
			resitem = FtpItem.WE(line, m_listingType, (m_client == null) ? null : m_client.Settings);
			if (resitem != null)
			{
				if (m_listingType == FtpListingType.List)
				{
					// buffer (path, item)
					if (resitem.ItemType == default(EHW))
					{
						// a line containing a semicolon may continue on the next line
						if (line.IndexOf(';') > 0)
						{
							// Hold the line and its parsed item; the next call either appends a
							// space-led continuation or flushes this item as parsed.
							this.path = line;
							this.item = resitem;
							return;
						}
					}
				}

				// add
				AddItem(line, resitem);

				// reset buffering
				this.path = null;
				this.item = null;
			}
		}
	}
}
