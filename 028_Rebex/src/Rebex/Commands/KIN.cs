/*
 * Sits between shell output and the client's channel stream, tracking the cursor column so it can
 * emit terminal control sequences. Writes to the nested Output stream go to NE. NE passes bytes
 * through unchanged while echoMask is null; otherwise it rewrites them, expanding tabs, turning LF
 * into CR LF and wrapping at the column count. GE sets the mask and terminal size. The channel
 * stream is fetched from context.EG on the first send and closed when Output's VY runs.
 */
using Rebex;
namespace Rebex.Commands
{
	using System;
	using System.IO;
	using System.Text;
	using Rebex.Net.Protocols;

	# region SSH Shell Stream

	/// <summary>
	/// Renders shell output for the client terminal: line feeds are written as CR LF,
	/// long lines are wrapped at the terminal width and backspace/delete move the cursor.
	/// </summary>
	internal class KIN
	{
		private readonly ZIN context;
		private Stream target;
		private readonly Stream output;
		private string echoMask;

		/// <summary>
		/// Column is 1-based. A row of 0 means rows are not tracked: every row update below applies
		/// only when row is above 0.
		/// </summary>
		private int column;
		private int row;
		private int columns;
		private int rows;
		private int savedColumn;
		private int savedRow;

		public KIN(ZIN context)
		{
			column = 1;
			row = 0;

			this.context = context;
			output = new Output(this);
		}

		/// <summary>
		/// Gets the target output steram.
		/// </summary>
		public Stream B
		{
			get
			{
				return output;
			}
		}

		/// <summary>
		/// Gets the user-supplied echo mask. <b>Null</b> means no echo.
		/// </summary>
		public string PE
		{
			get
			{
				return echoMask;
			}
		}

		/// <summary>
		/// Fetches the target stream from context.EG on the first write and keeps it for later
		/// writes.
		/// </summary>
		private void Send(byte[] buffer, int offset, int count)
		{
			Stream stream = target;
			if (stream == null)
			{
				target = stream = context.EG();
			}

			stream.Write(buffer, offset, count);
		}

		/// <summary>
		/// Closes the target only if a write has already opened it; nothing is fetched just to
		/// close it.
		/// </summary>
		private void CloseTarget()
		{
			Stream stream = target;
			if (stream != null)
			{
				stream.Close();
			}
		}

		private void Send(MemoryStream ms)
		{
			if (ms.Length == 0)
			{
				return;
			}
			// GetBuffer exposes the internal buffer, which can be longer than the data, so only
			// Length bytes are sent.
			Send(ms.GetBuffer(), 0, (int)ms.Length);
		}

		private void Send(string text)
		{
			if (text.Length == 0)
			{
				return;
			}
			byte[] buffer = System.Text.Encoding.ASCII.GetBytes(text);
			Send(buffer, 0, buffer.Length);
		}

		public void GE(string echoMask, int cols, int rows)
		{
			this.echoMask = echoMask;
			columns = cols;
			this.rows = rows;
		}

		/// <summary>
		/// Rewrites one chunk of output and sends it as a single write. With columns 80 and the
		/// cursor at column 80, a printable byte is written, column &lt; columns is false, so
		/// column resets to 1 and CR LF follow, wrapping the line.
		/// </summary>
		public void NE(byte[] data, int offset, int count)
		{
			if (count == 0)
			{
				return;
			}

			if (echoMask == null)
			{
				Send(data, offset, count);
				return;
			}

			MemoryStream ms = new MemoryStream();

			for (int i = 0; i < count; i++)
			{
				byte b = data[offset + i];
				bool newLine = false;

				switch (b)
				{
					// Three spaces are written here, and b becomes a space so the shared path
					// below writes the fourth; column gains 3 here plus 1 below.
					case 9: // tab
					{
						// tab converted to 4 spaces

						ms.WriteByte(32);
						ms.WriteByte(32);
						ms.WriteByte(32);
						column += 4 - 1;
						b = 32;
					}
					break;
					
					case 13:
					{
						// carriage return

						column = 1;
						ms.WriteByte(13);
						// The continue skips the wrap logic, so a carriage return never counts as
						// a column.
						continue;
					}

					// Both bytes start a new line, but a vertical tab is sent as a bare LF without
					// the CR added for a line feed.
					case 10: // line feed
					case 11: // vertical tab
					{
						newLine = true;
						break;
					}

					case 12: // \f - form feed
					{
						column = 1;
						row = 0;
						ms.WriteByte(12);
						continue;
					}

					// Byte 8 only moves the cursor left, while 127 erases the previous character.
					case 8:
					{
						MoveCursor(ms, -1);
						continue;
					}
						
					case 127:
					{
						Backspace(ms);
						continue;
					}

					// ESC is replaced by a space, so escape sequences in the output are not passed
					// to the terminal.
					case 27: // escape char
					{
						b = 32;
						break;
					}
				}

				if (!newLine)
				{
					ms.WriteByte(b);

					// Other control bytes are passed through without moving the column.
					if (b < 32)
					{
						continue;
					}

					if (column < columns)
					{
						column++;
						continue;
					}

					// end of current line has been reached (col width)
				}

				// write new-line char

				column = 1;
				if (row > 0)
				{
					if (row < rows)
					{
						row++;
					}
				}

				if (b != 11)
				{
					ms.WriteByte(13);
				}

				ms.WriteByte(10);
			}

			Send(ms.GetBuffer(), 0, (int)ms.Length);
		}

		/// <summary>
		/// Clears the screen with ESC [2J and resets the tracked position to column 1.
		/// </summary>
		public void ME()
		{
			Send("\x1b[2J");
			column = 1;
			row = 0;
		}

		/// <summary>
		/// Saves the cursor both on the terminal (ESC [s) and in savedColumn/savedRow, so UE
		/// restores both together.
		/// </summary>
		public void YE()
		{
			Send("\x1b[s");
			savedColumn = column;
			savedRow = row;
		}

		public void UE()
		{
			column = savedColumn;
			row = savedRow;

			Send("\x1b[u");
		}

		/// <summary>
		/// Sends ESC [6n, which asks the terminal to report its cursor position.
		/// </summary>
		public void IE()
		{
			Send("\x1b[6n");
		}

		public void HE()
		{
			MemoryStream ms = new MemoryStream();
			Backspace(ms);

			Send(ms);
		}

		public void XE(int numOfChars) 
		{
			MemoryStream ms = new MemoryStream();
			MoveCursor(ms, numOfChars);

			Send(ms);
		}

		public void FE(int numOfChars)
		{
			XE(-numOfChars);
		}

		private void WriteAscii(MemoryStream ms, string ca)
		{
			int at = 0;
			while (at < ca.Length)
			{
				ms.WriteByte((byte)ca[at]);
				at++;
			}
		}

		/// <summary>
		/// Inside a line, backspace-space-backspace erases one character. At column 1 it moves up a
		/// line and right by columns - 1 to the last cell, erases it and sets column to the width;
		/// for 80 columns that is ESC [A then ESC [79C.
		/// </summary>
		private void Backspace(MemoryStream ms)
		{
			if (column > 1)
			{
				// just one char before the cursor - BS on middle
				WriteAscii(ms, "\b \b");

				column--;
				return;
			}

			if (row == 1)
			{
				// no char can be deleted - the cursor is in upper left corner
				return;
			}

			// do backspace like char deletion

			WriteAscii(ms, "\x1b[A");
			WriteAscii(ms, "\x1b[" + (columns - 1) + "C");
			WriteAscii(ms, " \b");

			column = columns;

			if (row > 1)
			{
				row--;
			}
		}

		/// <summary>
		/// Moves the cursor numOfChars cells (negative means left), wrapping across lines of width
		/// columns. A single step left inside a line is a plain backspace byte. Otherwise the
		/// target is computed as a linear offset, turned back into row and column, and short
		/// sequences are written for the vertical and then the horizontal difference.
		/// </summary>
		private void MoveCursor(MemoryStream ms, int numOfChars)
		{
			if (numOfChars == 0)
			{
				return;
			}

			if (numOfChars == -1)
			{
				if (column > 1)
				{
					ms.WriteByte(8);

					column--;
					return;
				}
			}

			// compute absolute position of the cursor [from 0]
			int offset = column - 1;
			offset += (row - 1) * columns;
			offset += numOfChars;

			// handle boundaries
			if (row > 0)
			{
				// Clamping to the screen applies only when rows are tracked.
				int maxOffset = columns * rows;
				if (offset < 0)
				{
					offset = 0;
				}

				if (offset >= maxOffset)
				{
					offset = maxOffset - 1;
				}
			}

			// compute new cursor position (row;column), [from 1]
			int newRow;
			int newColumn;

			if (offset >= 0)
			{
				newRow = offset / columns + 1;
				newColumn = offset % columns + 1;
			}
			else
			{
				// Example with columns 80, row 0, column 5 and numOfChars -10: offset is 4 - 80 -
				// 10 = -86, so newRow = -85 / 80 = -1 and newColumn = 80 - 85 % 80 = 75. That
				// writes ESC [A and then ESC [70C.
				newRow = (offset + 1) / columns;
				newColumn = columns - -(offset + 1) % columns;
			}

			int hd = newColumn - column;
			int hr = newRow - row;
			column = newColumn;

			if (row > 0)
			{
				row = newRow;
			}

			if (hr < -1)
			{
				//UpStr
				WriteAscii(ms, "\x1b[" + -hr + "A");
			}
			else if (hr == -1)
			{
				//CurUp1
				WriteAscii(ms, "\x1b[A");
			}
			else if (hr == 1)
			{
				// Landing on column 1 one line down is done with CR LF, which already sets the
				// column, so the horizontal step is skipped.
				if (newColumn == 1)
				{
					//CR & LF - shorter than CurDn1
					WriteAscii(ms, "\r\n");
					return;
				}
				else
				{
					//CurDn1
					WriteAscii(ms, "\x1b[B");
				}
			}
			else if (hr > 1)
			{
				//DownStr
				WriteAscii(ms, "\x1b[" + hr + "B");
			}

			if (hd < -1)
			{
				//LeftStr
				WriteAscii(ms, "\x1b[" + -hd + "D");
				return;
			}
			if (hd == -1)
			{
				//CurBkw1
				ms.WriteByte(8);
				return;
			}
			if (hd == 1)
			{
				//CurFrd1
				WriteAscii(ms, "\x1b[C");
				return;
			}
			if (hd > 1)
			{
				//RightStr
				WriteAscii(ms, "\x1b[" + hd + "C");
				return;
			}
		}

		# region class Output

		/// <summary>
		/// Write input to target output steram, filters escape characters.
		/// </summary>
		private class Output : Rebex.IO.XE
		{
			private bool disposed;
			private readonly KIN shell;

			public Output(KIN shell)
			{
				this.shell = shell;
			}

			public override bool CanRead
			{
				get
				{
					return false;
				}
			}

			public override bool CanSeek
			{
				get
				{
					return false;
				}
			}

			public override bool CanWrite
			{
				get
				{
					return true;
				}
			}

			public override void Flush()
			{
			}

			public override long Length
			{
				get
				{
					throw new NotSupportedException();
				}
			}

			public override long Position
			{
				get
				{
					throw new NotSupportedException();
				}
				set
				{
					throw new NotSupportedException();
				}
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

			/// <summary>
			/// Every write is routed through the shell's NE rewriting.
			/// </summary>
			public override void Write(byte[] buffer, int offset, int count)
			{
				if (disposed)
				{
					throw new ObjectDisposedException("Stream");
				}

				shell.NE(buffer, offset, count);
			}

			/// <summary>
			/// Marks the stream disposed, so later writes throw, and closes the shell's target
			/// stream.
			/// </summary>
			protected override void VY()
			{
				disposed = true;
				shell.CloseTarget();
			}
		}

		# endregion
	}

	# endregion
}
