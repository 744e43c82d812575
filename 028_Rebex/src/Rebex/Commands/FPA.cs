/*
 * Filters text written to a terminal so the tracked cursor column stays right. Tabs become spaces,
 * line feeds get a carriage return, long lines wrap at the set width, and backspace and delete
 * become cursor movements or erasures. Writes reach N through the write-only stream returned by T,
 * and N sends the rewritten bytes to the abstract O; disposing that stream calls the abstract C.
 * The other public methods emit ANSI sequences for clearing, saving, restoring and moving the
 * cursor while keeping columnIndex and pageIndex in step. Q must set a location and width first,
 * because a null location makes N pass bytes through untouched.
 */
using System;
using System.IO;
using System.Text;

namespace Rebex.Commands
{
	internal abstract class FPA // TerminalEmulator
	{
		private Stream _stream;
		private string location;
		private int terminalWidth;
		private int terminalPageHeight;
		/// <summary>
		/// 1-based cursor column; a line wraps when a printable byte is written at terminalWidth.
		/// </summary>
		private int columnIndex;
		/// <summary>
		/// Row counter; it advances on a line feed or wrap only while it is between 1 and
		/// terminalPageHeight - 1, so 0 leaves row counting off.
		/// </summary>
		private int pageIndex;

		private int savedColumnIndex;
		private int savedPageIndex;

		protected abstract void O(byte[] buffer, int offset, int count);

		protected abstract void C();

		public FPA()
		{
			columnIndex = 1;
			pageIndex = 0;

			_stream = new TerminalStream(this);
		}

		public Stream T
		{
			get
			{
				return _stream;
			}
		}

		public string J
		{
			get
			{
				return location;
			}
		}

		private void WriteBuffer(MemoryStream buffer)
		{
			if (buffer.Length == 0)
			{
				return;
			}
			O(buffer.GetBuffer(), 0, (int)buffer.Length);
		}

		private void WriteText(string buffer)
		{
			if (buffer.Length == 0)
			{
				return;
			}

			var bytes = Encoding.ASCII.GetBytes(buffer);
			O(bytes, 0, bytes.Length);
		}

		public void Q(string location, int width, int height)
		{
			this.location = location;
			terminalWidth = width;
			terminalPageHeight = height;
		}

		public void N(byte[] buffer, int index, int count)
		{
			if (count == 0)
			{
				return;
			}

			// plain text ?
			if (location == null)
			{
				O(buffer, index, count);
				return;
			}

			var s = new MemoryStream();
			for (var i = 0; i < count; i++)
			{
				var c = buffer[index + i];
				switch (c)
				{
					// A tab writes three spaces here and a fourth through the shared write below,
					// so it always takes four columns regardless of tab stops.
					case 9: // \t
						s.WriteByte(32);
						s.WriteByte(32);
						s.WriteByte(32);
						columnIndex += 3;
						c = 32;
						break;
					case 13: // \r
						columnIndex = 1;
						s.WriteByte(13);
						continue;
					// A line feed is sent as CR LF and a vertical tab as a bare LF; both reset the
					// column to 1.
					case 10: // \n
					case 11: // \v
						columnIndex = 1;
						if (pageIndex > 0 && pageIndex < terminalPageHeight)
						{
							pageIndex++;
						}
						if (c != 11)
						{
							s.WriteByte(13);
						}
						s.WriteByte(10);
						continue;
					case 12: // \f
						columnIndex = 1;
						pageIndex = 0;
						s.WriteByte(12);
						continue;
					case 8: // backspace
						MoveCursor(s, -1);
						continue;
					case 127: // del
						EraseChar(s);
						continue;
					// ESC is replaced by a space, so escape sequences in written data do not reach
					// the terminal as control codes.
					case 27: // ^[
						// http://en.wikipedia.org/wiki/ANSI_escape_code
						c = 32;
						break;
				}

				s.WriteByte(c);

				// Every byte from 32 up, including bytes above 127, takes a column; other control
				// bytes are written but do not move the tracked column. Example with width 80: the
				// byte written at column 80 is followed by CR LF, and the column returns to 1.
				if (c >= 32)
				{
					if (columnIndex >= terminalWidth)
					{
						columnIndex = 1;
						if (pageIndex > 0 && pageIndex < terminalPageHeight)
						{
							pageIndex++;
						}
						s.WriteByte(13);
						s.WriteByte(10);
					}
					else
						columnIndex++;
				}
			}
			O(s.GetBuffer(), 0, (int)s.Length);
		}

		public void Z()
		{
			WriteText("\x001B[2J"); // clear
			columnIndex = 1; // At the begining of a line
			pageIndex = 0; // At the first page
		}

		public void DD()
		{
			// save cursor position
			WriteText("\x001B[s");
			savedColumnIndex = columnIndex;
			savedPageIndex = pageIndex;
		}

		public void FD()
		{
			// restore cursor position
			columnIndex = savedColumnIndex;
			pageIndex = savedPageIndex;
			WriteText("\x001B[u");
		}

		public void AD()
		{
			// get cursor position
			WriteText("\x001B[6n");
		}

		public void MD()
		{
			var i = new MemoryStream();
			EraseChar(i);
			WriteBuffer(i);
		}

		public void SD(int count)
		{
			var i = new MemoryStream();
			MoveCursor(i, count);
			WriteBuffer(i);
		}

		public void VD(int count)
		{
			SD(-count);
		}

		private static void AppendText(MemoryStream buffer, string value)
		{
			for (var i = 0; i < value.Length; i++)
			{
				buffer.WriteByte((byte)value[i]);
			}
		}

		private void EraseChar(MemoryStream stream)
		{
			// Inside a line this writes backspace, space, backspace. At column 1 it moves up one
			// row and right width - 1 columns to the last column, blanks it, and leaves the column
			// at terminalWidth.
			if (columnIndex > 1)
			{
				AppendText(stream, "\x0008 \x0008");
				columnIndex--;
			}
			else if (pageIndex != 1)
			{
				AppendText(stream, "\x001B[A"); // cursor up
				AppendText(stream, "\x001B[" + (terminalWidth - 1) + "C"); // cursor right move N column
				AppendText(stream, " \x0008"); // erase character
				columnIndex = terminalWidth;
				if (pageIndex > 1)
				{
					pageIndex--;
				}
			}
		}

		private void MoveCursor(MemoryStream stream, int count)
		{
			if (count == 0)
				return;

			// The common one-step-left move within a line needs only a single backspace.
			if (count == -1 && columnIndex > 1)
			{
				stream.WriteByte(0x08);
				columnIndex--;
				return;
			}

			// Converts the position to a linear offset across rows of terminalWidth and adds
			// count; with pageIndex 0 the row term is -terminalWidth, so the current line sits
			// just below offset 0.
			var absOffset = (columnIndex - 1) + ((pageIndex - 1) * terminalWidth) + count;
			// Clamping to the page applies only when rows are tracked.
			if (pageIndex > 0)
			{
				var maxOffset = terminalWidth * terminalPageHeight;
				if (absOffset < 0) absOffset = 0;
				if (absOffset >= maxOffset) absOffset = maxOffset - 1;
			}

			int newPageIndex;
			int newColumnIndex;
			if (absOffset >= 0)
			{
				newPageIndex = absOffset / terminalWidth + 1;
				newColumnIndex = absOffset % terminalWidth + 1;
			}
			else
			{
				// Negative offsets map to rows before the current one. Example: width 80, column
				// 5, pageIndex 0 and count -10 give absOffset -86, newPageIndex -1 and
				// newColumnIndex 75, so ESC[A and then ESC[70C are written.
				newPageIndex = (absOffset + 1) / terminalWidth;
				newColumnIndex = terminalWidth - (-(absOffset + 1) % terminalWidth);
			}

			var relColumnOffset = newColumnIndex - columnIndex;
			var relPageOffset = newPageIndex - pageIndex;

			columnIndex = newColumnIndex;
			// With pageIndex 0 it stays 0, so later moves keep measuring from the current line.
			if (pageIndex > 0)
			{
				pageIndex = newPageIndex;
			}

			if (relPageOffset < -1)
			{
				AppendText(stream, "\x001B[" + (-relPageOffset) + "A");
			}
			else if (relPageOffset == -1)
			{
				AppendText(stream, "\x001B[A");
			}
			else if (relPageOffset == +1)
			{
				// Moving down one row to column 1 is done with CR LF, which sets the column
				// directly, so no column sequence follows.
				if (newColumnIndex == 1)
				{
					AppendText(stream, "\r\n");
					return;
				}
				AppendText(stream, "\x001B[B");
			}
			else if (relPageOffset > 1)
			{
				AppendText(stream, "\x001B[" + relPageOffset + "B");
			}

			if (relColumnOffset < -1)
			{
				AppendText(stream, "\x001B[" + (-relColumnOffset) + "D");
				return;
			}
			if (relColumnOffset == -1)
			{
				stream.WriteByte(0x08);
				return;
			}
			if (relColumnOffset == +1)
			{
				AppendText(stream, "\x001B[C");
				return;
			}
			if (relColumnOffset > 1)
			{
				AppendText(stream, "\x001B[" + relColumnOffset + "C");
				return;
			}
		}

		sealed class TerminalStream : InternalStreamBase
		{
			private bool _disposed;
			private readonly FPA _owner;

			public TerminalStream(FPA owner)
			{
				_owner = owner;
			}

			public override bool CanRead
			{
				get { return false; }
			}

			public override bool CanSeek
			{
				get { return false; }
			}

			public override bool CanWrite
			{
				get { return true; }
			}

			public override void Flush()
			{
			}

			public override long Length
			{
				get { throw new NotSupportedException(); }
			}

			public override long Position
			{
				get { throw new NotSupportedException(); }
				set { throw new NotSupportedException(); }
			}

			public override int Read(byte[] buffer, int offset, int count)
			{
				throw new NotSupportedException();
			}

			public override long Seek(long offset, SeekOrigin origin)
			{
				throw new NotSupportedException();
			}

			public override void SetLength(long value)
			{
				throw new NotSupportedException();
			}

			public override void Write(byte[] buffer, int offset, int count)
			{
				if (_disposed)
				{
					throw new ObjectDisposedException("Stream");
				}

				// Every write goes through the owner's filter in N, which passes the result to O.
				_owner.N(buffer, offset, count);
			}

			protected override void OnDispose()
			{
				// After disposal further writes throw ObjectDisposedException, and the owner's C
				// runs once here.
				_disposed = true;
				_owner.C();
			}
		}
	}
}
