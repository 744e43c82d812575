/*
 * These classes turn the raw bytes of an FTP directory listing into lines and parsed items.
 * FtpParseRawListReceiver is a MemoryStream that splits incoming writes at LF and keeps an
 * unfinished line in the stream itself. It trims trailing CR and LF, decodes each line with the
 * Ftp instance's encoding (Encoding.Default without one) and passes it through PreAdd before
 * storing the text. FtpParseListReceiverEx overrides Process to parse lines into FtpItem objects,
 * holding back one line that may continue on the next. Close must be called to flush the last
 * unterminated line and any held-back item.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Collections;
using System.Security.Cryptography;
using System.Collections.Generic;
using Rebex;

namespace Rebex.Net
{
	#region Ftp Data Receivers

	#region FtpParseRawListReceiver

	internal class FtpParseRawListReceiver : MemoryStream
	{
		#region Private Fields

		private readonly Ftp _ftp;
		private readonly Encoding _encoding;
		private readonly FtpListItemReceivedEventHandler _handler;
		private readonly FtpListingType _type;
		private readonly ArrayList _list = null;
		private bool _aborted;

		#endregion

		#region Public Properties

		public bool Aborted
		{
			get { return _aborted; }
		}

		#endregion

		#region Constructor

		public FtpParseRawListReceiver(Ftp ftp, FtpListItemReceivedEventHandler handler, FtpListingType type, ArrayList list)
		{
			_ftp = ftp;
			if (_ftp != null)
			{
				_encoding = _ftp.GetEncoding();
			}
			else
			{
				_encoding = Encoding.Default;
			}

			_handler += handler;
			_type = type;
			_list = list;
		}

		#endregion

		#region Private Static Methods

		private static int FindLf(byte[] buffer, int offset, int count)
		{
			for (int i = 0; i < count; i++)
			{
				int j = offset + i;
				if (buffer[j] == '\n')
				{
					return j;
				}
			}
			return -1;
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Gives the handler one line; returns false once an earlier handler call set Aborted, and
		/// nulls both ref arguments when the handler marks the line ignored, so callers skip
		/// storing it.
		/// </summary>
		protected bool PreAdd(ref string rawLine, ref FtpItem item)
		{
			if (_aborted)
			{
				return false;
			}

			if (_handler != null)
			{
				FtpListItemReceivedEventArgs e = new FtpListItemReceivedEventArgs(_type, rawLine, item);
				_handler(_ftp, e);
				_aborted = e.Aborted;

				if (e.Ignored)
				{
					rawLine = null;
					item = null;
				}
			}
			return true;
		}

		#endregion

		#region MemoryStream Members

		public virtual void Process(string line)
		{
			if (line.Length == 0)
			{
				return;
			}

			FtpItem item = null;
			if (!PreAdd(ref line, ref item))
			{
				return;
			}

			if (line != null)
			{
				_list.Add(line);
			}
		}

		/// <summary>
		/// Write already cuts at LF, so the trailing CR of a CRLF line is what usually remains
		/// here; for example, bytes "abc\r" with count 4 decode as "abc".
		/// </summary>
		private void Process(byte[] buffer, int offset, int count)
		{
			if (_aborted)
			{
				// don't bother
				return;
			}

			// trim CR or LF/CR from the end
			bool temp = false;
			while ((count > 0) && (temp == false))
			{
				byte c = buffer[offset + count - 1];
				if ((c == '\n') || (c == '\r'))
				{
					count--;
					continue;
				}
				temp = true;
			}

			// convert string
			string line = _encoding.GetString(buffer, offset, count);

			Process(line);
		}

		/// <summary>
		/// If an earlier write left a partial line in the stream, the bytes up to the first LF
		/// complete it and the whole line is processed, then the stream is emptied. Each further
		/// complete line is processed straight from the caller's buffer, and a tail without LF is
		/// kept for the next write. Example: stream holds "ab", write "c\nde" processes "abc" and
		/// keeps "de".
		/// </summary>
		public override void Write(byte[] buffer, int offset, int count)
		{
			if (_aborted)
			{
				// don't bother
				return;
			}

			// don't even have to check shortcuts, there won't be many writes
			if (this.Length > 0)
			{
				int lf = FindLf(buffer, offset, count);
				if (lf < 0)
				{
					base.Write(buffer, offset, count);
					return;
				}

				int len = lf - offset;
				base.Write(buffer, offset, len);
				// The extra 1 skips the LF byte itself.
				count -= (len + 1);
				offset = lf + 1;

				// this is crude, but it shouldn't be used much
				Process(this.GetBuffer(), 0, (int)this.Length);
				this.SetLength(0);
				// anyway, we don't have to write into the base, since the complete line
				// is here (although we were receiving it partially only).
			}

            while (true)
            {
				int lf = FindLf(buffer, offset, count);
				if (lf < 0)
				{
					base.Write(buffer, offset, count);
					break;
				}

				int len = lf - offset;
                Process(buffer, offset, len);
				count -= (len + 1);
				offset = lf + 1;
			}
		}

		/// <summary>
		/// Processes a final line that arrived without a terminating LF.
		/// </summary>
		public override void Close()
		{
			if (_aborted)
			{
				// don't bother
				return;
			}

			// this is crude, but it shouldn't been used much
			Process(this.GetBuffer(), 0, (int)this.Length);
			// in the worst case, this.Length will be zero and it should be OK.

			base.Close();
		}

		#endregion

	}

	#endregion

	#region FtpParseListReceiverEx

	internal class FtpParseListReceiverEx : FtpParseRawListReceiver
	{
		#region Private Fields

		private readonly FtpList _list;
		private readonly FtpListingType _type;

		private string _lastLine;
		private FtpItem _lastItem;

		#endregion

		#region Constructor

		/// <summary>
		/// With no Ftp and no handler, PreAdd never calls out; the base's null list is never
		/// touched because Process is overridden.
		/// </summary>
		public FtpParseListReceiverEx(FtpList list, FtpListingType type) :
			base(null, null, FtpListingType.List, null)
		{
			_list = list;
			_type = type;
		}

		public FtpParseListReceiverEx(Ftp ftp, FtpListItemReceivedEventHandler handler, FtpListingType type) :
			base(ftp, handler, type, null)
		{
			_list = new FtpList();
			_type = type;
		}

		#endregion

		#region Public Methods

		public FtpList ToList()
		{
			return _list;
		}

		/// <summary>
		/// Base Close runs first because processing the trailing partial line may set _lastLine,
		/// which is then added here.
		/// </summary>
		public override void Close()
		{
			base.Close();

			if (_lastLine != null)
			{
				Add(_lastLine, _lastItem);
			}
		}

		private void Add(string rawLine, FtpItem item)
		{
			if (!PreAdd(ref rawLine, ref item))
			{
				return;
			}

			if (item != null)
			{
				_list.AddInternal(item);
			}
			_lastLine = null;
			_lastItem = null;
		}

		public override void Process(string line)
		{
			if (line.Length == 0)
			{
				return;
			}

			FtpItem item;
			if (_lastLine != null)
			{
				// A line starting with a space is tried as a continuation: joined to the held
				// line, it is stored as one entry only if it parses as a VMS item.
				if (line.Length > 0 && line[0] == ' ')
				{
					string t = _lastLine + line;

					item = FtpItem.Parse(t);
					if (item != null && item.ItemType == FtpItemSystem.Vms)
					{
						Add(t, item);
						_lastItem = null;
						_lastLine = null;
						return;
					}
				}

				// Otherwise the held line is added on its own before the new line is handled.
				Add(_lastLine, _lastItem);
				_lastItem = null;
				_lastLine = null;
			}

			item = FtpItem.Parse(line, _type);
			if (item != null)
			{
				// An unrecognized LIST line with a semicolon after its first character is held
				// back in case the next line continues it.
				if (_type == FtpListingType.List && item.ItemType == FtpItemSystem.Unknown && line.IndexOf(';') > 0)
				{
					_lastLine = line;
					_lastItem = item;
					return;
				}

				Add(line, item);
				_lastLine = null;
				_lastItem = null;
			}
		}

		#endregion

	}

	#endregion

	#endregion

}
