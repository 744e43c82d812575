using System;
using System.IO;
using System.Text;
using System.Collections;

namespace Ftp.Internal
{
	using Rebex.Net;

	/// <summary>
	/// Stream to process the arriving lines (e.g. to skip '\r' and parse lines in LIST callback, detragment received lines, handle max download rate, etc.).
	/// </summary>
	internal class ListingStream : MemoryStream
	{
		private readonly Rebex.Net.Ftp _ftp;
		private readonly Encoding _encoding;
		private readonly FtpListItemReceivedEventHandler _handler;
		private readonly FtpListingType _type;
		private readonly ArrayList _list;
		private bool _aborted;

		public bool IsAborted { get { return _aborted; } }

		/// <summary>
		/// Creates new stream with currently selected encoding.
		/// </summary>
		/// <param name="ftp"></param>
		/// <param name="handler"></param>
		/// <param name="type"></param>
		/// <param name="list"></param>
		public ListingStream(Rebex.Net.Ftp ftp, FtpListItemReceivedEventHandler handler, FtpListingType type, ArrayList list)
		{
			_ftp = ftp;
			if (_ftp != null) {
				_encoding = _ftp.GetEncoding();
			} else {
				_encoding = Encoding.Default;
			}
			// A null handler leaves the field null, and then no event is raised.
			_handler += handler;
			_type = type;
			_list = list;
		}

		static int FindNewLine(byte[] buffer, int offset, int count) {
			for (int i = 0; i < count; i++) {
				int pos = offset + i;
				if (buffer[pos] == '\n') return pos;
			}
			return -1;
		}
	
		// notifies the handler about the received item; returns false when the listing was aborted
		protected bool PreAdd(ref string rawLine, ref FtpItem item) {

			// Once a handler aborts, no further item reaches it or the list.
			if (_aborted) return false;

			if (_handler != null) {
				FtpListItemReceivedEventArgs e = new FtpListItemReceivedEventArgs(_type, rawLine, item);
				_handler(_ftp, e);
				// Aborting still lets the current item be added; only later items are dropped.
				_aborted = e.Aborted;
				if (e.SkipItem) {
					rawLine = null;
					item = null;
				}
			}

			return true;
		}

		// this method can be overriden by derived class to provide specialized behavior
		public virtual void AddItem(string line) {
			if (line.Length == 0) return;

			FtpItem item = null;
			if (!PreAdd(ref line, ref item)) return;

			// Skipped items arrive here as null and are not added.
			if (line != null) _list.Add(line);
		}

		// removes all \r and \n from the end of the buffer and adds the line
		void AddItemReverse(byte[] buffer, int offset, int count) {
			if (_aborted) return;

			bool moreText = false;
			// Trims trailing CR and LF, so CRLF lines and lone LF lines give the same text.
			while (count > 0 && !moreText) {
				byte b = buffer[offset + count - 1];
				if (b == '\n' || b == '\r') {
					count--;
				} else {
					moreText = true;
				}
			}

			// _encoding comes from the Ftp instance, or is Encoding.Default without one.
			string line = _encoding.GetString(buffer, offset, count);
			AddItem(line);
		}

		public override void Write(byte[] buffer, int offset, int count) {
			if (_aborted) return;

			// Buffered bytes hold a partial line from an earlier write; it must be completed with
			// the bytes up to the next newline before new lines are split.
			if (Length > 0) {
				int lineSeparatorPosition = FindNewLine(buffer, offset, count);
				if (lineSeparatorPosition < 0) {
					// this should rarely happens due to network latencies
					base.Write(buffer, offset, count);
					return;
				}

				int handled = lineSeparatorPosition - offset;
				base.Write(buffer, offset, handled);

				// Steps past the newline itself so the loop starts at the next line.
				count -= handled + 1;
				offset = lineSeparatorPosition + 1;

				AddItemReverse(GetBuffer(), 0, (int)Length);
				// Clears the buffer only after the joined line is handed on.
				SetLength(0);
			}

			while(true) {
				int lineSeparatorPosition = FindNewLine(buffer, offset, count);
				if (lineSeparatorPosition < 0) {
					// Leftover bytes without a newline stay buffered until the next write or
					// Close.
					base.Write(buffer, offset, count);
					return;
				}

				int length = lineSeparatorPosition - offset;
				AddItemReverse(buffer, offset, length);

				count -= length + 1;
				offset = lineSeparatorPosition + 1;
			}
		}

		public override void Close() {
			if (_aborted) return;
			// Flushes a last line that arrived without a trailing newline.
			AddItemReverse(GetBuffer(), 0, (int)Length);
			base.Close ();
		}
	}

	/// <summary>
	/// Stream to process the arriving lines (e.g. to skip '\r' and parse lines in LIST callback, detragment received lines, handle max download rate, etc.).
	/// </summary>
	internal class ListingItemStream : ListingStream
	{
		private readonly FtpList _list;
		private readonly FtpListingType _type;

		private string _lastLine;
		private FtpItem _lastItem;

		/// <summary>
		/// This form has no Ftp instance, so it has no handler and decodes with Encoding.Default.
		/// </summary>
		public ListingItemStream(FtpList list, FtpListingType type) : base(null, null, FtpListingType.List, null) {
			_list = list;
			_type = type;
		}

		public ListingItemStream(Rebex.Net.Ftp ftp, FtpListItemReceivedEventHandler handler, FtpListingType type) : base(ftp, handler, type, null) {
			_list = new FtpList();
			_type = type;
		}

		public FtpList GetList() {
			return _list;
		}

		private void Commit(string line, FtpItem item) {
			if (!PreAdd(ref line, ref item)) return;
			if (item != null) _list.Add(item);

			_lastLine = null;
			_lastItem = null;
		}

		public override void AddItem(string line) {
			if (line.Length == 0) return;

			FtpItem item;
			// A pending line is held back because the next line may continue it.
			if (_lastLine != null) {
				// A line starting with a space may continue a VMS entry split over two lines; it
				// is joined only if the join parses as VMS.
				if (line.Length > 0 && line[0] == ' ') {
					string desc = _lastLine + line;
					item = FtpItem.Parse(desc);

					if (item != null && item.Format == ListingFormat.Vms) {
						Commit(desc, item);
						_lastItem = null;
						_lastLine = null;
						return;
					}
				}

				// last item is done
				Commit(_lastLine, _lastItem);
				_lastItem = null;
				_lastLine = null;
			}

			item = FtpItem.Parse(line, _type);
			if (item != null) {
				// special case: need to know if that's last line (in which case we process it immediately)
				// or special VMS version (in which case we can't commit that line yet)
				if (_type == FtpListingType.List && item.Format == ListingFormat.Unix && line.IndexOf(';') > 0) {
					_lastLine = line;
					_lastItem = item;
					return;
				}

				Commit(line, item);
				_lastLine = null;
				_lastItem = null;
			}
		}

		public override void Close() {
			base.Close();
			// A line still held back has no continuation after the stream ends.
			if (_lastLine != null) Commit(_lastLine, _lastItem);
		}
	}
}
