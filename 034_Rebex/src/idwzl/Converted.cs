/*
 * Turns the raw bytes of an FTP directory listing into stored lines or parsed entries.
 * ListingLineStream uses its own MemoryStream storage to keep an unfinished line across Write
 * calls, cuts the data at each line feed, trims trailing CR and LF bytes, decodes the line with
 * the client's encoding and passes it to ProcessLine. Disposing it processes whatever partial line
 * is left. ItemListingStream overrides ProcessLine to parse each line into an FtpItem, can hold
 * one line back so that a following line starting with a space is joined to it, and adds items to
 * a collection with a duplicate check. An abort flag taken from the per-item event args stops all
 * later processing.
 */
using idwzl;
using Rebex.Net;
using System;
using System.Text;
using System.Collections.Generic;
namespace idwzl {
    internal class ListingLineStream : System.IO.MemoryStream {
        private readonly Rebex.Net.Ftp ftp;
        private readonly Encoding encoding;
        private readonly FtpListingType listingType;
        private readonly IList<string> lines;
        /// <summary>
        /// Once true, this flag is never cleared, and Write, ProcessRawLine, FlushRemaining and
        /// RaiseItemReceived all return at once.
        /// </summary>
        private bool aborted;
        public bool IsAborted {
            get {
                return this.aborted;
            }
        }
        public ListingLineStream(Rebex.Net.Ftp ftp, FtpListingType listingType, IList<string> lines) {
            this.ftp = ftp;
            if (this.ftp != null) {
                // Without a client, lines are decoded with Encoding.Default.
                this.encoding = this.ftp.qibrl();
            } else {
                this.encoding = Encoding.Default;
            }
            this.listingType = listingType;
            this.lines = lines;
        }
        /// <summary>
        /// Returns the absolute index of the first byte 10 in the range from offset to
        /// offset+count, or -1 if there is none; for "ab\ncd" with offset 0 and count 5 it returns
        /// 2.
        /// </summary>
        private static int FindLineFeed(byte[] buffer, int offset, int count) {
            for (int i = 0; i < count; i++) {
                int index = offset + i;
                if (buffer[index] == 10) {
                    return index;
                }
            }
            return -1;
        }
        /// <summary>
        /// Returns false only when the stream was already aborted. If this call is what sets the
        /// flag, it still returns true, so the current line is still stored.
        /// </summary>
        protected bool RaiseItemReceived(ref string line, ref FtpItem item) {
            if (this.aborted) {
                return false;
            }
            if (this.ftp != null && this.ftp.jqene) {
                FtpListItemReceivedEventArgs args = new FtpListItemReceivedEventArgs(this.listingType, line, item, this.ftp.tasbc);
                this.ftp.jukoj(args);
                this.aborted = args.zfoav;
                // When avzvy is set, both references are cleared so the caller stores nothing for
                // this line.
                if (args.avzvy) {
                    line = null;
                    item = null;
                }
            }
            return true;
        }
        public virtual void ProcessLine(string line) {
            if (line.Length == 0) {
                return;
            }
            FtpItem item = null;
            if (!this.RaiseItemReceived(ref line, ref item)) {
                return;
            }
            if (line != null) {
                this.lines.Add(line);
            }
        }
        private void ProcessRawLine(byte[] buffer, int offset, int count) {
            if (this.aborted) {
                return;
            }
            bool trimmed = false;
            string line;
            byte last;
            // Drops trailing LF and CR bytes, so "abc\r" with count 4 becomes count 3; a line of
            // only CR bytes becomes an empty string, which ProcessLine ignores.
            while ((count > 0 && !trimmed)) {
                last = buffer[offset + count - 1];
                if (last == 10 || last == 13) {
                    count--;
                } else {
                    trimmed = true;
                }
            }
            line = this.encoding.GetString(buffer, offset, count);
            if (this.ftp != null) {
                this.ftp.uxehy(Rebex.LogLevel.Info, "Info", "Item: {0}", line);
            }
            this.ProcessLine(line);
        }
        public override void Write(byte[] buffer, int offset, int count) {
            if (this.aborted) {
                return;
            }
            // A non-zero Length means an earlier Write ended without a line feed; the bytes up to
            // the first LF here complete that line, which is processed from the internal buffer
            // before the storage is emptied.
            if (this.Length > 0) {
                int lineEnd = ListingLineStream.FindLineFeed(buffer, offset, count);
                if (lineEnd < 0) {
                    base.Write(buffer, offset, count);
                    return;
                }
                int length = lineEnd - offset;
                base.Write(buffer, offset, length);
                // Skips the line and its LF: with offset 0 and the LF at index 5, count drops by 6
                // and offset becomes 6.
                count -= length + 1;
                offset = lineEnd + 1;
                ProcessRawLine(this.GetBuffer(), 0, (int) this.Length);
                this.SetLength(0);
            }
            // Complete lines are decoded straight from the caller's buffer; the tail after the
            // last LF is stored for the next Write or for Dispose.
            while (true) {
                int nextEnd = ListingLineStream.FindLineFeed(buffer, offset, count);
                if (nextEnd < 0) {
                    base.Write(buffer, offset, count);
                    return;
                }
                int lineLength = nextEnd - offset;
                this.ProcessRawLine(buffer, offset, lineLength);
                count -= lineLength + 1;
                offset = nextEnd + 1;
            }
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                // Processes the final line that had no trailing LF; an empty store yields an empty
                // string, which is skipped.
                this.FlushRemaining();
            }
            base.Dispose(disposing);
        }
        private void FlushRemaining() {
            if (this.aborted) {
                return;
            }
            this.ProcessRawLine(this.GetBuffer(), 0, (int) this.Length);
            this.SetLength(0);
        }
    }
}
namespace idwzl {
    internal class ItemListingStream : idwzl.ListingLineStream {
        private readonly Rebex.Net.Ftp client;
        private readonly wsixu statistics;
        private readonly FtpItemCollection items;
        private readonly FtpListingType itemListingType;
        private string pendingLine;
        private FtpItem pendingItem;
        private Rebex.Net.FtpSettings settings;
        private bool serverTypeMatches;
        /// <summary>
        /// The base gets no client and no lines list, and FtpListingType.List as its listing type,
        /// while the given listingType is kept for parsing.
        /// </summary>
        public ItemListingStream(FtpItemCollection items, FtpListingType listingType) : base(null, FtpListingType.List, null) {
            this.items = items;
            this.itemListingType = listingType;
        }
        public ItemListingStream(FtpItemCollection items, FtpListingType listingType, Rebex.Net.Ftp client, wsixu statistics) : base(client, listingType, null) {
            this.items = items;
            this.itemListingType = listingType;
            this.client = client;
            this.statistics = statistics;
            if (client != null) {
                this.settings = this.client.Settings;
                // This comparison result is passed to every rtmhc parse call.
                this.serverTypeMatches = this.client.snlzv == idqbk.jodzb;
            }
        }
        /// <summary>
        /// Routes the line and item through the event first, because a handler may clear them. A
        /// repeated item path is logged and raises a ServerProtocolViolation FtpException unless
        /// SkipDuplicateItems is set. When there are no settings, the duplicate is simply dropped.
        /// </summary>
        private void AddItem(string line, FtpItem item) {
            if (!this.RaiseItemReceived(ref line, ref item)) {
                return;
            }
            if (item != null) {
                if (this.items.Contains(item.Path)) {
                    if (this.client != null) {
                        this.client.uxehy(Rebex.LogLevel.Error, "Info", "Duplicate item encountered: '{0}'.", item.Path);
                    }
                    if (this.settings != null && !this.settings.SkipDuplicateItems) {
                        throw new Rebex.Net.FtpException(buqhy.hzwmp("Duplicate item '{0}' encountered.", item.Name), Rebex.Net.FtpExceptionStatus.ServerProtocolViolation);
                    }
                } else {
                    this.items.Add(item);
                    // Only files are counted, and only when hghfy is set; a length of zero or less
                    // adds nothing to ixlkh.
                    if (this.statistics != null && (this.statistics.hghfy && !item.IsDirectory)) {
                        this.statistics.hatsx += 1;
                        if (item.Length > 0) {
                            this.statistics.ixlkh = this.statistics.ixlkh + item.Length;
                        }
                    }
                }
            }
            this.pendingLine = null;
            this.pendingItem = null;
        }
        public override void ProcessLine(string line) {
            if (line.Length == 0) {
                return;
            }
            FtpItem item;
            // A held line is joined to a line that starts with a space and reparsed with kaugi.
            // Only a result whose arqaw is hmzwy is accepted; otherwise the held line is added as
            // it was, and the new line is parsed on its own.
            if (this.pendingLine != null) {
                if (line.Length > 0 && line[0] == ' ') {
                    string joined = this.pendingLine + line;
                    item = Rebex.Net.FtpItem.kaugi(joined, this.settings);
                    if (item != null && item.arqaw == ymjdo.hmzwy) {
                        this.AddItem(joined, item);
                        this.pendingItem = null;
                        this.pendingLine = null;
                        return;
                    }
                }
                this.AddItem(this.pendingLine, this.pendingItem);
                this.pendingItem = null;
                this.pendingLine = null;
            }
            // A line that rtmhc cannot parse (null result) is dropped.
            item = Rebex.Net.FtpItem.rtmhc(line, this.itemListingType, this.settings, this.serverTypeMatches, false);
            if (item != null) {
                // In List mode, an item whose arqaw is pznri and whose line has a ';' after its
                // first character is held back, so a continuation line can still be joined to it.
                if (this.itemListingType == FtpListingType.List && item.arqaw == ymjdo.pznri && line.IndexOf(';') > 0) {
                    this.pendingLine = line;
                    this.pendingItem = item;
                    return;
                }
                this.AddItem(line, item);
                this.pendingLine = null;
                this.pendingItem = null;
            }
        }
    }
}
