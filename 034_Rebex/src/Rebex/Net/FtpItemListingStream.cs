/*
 * Turns each listing line into an FtpItem, adds it to a collection, and updates the totals of a
 * progress object. For LIST listings, an item whose GR is LDM.Q and whose line has a ';' after its
 * first character is held in pendingLine and pendingItem. If the next line starts with a space,
 * the two lines are joined and reparsed, and they are kept as one item when the result's GR is
 * LDM.O. Otherwise the held line is added alone before the new line is handled.
 */
namespace Rebex.Net
{
	using Rebex;
	using Rebex.IO;
	using System;
	using System.IO;

	/// <exclude/>
	/// <summary>
	/// A class that encapsulates the FTP LIST command response.
	/// </summary>
	internal class FtpItemListingStream : FtpListingStream
	{
		private readonly Ftp ftp;
		private readonly OT progress;
		private readonly FtpItemCollection items;
		private readonly FtpListingType listingType;
		/// <summary>
		/// Without an Ftp, null settings reach the parser, no progress is tracked and every
		/// duplicate path throws.
		/// </summary>
		public FtpItemListingStream(FtpItemCollection items, FtpListingType listingType)
			: base(null, FtpListingType.List, null)
		{
			this.items = items;
			this.listingType = listingType;
		}
		public FtpItemListingStream(FtpItemCollection items, FtpListingType listingType, Ftp ftp, OT progress)
			: base(ftp, listingType, null)
		{
			this.items = items;
			this.listingType = listingType;
			this.ftp = ftp;
			this.progress = progress;
		}
		private string pendingLine;
		private FtpItem pendingItem;
		/// <summary>
		/// The method that performs the appropriate actions when a line is ready.
		/// </summary>
		/// <param name="line">Complete line to be processed.</param>
		public override void ProcessLine(string line)
		{
			if (line.Length == 0)
			{
				return;
			}
			FtpItem ftpItem;
			if (this.pendingLine != null)
			{
				if (line.Length > 0 && line[0] == ' ')
				{
					string text = this.pendingLine + line;
					ftpItem = FtpItem.VR(text, (this.ftp == null) ? null : this.ftp.Settings);
					if (ftpItem != null && ftpItem.GR == LDM.O)
					{
						this.AddItem(text, ftpItem);
						this.pendingItem = null;
						this.pendingLine = null;
						return;
					}
				}
				this.AddItem(this.pendingLine, this.pendingItem);
				this.pendingItem = null;
				this.pendingLine = null;
			}
			ftpItem = FtpItem.VR(line, this.listingType, (this.ftp == null) ? null : this.ftp.Settings);
			if (ftpItem != null)
			{
				if (this.listingType == FtpListingType.List && ftpItem.GR == LDM.Q && line.IndexOf(';') > 0)
				{
					this.pendingLine = line;
					this.pendingItem = ftpItem;
					return;
				}
				this.AddItem(line, ftpItem);
				this.pendingLine = null;
				this.pendingItem = null;
			}
		}
		/// <summary>
		/// A method to further process the data.
		/// </summary>
		private void AddItem(string line, FtpItem item)
		{
			// Returns false once the listing is aborted; an event handler may also null the item
			// so that it is skipped.
			if (!this.RaiseItemReceived(ref line, ref item))
			{
				return;
			}
			if (item != null)
			{
				// Duplicates are matched by Path and throw unless ftp exists and
				// SkipDuplicateItems is set.
				if (this.items.Contains(item.Path))
				{
					this.ftp?.MI(LogLevel.Info, "Info", "Duplicate item encountered: '{0}'.",
						new object[]
						{
							item.Path
						});
					if (this.ftp == null || !this.ftp.Settings.SkipDuplicateItems)
					{
						throw new FtpException(OI.TT("Duplicate item '{0}' encountered.", new object[]
						{
							item.Name
						}), FtpExceptionStatus.ServerProtocolViolation);
					}
				}
				else
				{
					this.items.Add(item);
					// Only non-directories are counted, and only for a single-operation progress;
					// a length of zero or less adds nothing to BytesTotal.
					if (this.progress != null && this.progress.IsForSingleOperation && !item.IsDirectory)
					{
						this.progress.FilesTotal += 1L;
						if (item.Length > 0L)
						{
							this.progress.BytesTotal += item.Length;
						}
					}
				}
			}
			this.pendingLine = null;
			this.pendingItem = null;
		}
	}
}
