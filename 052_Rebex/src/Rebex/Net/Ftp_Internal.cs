/*
 * Turns the bytes of an FTP directory listing into lines and passes each line to a callback and a
 * collection. FtpRawListReceiver is written to like a stream. Write splits incoming bytes at LF
 * and keeps an unfinished tail in the MemoryStream's own storage until more data or Close arrives.
 * Each line has trailing CR/LF stripped, is decoded with the client's encoding and goes to the
 * virtual Process(string). FtpListReceiver overrides Process to parse lines into FtpItems for an
 * FtpList, holding back one possible VMS line so an indented continuation can be joined to it.
 * PreAdd lets the event handler ignore an entry or stop all further processing.
 */
using System.Collections;
using System.Text;
using System.IO;
using System;

namespace Rebex.Net
{
    internal class FtpRawListReceiver : MemoryStream
    {
        readonly Ftp _ftp;
        readonly Encoding _encoding;
        readonly FtpListItemReceivedEventHandler _handler;
        readonly FtpListingType _type;
        readonly ArrayList _list;
        /// <summary>
        /// Stays set once the handler requests an abort; Write, Close and the byte-level Process
        /// then return early.
        /// </summary>
        bool _aborted;

        public bool Aborted 
        {
            get 
            {
                return this._aborted;
            }
        }

        public FtpRawListReceiver(Ftp ftp, FtpListItemReceivedEventHandler handler, FtpListingType type, ArrayList list)
        {
            this._ftp = ftp;
            // Without an Ftp instance, lines are decoded with Encoding.Default.
            if (this._ftp != null)
                this._encoding = this._ftp.Encoding;
            else
                this._encoding = Encoding.Default;

            this._handler += handler;
            this._type = type;
            this._list = list;
        }

        /// <summary>
        /// Returns the absolute index of the first LF within buffer, not one relative to offset, or
        /// -1 when none of the count bytes is LF.
        /// </summary>
        private static int FindLf(byte[] buffer, int offset, int count)
        {
            for(int i = 0; i < count; i++) 
            {
                int index = offset + i;
                if (buffer[index] == 10) // '\n'
                    return index;
            }
            return -1;
        }

        /// <summary>
        /// Returns false only if processing was aborted before this call, so an abort the handler
        /// requests here still lets the current entry through. When the handler marks the entry
        /// ignored, both refs become null and callers skip it.
        /// </summary>
        protected bool PreAdd(ref string rawLine, ref FtpItem item)
        {
            if (this._aborted)
                return false;

            if (this._handler != null) 
            {
                FtpListItemReceivedEventArgs e = new FtpListItemReceivedEventArgs(this._type, rawLine, item);
                this._handler(this._ftp, e);

                this._aborted = e.Aborted;
                if (e.Ignored) 
                {
                    rawLine = null;
                    item = null;
                }
            }
            return true;
        }

        public virtual void Process(string line)
        {
            // Blank lines, including lines that held only CR/LF, reach neither the handler nor the
            // list.
            if (line.Length == 0)
                return;

            FtpItem item = null;

            if (!PreAdd(ref line, ref item))
                return;

            if (line != null) 
            {
                this._list.Add(line);
            }
        }

        private void Process(byte[] buffer, int offset, int count)
        {
            if (this._aborted)
                return;

            bool done = false;
            // Trims only trailing CR and LF bytes; for bytes 'abc\r', count drops from 4 to 3 and
            // 'abc' is decoded.
            while (count > 0 && !done)
            {
                switch(buffer[offset + count - 1])
                {
                    case 10:     //'\n'
                    case 13:     //'\r'
                        count--;
                        break;

                    default:
                        done = true;
                        break;
                }
            }
            string s = _encoding.GetString(buffer, offset, count);
            this.Process(s);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (this._aborted)
                return;

            int index, n;

            // A non-empty stream means the previous Write ended mid-line, so that tail must be
            // completed before new lines are split.
            if (base.Length > 0)
            {
                // we have to find end of line
                index = FindLf(buffer, offset, count);
                if (index < 0)
                {
                    // end of line not found, save as much as possible
                    base.Write(buffer, offset, count);
                    return;
                }

                // append missing data
                n = index - offset;
                base.Write(buffer, offset, n);

                // line processing
                count -= n+1;
                offset = index+1;
                // GetBuffer returns the whole internal array, so Length bounds the line; the
                // SetLength(0) that follows also moves Position back to 0 for the next tail.
                this.Process(base.GetBuffer(), 0, (int)base.Length);

                // prepare buffer for new data
                base.SetLength(0);
            }

            // line processing until the end of buffer
            while (true)
            {
                // end of line still not found?
                index = FindLf(buffer, offset, count);
                if (index < 0)
                {
                    // end of line still not found, save as much as possible
                    base.Write(buffer, offset, count);
                    return;
                }

                // line processing
                n = index-offset;
                // Complete lines inside the chunk are processed straight from the caller's buffer
                // without being stored.
                this.Process(buffer, offset, n);
                offset = index+1;
                count -= n+1;
            }
        }

        /// <summary>
        /// Flushes a final line that lacked a trailing LF; with nothing buffered an empty string is
        /// decoded, which Process(string) ignores.
        /// </summary>
        public override void Close()
        {
            if (this._aborted)
                return;

            // last line processing
            this.Process(base.GetBuffer(), 0, (int)base.Length);
            base.Close();
        }
    }

    internal class FtpListReceiver : FtpRawListReceiver
    {
        readonly FtpList _list;
        readonly FtpListingType _type;
        string _lastLine;
        FtpItem _lastItem;

        /// <summary>
        /// The base gets no handler and no raw list; the overriding Process never uses the base
        /// list.
        /// </summary>
        public FtpListReceiver(FtpList list, FtpListingType type) : base(null, null, FtpListingType.List, null)
        {
            this._list = list;
            this._type = type;
        }

        public FtpListReceiver(Ftp ftp, FtpListItemReceivedEventHandler handler, FtpListingType type) : base(ftp, handler, type, null)
        {
            this._list = new FtpList();
            this._type = type;
        }

        public FtpList ToList()
        {
            return this._list;
        }

        public override void Close()
        {
            // base.Close sends the last buffered line through the overriding Process, which may
            // hold it back, so the flush must come afterwards.
            base.Close();

            // A line still held back has no continuation after the stream ends.
            if (_lastLine != null)
                Add(_lastLine, _lastItem);
        }

        /// <summary>
        /// A null item, whether unparsed or ignored by the handler, is not added to the list.
        /// </summary>
        private void Add(string rawLine, FtpItem item)
        {
            if (!base.PreAdd(ref rawLine, ref item))
                return;

            if (item != null) {
                this._list.AddInternal(item);
            }

            this._lastLine = null;
            this._lastItem = null;
        }

        public override void Process(string line)
        {
            if (line.Length == 0)
                return;

            FtpItem item;

            // The held line is joined to the current one only if the current line starts with a
            // space and the joined text parses as a VMS item. Otherwise the held line is added
            // alone and the current line is handled normally.
            if (_lastLine != null)
            {
                if (line.Length > 0 && line[0] == ' ')
                {
                    string rline = _lastLine + line;
                    item = FtpItem.Parse(rline);
                    if (item != null && item.ItemType == FtpItemSystem.Vms)
                    {
                        Add(rline, item);
                        _lastItem = null;
                        _lastLine = null;
                        return;
                    }
                }
                Add(_lastLine, _lastItem);
                _lastItem = null;
                _lastLine = null;
            }

            // Lines that fail to parse are dropped without reaching the handler.
            item = FtpItem.Parse(line, this._type);
            if (item != null) {
                // LIST entries of unknown format that contain ';' after the first character are
                // held back, because an indented next line may complete them as a VMS entry.
                if (this._type == FtpListingType.List && item.ItemType == FtpItemSystem.Unknown && line.IndexOf(';') > 0)
                {
                    _lastLine = line;
                    _lastItem = item;
                }
                else
                {
                    Add(line, item);
                    _lastLine = null;
                    _lastItem = null;
                }
            }
        }
    }
}
