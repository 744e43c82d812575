/*
 * Writes shell output to the session's output stream, translating control bytes for a terminal and
 * tracking the cursor column and row. TerminalStream is a write-only Stream whose writes go to
 * sxcgg. The real output stream comes from session.kahtl() on the first write. Until citku sets a
 * terminal type and size, bytes pass through unchanged. After that, sxcgg rewrites tabs, line
 * breaks, backspace, delete and escape and wraps long lines, while the public cursor methods emit
 * ANSI sequences built by MoveCursor and EraseBackward.
 */
using System;
using System.IO;
using System.Text;
using Rebex.Net;

#pragma warning disable CA1812

namespace xaaom
{
	internal class ilsdn
	{
		private class TerminalStream : elpwt
		{
			private bool disposed;

			private readonly ilsdn owner;

			public override bool CanRead => false;
			public override bool CanSeek => false;
			public override bool CanWrite => true;
			public override long Length => throw new NotSupportedException();

			public override long Position
			{
				get { throw new NotSupportedException(); }
				set { throw new NotSupportedException(); }
			}

			public TerminalStream(ilsdn owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Each Write is passed on at once, so there is nothing buffered to flush.
			/// </summary>
			public override void Flush()
			{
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
				if (disposed)
				{
					throw new ObjectDisposedException("Stream");
				}
				owner.sxcgg(buffer, offset, count);
			}

			/// <summary>
			/// Marks the stream disposed and closes the output stream if one was opened; Write then
			/// throws ObjectDisposedException.
			/// </summary>
			protected override void lumfa()
			{
				disposed = true;
				owner.CloseOutput();
			}
		}

		private readonly mitdg session;
		/// <summary>
		/// Created lazily by WriteRaw from session.kahtl().
		/// </summary>
		private Stream outputStream;
		private Stream terminalStream;
		private string terminalType;
		private int columns;
		private int rows;
		/// <summary>
		/// column is 1-based. row 0 means the row is not tracked: line-break handling and
		/// MoveCursor change row only while it is positive, and ltyqk and form feed set it back to
		/// 0.
		/// </summary>
		private int column;
		private int row;
		private int savedColumn;
		private int savedRow;

		public Stream gpydo => terminalStream;

		public string totxg => terminalType;

		public ilsdn(mitdg session)
		{
			column = 1;
			row = 0;
			this.session = session;
			terminalStream = new TerminalStream(this);
		}

		private void WriteRaw(byte[] buffer, int offset, int count)
		{
			Stream stream = outputStream;
			if (stream == null)
			{
				outputStream = (stream = session.kahtl());
			}
			stream.Write(buffer, offset, count);
		}

		private void CloseOutput()
		{
			Stream stream = outputStream;
			stream?.Close();
		}

		private void WriteBuffer(MemoryStream buffer)
		{
			if (buffer.Length != 0L)
			{
				WriteRaw(buffer.GetBuffer(), 0, (int)buffer.Length);
			}
		}

		private void WriteAscii(string text)
		{
			if (text.Length != 0)
			{
				byte[] bytes = Encoding.ASCII.GetBytes(text);
				WriteRaw(bytes, 0, bytes.Length);
			}
		}

		public void citku(string terminalType, int columns, int rows)
		{
			this.terminalType = terminalType;
			this.columns = columns;
			this.rows = rows;
		}

		public void sxcgg(byte[] buffer, int offset, int count)
		{
			if (count == 0)
			{
				return;
			}
			if (terminalType == null)
			{
				WriteRaw(buffer, offset, count);
				return;
			}
			// Translated bytes collect in a MemoryStream and go out with one WriteRaw call per
			// write.
			MemoryStream memoryStream = new MemoryStream();
			for (int i = 0; i < count; i++)
			{
				byte b = buffer[offset + i];
				switch (b)
				{
					// A tab becomes four spaces: three are written here and the fourth by the
					// common path below, which also advances or wraps the column. With 80 columns,
					// a tab at column 5 leaves the column at 9.
					case 9:
						memoryStream.WriteByte(32);
						memoryStream.WriteByte(32);
						memoryStream.WriteByte(32);
						column += 3;
						b = 32;
						break;
					case 13:
						column = 1;
						memoryStream.WriteByte(13);
						continue;
					// LF is sent as CR LF and VT (11) as LF alone; both return the column to 1.
					case 10:
					case 11:
						column = 1;
						if (row > 0 && row < rows)
						{
							row++;
						}
						if (b != 11)
						{
							memoryStream.WriteByte(13);
						}
						memoryStream.WriteByte(10);
						continue;
					case 12:
						column = 1;
						row = 0;
						memoryStream.WriteByte(12);
						continue;
					case 8:
						MoveCursor(memoryStream, -1);
						continue;
					case 127:
						EraseBackward(memoryStream);
						continue;
					// ESC is written as a space, so no escape byte from the output reaches the
					// terminal.
					case 27:
						b = 32;
						break;
				}
				memoryStream.WriteByte(b);
				// Every byte of 32 or more counts as one column, including each byte of a
				// multi-byte character. At the last column the byte is followed by CR LF and the
				// column resets to 1.
				if (b >= 32)
				{
					if (column >= columns)
					{
						column = 1;
						if (row > 0 && row < rows)
						{
							row++;
						}
						if (b != 11)
						{
							memoryStream.WriteByte(13);
						}
						memoryStream.WriteByte(10);
					}
					else
					{
						column++;
					}
				}
			}
			WriteRaw(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
		}

		public void ltyqk()
		{
			WriteAscii("\u001b[2J\u001b[H");
			// The cursor is homed, so the column returns to the first column, 1.
			column = 1;
			row = 0;
		}

		public void uheut()
		{
			WriteAscii("\u001b[s");
			savedColumn = column;
			savedRow = row;
		}

		public void pgsyh()
		{
			column = savedColumn;
			row = savedRow;
			WriteAscii("\u001b[u");
		}

		public void xktyt()
		{
			WriteAscii("\u001b[6n");
		}

		public void swhfa()
		{
			MemoryStream memoryStream = new MemoryStream();
			EraseBackward(memoryStream);
			WriteBuffer(memoryStream);
		}

		public void angms(int offset)
		{
			MemoryStream memoryStream = new MemoryStream();
			MoveCursor(memoryStream, offset);
			WriteBuffer(memoryStream);
		}

		public void sbomx(int offset)
		{
			angms(-offset);
		}

		private void AppendAscii(MemoryStream buffer, string text)
		{
			for (int i = 0; i < text.Length; i++)
			{
				buffer.WriteByte((byte)text[i]);
			}
		}

		/// <summary>
		/// Mid-line it sends backspace, space, backspace. At column 1 it moves up a line and right
		/// columns - 1 to the last column, then blanks that cell. At column 1 of row 1 it does
		/// nothing.
		/// </summary>
		private void EraseBackward(MemoryStream buffer)
		{
			if (column > 1)
			{
				AppendAscii(buffer, "\b \b");
				column--;
			}
			else if (row != 1)
			{
				AppendAscii(buffer, "\u001b[A");
				AppendAscii(buffer, "\u001b[" + (columns - 1) + "C");
				AppendAscii(buffer, " \b");
				column = columns;
				if (row > 1)
				{
					row--;
				}
			}
		}

		/// <summary>
		/// Moves the cursor by offset cells, crossing line ends. A -1 step inside a line is a
		/// single backspace. Otherwise the cursor becomes a linear cell index, which is moved and
		/// clamped to the screen only while the row is tracked. The index is then split back into
		/// column and row and emitted as relative up, down, left and right sequences.
		/// </summary>
		private void MoveCursor(MemoryStream buffer, int offset)
		{
			if (offset == 0)
			{
				return;
			}
			if (offset == -1 && column > 1)
			{
				buffer.WriteByte(8);
				column--;
				return;
			}
			int position = column - 1;
			position += (row - 1) * columns;
			position += offset;
			if (row > 0)
			{
				int cellCount = columns * rows;
				if (position < 0)
				{
					position = 0;
				}
				if (position >= cellCount)
				{
					position = cellCount - 1;
				}
			}
			int newColumn;
			int newRow;
			if (position >= 0)
			{
				int rowIndex = position / columns;
				newColumn = position % columns + 1;
				newRow = rowIndex + 1;
			}
			else
			{
				// Negative positions are split with floor division done by hand. With 80 columns,
				// row 0, column 1 and offset -1, position is -81, rowIndex is -1 and newColumn is
				// 80, so the cursor goes up one line to column 80.
				int rowIndex = (position + 1) / columns;
				newColumn = columns - -(position + 1) % columns;
				newRow = rowIndex;
			}
			int columnDelta = newColumn - column;
			int rowDelta = newRow - row;
			column = newColumn;
			if (row > 0)
			{
				row = newRow;
			}
			switch (rowDelta)
			{
				case -1:
					AppendAscii(buffer, "\u001b[A");
					break;
				case 1:
					// One line down to column 1 is sent as CR LF, which also covers the column
					// change.
					if (newColumn == 1)
					{
						AppendAscii(buffer, "\r\n");
						return;
					}
					AppendAscii(buffer, "\u001b[B");
					break;
				default:
					if (rowDelta != 0)
					{
						if (rowDelta < 0)
						{
							AppendAscii(buffer, "\u001b[" + (-rowDelta) + "A");
						}
						else
						{
							AppendAscii(buffer, "\u001b[" + rowDelta + "B");
						}
					}
					break;
			}
			switch (columnDelta)
			{
				case -1:
					buffer.WriteByte(8);
					break;
				case 1:
					AppendAscii(buffer, "\u001b[C");
					break;
				default:
					{
						if (columnDelta == 0)
						{
							break;
						}
						if (columnDelta < 0)
						{
							AppendAscii(buffer, "\u001b[" + (-columnDelta) + "D");
							break;
						}
						AppendAscii(buffer, "\u001b[" + columnDelta + "C");
						break;
					}
			}
		}
	}
}
