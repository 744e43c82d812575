/*
 * Turns the raw bytes of a directory listing into text lines. Write cuts incoming bytes at each LF
 * and keeps an unfinished trailing line in the underlying memory buffer until a later write or
 * disposal completes it. Each line is decoded with the owner's encoding, passed to the owner's
 * list-item event and, unless ignored, added to the shared results list. Once a handler aborts,
 * all further data is dropped.
 */
using System.IO;
using System.Text;

namespace Rebex.Net {
    internal class PassiveListingStream : MemoryStream {
        readonly Ftp owner;
        readonly Encoding encoding;
        readonly FtpListingType listingType;
        readonly System.Collections.ArrayList results;
        bool aborted;
        bool closing;

        public PassiveListingStream(Ftp owner, FtpListingType type, System.Collections.ArrayList results) {
            this.owner = owner;

            // The encoding is fixed when the stream is created; with no owner it falls back to
            // Encoding.Default.
            if (this.owner != null) {
                this.encoding = this.owner.GetEncoding();
            } else {
                this.encoding = Encoding.Default;
            }

            this.listingType = type;
            this.results = results;
        }

        public bool Aborted {
            get { return this.aborted; }
        }

        /// <summary>
        /// Returns the absolute index of the first LF in buffer[offset, offset+count), or -1. Only
        /// LF is searched; a preceding CR is stripped later.
        /// </summary>
        static int ufn_GetNextDelimiterPosition(byte[] buffer, int offset, int count) {
            for (int i = 0; i < count; i++) {
                int pos = offset + i;

                if (buffer[pos] == '\n') {
                    return pos;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns false once aborted. If a handler marks the item as ignored, the ref arguments
        /// are nulled, and the caller then skips adding the line.
        /// </summary>
        protected bool OnItemFetched(ref string item, ref FtpItem result) {
            if (aborted)
                return false;

            if (owner != null) {
                if (owner.HasListItemReceivedEventHandler) {
                    FtpListItemReceivedEventArgs ea = new FtpListItemReceivedEventArgs(this.listingType, item, result);

                    owner.OnListItemReceived(ea);
                    this.aborted = ea.Aborted;

                    if (ea.Ignored) {
                        item = null;
                        result = null;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Callback method invoked when listing routine acquires full line of response.
        /// </summary>
        /// <param name="line">Acquired line.</param>
        public virtual void OnLineAcquired(string line) {
            // Empty lines, such as blank lines in the listing, produce no event and no result.
            if (line.Length == 0)
                return;

            FtpItem result = null;
            if (!OnItemFetched(ref line, ref result))
                return;

            if (line != null) {
                int dummy = results.Add(line);
            }
        }

        void OnLineAcquired(byte[] buffer, int offset, int count) {
            if (aborted)
                return;

            // Trims trailing CR and LF bytes; for example, "a\r\r" with count 3 becomes count 1.
            bool stop = false;
            while (count > 0 && !stop) {
                switch (buffer[offset + count - 1]) {
                    case (byte)'\r':
                    case (byte)'\n':
                        count--;
                        break;
                    default:
                        stop = true;
                        break;
                }
            }

            string text = encoding.GetString(buffer, offset, count);
            if (owner != null)
                owner.WriteLog(LogLevel.Info, "Info", "Item: {0}", text);
            OnLineAcquired(text);
        }

        public override void Write(byte[] buffer, int offset, int count) {
            if (aborted)
                return;

            // A non-zero Length means a partial line is pending from an earlier Write. For
            // example, pending "ab" plus the new data "c\nd" emits "abc" and clears the buffer,
            // and the loop below then stores "d".
            if (Length > 0) {
                int pos = ufn_GetNextDelimiterPosition(buffer, offset, count);
                if (pos < 0) {
                    base.Write(buffer, offset, count);
                    return;
                }
                int length = (pos - offset);
                base.Write(buffer, offset, length);
                // Skips past the LF itself.
                count -= length + 1;
                offset = pos + 1;

                OnLineAcquired(GetBuffer(), 0, (int)Length);
                SetLength(0);
            }

            // Complete lines are decoded directly from the caller's buffer; only the final
            // fragment without an LF is copied into the stream.
            for (; ; ) {
                int pos = ufn_GetNextDelimiterPosition(buffer, offset, count);
                if (pos < 0) {
                    base.Write(buffer, offset, count);
                    return;
                }

                int length = (pos - offset);
                OnLineAcquired(buffer, offset, length);
                count -= length + 1;
                offset = pos + 1;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                CloseCore();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Processes the last line and closes the stream.
        /// </summary>
        void CloseCore() {
            // The closing flag stops a second pass, since base.Close disposes the stream again.
            // When aborted, the pending line is discarded.
            if (aborted || closing) {
                return;
            }
            closing = true;

            OnLineAcquired(GetBuffer(), 0, (int)Length);
            base.Close();
        }
    }
}
