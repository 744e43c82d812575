/*
 * Turns listing lines, passed one at a time to C, into FtpItem objects collected in an FtpList,
 * and rejects or skips items whose path is already present. Under the default listing type, a line
 * that yields an item with ItemType 0 and has a semicolon after its first character is held in
 * pendingLine and pendingItem instead of being added. The next non-empty line decides what happens
 * to it. If that line starts with a space and the joined text gives an item of type HHM.Q, the
 * joined item is added; otherwise the held item is added first. Added non-directory items also
 * raise the totals of a single-operation progress object.
 */
namespace Rebex.Net
{
    using System;
    using System.IO;
    internal class LHM :
        AHM
    {
        /// <summary>
        /// Null when the two-argument constructor is used, so duplicates then always throw and
        /// nothing is logged.
        /// </summary>
        private readonly Ftp ftp;
        private readonly Rebex.IO.ME progress;
        private readonly FtpList items;
        private readonly FtpListingType listingType;
        private string pendingLine;
        private FtpItem pendingItem;

        /// <summary>
        /// Leaves ftp and progress null, so no settings reach FtpItem.XE and progress is never
        /// updated; the base receives FtpListingType.List while the listingType field keeps the
        /// caller's value.
        /// </summary>
        public LHM(FtpList items, FtpListingType listingType)
            : base(null, FtpListingType.List, null)
        {
            this.items = items;
            this.listingType = listingType;
        }
        public LHM(FtpList items, FtpListingType listingType, Ftp ftp, Rebex.IO.ME progress)
            : base(ftp, listingType, null)
        {
            this.items = items;
            this.listingType = listingType;
            this.ftp = ftp;
            this.progress = progress;
        }
        private void AddItem(string line, FtpItem item)
        {
            // PE may replace item through ref, even with null, in which case nothing is added.
            if (!PE(ref line, ref item))
            {
                return;
            }
            if (item != null)
            {
                // Duplicates are matched by Path, but the exception message names the item by
                // Name.
                if (this.items.Contains(item.Path))
                {
                    this.ftp?.LQ(Rebex.LogLevel.Info, "Info", "Duplicate item encountered: '{0}'.",
                        new object[] { item.Path });
                    if (this.ftp == null || !this.ftp.Settings.SkipDuplicateItems)
                    {
                        throw new FtpException(Rebex.YD.EE("Duplicate item '{0}' encountered.", new object[] { item.Name }), FtpExceptionStatus.ServerProtocolViolation);
                    }
                }
                else
                {
                    this.items.Add(item);
                    if (this.progress != null)
                    {
                        if (this.progress.IsForSingleOperation)
                        {
                            if (!item.IsDirectory)
                            {
                                this.progress.FilesTotal++;
                                // A zero or negative length counts toward FilesTotal only; for
                                // example, length -1 leaves BytesTotal unchanged.
                                if (item.Length > 0L)
                                {
                                    this.progress.BytesTotal += item.Length;
                                }
                            }
                        }
                    }
                }
            }
            this.pendingLine = null;
            this.pendingItem = null;
        }
        public override void C(string line)
        {
            // Blank lines are ignored without flushing a held line, so a continuation may follow
            // them; a null line throws here.
            if (line.Length == 0)
            {
                return;
            }
            FtpItem item;
            if (this.pendingLine != null)
            {
                if (line.Length > 0)
                {
                    // Only a line starting with a space is tried as a continuation, and the two
                    // lines are joined by plain concatenation.
                    if (line[0] == ' ')
                    {
                        string combined = this.pendingLine + line;
                        // Unlike the single-line parse below, this call passes no listing type.
                        item = FtpItem.XE(combined, (this.ftp == null) ? null : this.ftp.Settings);
                        if (item != null)
                        {
                            if (item.ItemType == HHM.Q)
                            {
                                this.AddItem(combined, item);
                                this.pendingItem = null;
                                this.pendingLine = null;
                                return;
                            }
                        }
                    }
                }
                // In every other case the held item is added as first parsed, and the current line
                // is then handled on its own.
                this.AddItem(this.pendingLine, this.pendingItem);
                this.pendingItem = null;
                this.pendingLine = null;
            }
            item = FtpItem.XE(line, this.listingType, (this.ftp == null) ? null : this.ftp.Settings);
            if (item != null)
            {
                if (this.listingType == default(FtpListingType))
                {
                    if (item.ItemType == 0)
                    {
                        // IndexOf > 0 needs a semicolon after the first character; with none, or
                        // one only at index 0, the item is added at once.
                        if (line.IndexOf(';') > 0)
                        {
                            this.pendingLine = line;
                            this.pendingItem = item;
                            return;
                        }
                    }
                }
                this.AddItem(line, item);
                this.pendingLine = null;
                this.pendingItem = null;
            }
        }
    }
}
