/*
 * Turns raw FTP listing lines into FtpItem objects and adds them to an FtpList, logging duplicate
 * paths and then skipping or rejecting them. For List listings, a DOW.J item whose line has a
 * semicolon after the first character is held as pending. If the next line starts with a space,
 * the two lines are joined and reparsed, otherwise the pending item is added unchanged. When a
 * single-operation state is tracked, each added non-directory item raises its file and byte
 * totals.
 */
using System;
using Rebex.IO;

namespace Rebex.Net
{
	internal class AOW : LOW
	{
		private string pendingLine;

		private readonly Ftp ftp;

		private FtpItem pendingItem;

		private readonly Rebex.WU operationState;

		private readonly FtpList list;

		private readonly FtpListingType listingType;

		public AOW(FtpList list, FtpListingType listingType) : base(null, FtpListingType.List, null)
		{
			this.list = list;
			this.listingType = listingType;
		}

		public AOW(FtpList list, FtpListingType listingType, Ftp ftp, Rebex.WU operationState) : base(ftp, listingType, null)
		{
			this.list = list;
			this.listingType = listingType;
			this.ftp = ftp;
			this.operationState = operationState;
		}

		private void AddItem(string rawData, FtpItem item)
		{
			// C may rewrite rawData and item by reference or veto the line; a veto returns before
			// the pending fields are cleared.
			if (!C(ref rawData, ref item))
			{
				return;
			}
			if (item != null)
			{
				if (list.Contains(item.Path))
				{
					ftp?.GB(LogLevel.Info, "Info", "Duplicate item encountered: '{0}'.", item.Path);
					// Duplicates are logged when a client is present, then skipped or rejected
					// depending on SkipDuplicateItems (rejected when there are no settings).
					if (ftp == null || !ftp.Settings.SkipDuplicateItems)
					{
						throw new FtpException(XC.C("Duplicate item '{0}' encountered.", item.Name), FtpExceptionStatus.ServerProtocolViolation);
					}
				}
				else
				{
					list.Add(item);
					if (operationState != null && operationState.IsForSingleOperation && !item.IsDirectory)
					{
						operationState.FilesTotal++;
						// Zero or negative lengths leave BytesTotal unchanged.
						if (item.Length > 0)
						{
							operationState.BytesTotal += item.Length;
						}
					}
				}
			}
			pendingLine = null;
			pendingItem = null;
		}

		public override void R(string rawData)
		{
			if (rawData.Length == 0)
			{
				return;
			}
			if (pendingLine != null)
			{
				if (rawData.Length > 0 && rawData[0] == ' ')
				{
					// The joined text is reparsed without the listing type and used only if it
					// still yields a DOW.J item.
					string text = pendingLine + rawData;
					FtpItem ftpItem = FtpItem.WN(text, ftp?.Settings);
					if (ftpItem != null && ftpItem.ItemType == DOW.J)
					{
						AddItem(text, ftpItem);
						pendingItem = null;
						pendingLine = null;
						return;
					}
				}
				// With no continuation matched, the held line is added before the current line is
				// parsed.
				AddItem(pendingLine, pendingItem);
				pendingItem = null;
				pendingLine = null;
			}
			FtpItem fm = FtpItem.WN(rawData, listingType, ftp?.Settings);
			if (fm != null)
			{
				// Held back, since the following line may continue it.
				if (listingType == FtpListingType.List && fm.ItemType == DOW.J && rawData.IndexOf(';') > 0)
				{
					pendingLine = rawData;
					pendingItem = fm;
				}
				else
				{
					AddItem(rawData, fm);
					pendingLine = null;
					pendingItem = null;
				}
			}
		}
	}
}
