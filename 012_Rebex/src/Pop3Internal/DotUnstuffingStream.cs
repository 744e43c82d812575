using System.IO;
using Rebex.Net;
using c;

namespace Pop3Internal
{
	/// <summary>
	/// Takes dot-stuffed lines from LineFilterBase and writes them to the inner stream. Leading
	/// dots are unstuffed, a lone dot line is dropped, and every terminated line ends with CRLF.
	/// </summary>
	class DotUnstuffingStream : LineFilterBase
	{
		private readonly Stream inner;
		private long bytesWritten;
		private bool endOfData;
		private bool extraDataReceived;
		private bool splitLines;
		public bool SplitLines
		{
			get { return splitLines; }
			set { splitLines = value; }
		}

		private bool atLineStart = true; // is at the beginning of a line

		public DotUnstuffingStream(System.IO.Stream inner)
		{
			this.inner = inner;
		}

		/// <summary> Gets number of written bytes. </summary>
		public long BytesWritten
		{
			get { return bytesWritten; }
		}

		/// <summary> Gets a value indicating whether termination sequence was written. </summary>
		public bool EndOfData
		{
			get { return endOfData; }
		}

		/// <summary> Gets a value indicating whether unexpected data were written after termination sequence. </summary>
		public bool ExtraDataReceived
		{
			get { return extraDataReceived; }
		}

		public override void Close()
		{
			base.Close();
			inner.Close();
		}

		public void ResetEndOfData()
		{
			endOfData = false;
		}

		protected override void ProcessLine(byte[] buffer, int offset, int count, bool terminated)
		{
			// Data after the end marker is still written below; it is only flagged.
			if (this.endOfData)
			{
				// remember extra output after the single dot
				this.extraDataReceived = true;
			}
			
			// Each CR inside a line also ends a line. The part before the CR is written as a
			// terminated line, then scanning restarts on the rest, so "a\rb" gives "a" CRLF, then
			// "b".
			if (this.splitLines)
			{
				// treat each CR character as a line terminator
				for (int i = 0; i < count; i++)
				{
					if (buffer[offset + i] == 13)
					{
						ProcessLine(buffer, offset, i, true); // write line

						i++; // 'CR consumption'
						offset += i;
						count -= i;
						if (count == 0) // is there something more???
							return; // exit
						else // yes
							i = -1; // restart symbol browsing
					}
				}
			}

			// Dots count only at a line start. A fragment continuing an unterminated line keeps
			// atLineStart false.
			if (this.atLineStart && count > 0 && buffer[offset] == '.')
			{
				if (count == 1)
				{
					// single dot - end of message
					endOfData = true;
					// Only lines after the most recent marker count as extra data.
					extraDataReceived = false; // no error so far
					atLineStart = terminated; // store whether last line was terminated
					return; // do NOT write single dot
				}
				else // leading dot && count > 1
				{
					// two dots at once - unstuff
					offset += 1;
					// For example, "..abc" is written as ".abc".
					count -= 1;
					// and write unstuffed buffer
				}
			}

			// note: everything except single-dot case has to break before
			//		 since code in single-dot if always returns
			// everything is set, just do the real write
			atLineStart = terminated; // store whether last line was terminated
			inner.Write(buffer, offset, count);
			this.bytesWritten += count;

			if (terminated)
			{
				// do stream linefeed normalization
				this.inner.WriteByte((byte)'\r');
				this.inner.WriteByte((byte)'\n');
				// The count includes the added CRLF, so a terminated "abc" adds 5.
				this.bytesWritten += 2;
			}
		}
	}
}
