namespace Rebex.Net.Internal
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Text;
	using Rebex.Net;

	/// <summary> 
	/// Derived from MemoryStream with auto-flush of lines.
	/// </summary>
	internal class LineSplittingStream : MemoryStream
	{
		private readonly Ftp _ftp;
		private readonly Encoding _encoding;

		private readonly FtpListItemReceivedEventHandler _handler;
		private readonly FtpListingType _type;
		private readonly ArrayList _list;
		
		private bool _aborted;
		public bool Aborted
		{
			get { return _aborted; }
		}

		/// <summary> 
		/// Maps the file item to the supplied ArrayList.
		/// </summary>
		/// <param name="ftp">Ftp instance</param>
		/// <param name="handler">FtpListItemReceived handler</param>
		/// <param name="type">Inital listing type.</param>
		/// <param name="list">Target list</param>
		public LineSplittingStream(Ftp ftp, FtpListItemReceivedEventHandler handler, FtpListingType type, ArrayList list)
		{
			_ftp = ftp;
			if (_ftp != null)
				_encoding = _ftp.GetEncoding();
			else
				_encoding = Encoding.Default;
			// A null handler leaves _handler null, and PreAdd then skips the callback.
			_handler += handler;
			_type = type;
			_list = list;
		}

		/// <summary> 
		/// Searches for 0x0A (LF)
		/// </summary>
		/// <param name="fileBuffer">buffer</param>
		/// <param name="pos">offset from which to start searching</param>
		/// <param name="length">amount of chars to search</param>
		/// <returns>Index of the LF or -1 if not found.</returns>
		private static int FindLineFeed(byte[] fileBuffer, int pos, int length)
		{
			for (int k = 0; k < length; k++) 
			{
				int i = pos + k;
				if (fileBuffer[i] == 10)
					// LF 
					return i;
			}
	
			return -1;	// not found
		}

		/// <summary> 
		/// Passes the line and item to the FtpListItemReceived handler, if any.
		/// </summary>
		/// <param name="rawLine">The raw line</param>
		/// <param name="item">The parsed item</param>
		/// <returns>False if the processing was aborted, true otherwise.</returns>
		protected bool PreAdd(ref string rawLine, ref FtpItem item)
		{
			if (_aborted)
				return false;

			if (_handler != null)
			{
				FtpListItemReceivedEventArgs args = new FtpListItemReceivedEventArgs(_type, rawLine, item);
				_handler(_ftp, args);
				
				// Once a handler aborts, later lines are dropped and Write and Close do nothing.
				_aborted = args.Aborted;
				if (args.Ignored)
				{
					// An ignored entry is nulled so the caller does not add it to the list.
					rawLine = null;
					item = null;
				}
			}

			return true;
		}

		virtual public void AddLine(string s)
		{
			// Blank lines are skipped before the handler sees them.
			if (s.Length == 0)
				return;

			FtpItem item = null;
			if (!PreAdd(ref s, ref item))
				return;
		
			if (s != null)
				_list.Add(s);
		}

		/// <summary> 
		/// Trims the data and calls AddLine.
		/// </summary>
		private void AddLine(byte[] fileBuffer, int pos, int length)
		{			
			if (_aborted)
				return;
			
			// cut trailing CR/LF from buffer
			bool done = false;

			// Only trailing CR and LF bytes are removed, so a CRLF line ending gives clean text.
			while (length > 0 && !done) 
			{
				byte b = fileBuffer[pos + length - 1];
				if (b != 10 && b != 13) 
				{
					// not CR or LF (10 or 13)
					done = true;
				}
				else 
				{
					// CR or LF
					length--;
				}
			}

			// use the Ftp's encoding
			string line = _encoding.GetString(fileBuffer, pos, length);
			AddLine(line);
		}

		/// <summary> 
		/// Processes the written data line by line and keeps an incomplete line for later.
		/// </summary>
		/// <param name="buffer">Source buffer</param>
		/// <param name="offset">Offset in the source buffer to start at</param>
		/// <param name="count">Amount of bytes to process</param>
		public override void Write(byte[] buffer, int offset, int count)
		{
			if (_aborted)
				return;

			// append the buffer in the local buffer
			if (Length > 0)
			{
				// we have some saved data, move offset to EOLN
				int newOffset = FindLineFeed(buffer, offset, count);
				if (newOffset < 0)
				{
					// EOLN not present -> simply add the data
					base.Write(buffer, offset, count);
					return;
				}
	
				// add data from our offset to EOLN 
				int length = newOffset - offset;
				base.Write(buffer, offset, length);
				
				// skip EOLN
				count -= (length + 1);
				offset = newOffset + 1;

				// now we can process the data internally and skip our buffer - all data processed
				AddLine(GetBuffer(), 0, (int)Length);
				SetLength(0);
			}

			while (true) 
			{
				// scan for EOLN
				int newOffset = FindLineFeed(buffer, offset, count);
				if (newOffset < 0) 
				{
					// EOLN not found -> save the rest in the local buffer
					base.Write(buffer, offset, count);
					return;
				}
	

				// process until EOLN
				int bytesToCopy = newOffset - offset;
				AddLine(buffer, offset, bytesToCopy);
			
				// skip EOLN in source data
				count -= (bytesToCopy + 1);
				offset = newOffset + 1;
			}
		}

		public override void Close()
		{
			if (_aborted)
				return;

			// we have to process if there is data in the buffer
			AddLine(GetBuffer(), 0, (int)Length);

			// call base.Close anyway
			base.Close();
		}
	}

	/// <summary> 
	/// Used for parsing of directory listing stream.
	/// </summary>
	internal class FtpListParsingStream : LineSplittingStream
	{
		private readonly FtpList _list;
		private readonly FtpListingType _type;

		private string _lastLine;
		private FtpItem _lastItem;

		/// <summary> 
		/// Maps the list over the supplied one.
		/// </summary>
		/// <param name="list">Target list</param>
		/// <param name="type">Listing type</param>
		public FtpListParsingStream(FtpList list, FtpListingType type): base(null, null, FtpListingType.List, null)
		{
			_list = list;
			_type = type;
		}

		/// <summary> 
		/// Creates a new list.
		/// </summary>
		/// <param name="ftp">Ftp instnace</param>
		/// <param name="handler">PreAdd handler</param>
		/// <param name="type">Listing type</param>
		public FtpListParsingStream(Ftp ftp, FtpListItemReceivedEventHandler handler, FtpListingType type): base(ftp, handler, type, null)
		{
			_list = new FtpList();
			_type = type;
		}

		public FtpList GetList()
		{
			return _list;
		}

		public override void Close()
		{
			base.Close();

			// A line still held back has no continuation after the stream ends.
			if (_lastLine != null)
				AddItem(_lastLine, _lastItem);
		}

		private void AddItem(string line, FtpItem item)
		{
			if (!PreAdd(ref line, ref item))
				return;
			
			if (item != null)
				_list.AddItem(item);

			// Clears any held line so it is not added a second time.
			_lastLine = null;
			_lastItem = null;
		}

		/// <summary> 
		/// Parses the string and adds it's FtpItem representation to the list.
		/// </summary>
		/// <param name="line">a line containing file information</param>
		public override void AddLine(string line)
		{
			if (line.Length == 0)
				return;

			FtpItem item;
			if (_lastLine != null)
			{
				// A line starting with a space may continue the held line; the two are joined only
				// when the joined text parses as a VMS entry.
				if (line.Length > 0 && line[0] == ' ')
				{
					string concatLine = _lastLine + line;
					item = FtpItem.Parse(concatLine);
					if (item != null && item.ListingFormat == FtpListingFormat.Vms)
					{
						AddItem(concatLine, item);

						_lastItem = null;
						_lastLine = null;
						return;
					}
				}

				// Otherwise the held line is added as it is before the current line is handled.
				AddItem(_lastLine, _lastItem);

				_lastItem = null;
				_lastLine = null;
			}

			item = FtpItem.Parse(line, _type);
			if (item != null)
			{
				// With the default listing type, an unknown-format line containing ';' is held
				// back because the next line may continue it.
				if (_type == FtpListingType.Default && item.ListingFormat == FtpListingFormat.Unknown
					&& line.IndexOf(';') > 0)
				{
					_lastLine = line;
					_lastItem = item;
				}
				else
				{
					AddItem(line, item);

					_lastLine = null;
					_lastItem = null;
				}
			}
		}
	}
}
