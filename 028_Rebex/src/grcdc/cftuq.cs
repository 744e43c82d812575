/*
 * Translates bytes written to a write-only stream into terminal output of a set width and height,
 * tracking the cursor column so that tabs, wraps, backspaces and deletes can be rendered with
 * cursor-movement strings. Bytes written through rjnni reach zupnb. zupnb passes them through
 * unchanged until lzjxl sets a terminal type; after that it rewrites control bytes into a
 * MemoryStream and sends the result with one write_raw call. Public methods such as uyfwt, rfntb,
 * xbxeb and fhgyf write their own control strings and keep cursor_x and cursor_y in step with what
 * they wrote. The destination stream is fetched from the context on the first write and closed
 * when rjnni is disposed.
 */
namespace grcdc
{
using System;
using System.IO;
using System.Text;

class cftuq
{
		readonly fccli context;

		/// <summary>
		/// Destination stream; it stays null until the first write fetches it from context.hhnzs(),
		/// and close_output does nothing while it is null.
		/// </summary>
		Stream output;

		Stream stream;

		string browse;

		int width;

		int height;

		/// <summary>
		/// 1-based cursor column; zupnb wraps to a new line as soon as a printable byte is written
		/// at column width.
		/// </summary>
		int cursor_x;

		/// <summary>
		/// Cursor row; while it is 0, line_break never increments it and move_cursor neither clamps
		/// nor updates it.
		/// </summary>
		int cursor_y;

		/// <summary>
		/// Filled by xbxeb and copied back by fhgyf, so a restore returns to the most recent save
		/// only.
		/// </summary>
		int save_cursor_x;

		int save_cursor_y;

		public Stream rjnni
		{
				get
				{
						return stream;
				}
		}

		public string ugytw
		{
				get
				{
						return browse;
				}
		}

		public cftuq(fccli context)
		{
				this.cursor_x = 1;
				this.cursor_y = 0;
				this.context = context;
				stream = new output_stream(this);
		}

		private void write_raw(
				byte[] buffer,
				int offset,
				int count)
		{
				// The destination is cached in output after it is first fetched, so later writes
				// reuse it.
				Stream s = output;
				if (s == null)
				{
						output = s = context.hhnzs();
				}
				s.Write(buffer,
						offset,
						count);
		}

		private void close_output()
		{
				Stream s = output;
				if (s == null)
				{
						return;
				}
				s.Close();
		}

		private void write_buffer(MemoryStream buffer)
		{
				if (buffer.Length == 0)
				{
						return;
				}
				// GetBuffer returns the whole backing array, which can be longer than the data, so
				// the count comes from Length.
				write_raw(buffer.GetBuffer(),
						0,
						(int) buffer.Length);
		}

		private void write_text(string txt)
		{
				if (txt.Length == 0)
				{
						return;
				}
				// Encoding.ASCII replaces any character above 127 with '?'.
				byte[] buffer
						= Encoding.ASCII
						.GetBytes(txt);
				write_raw(buffer,
						0,
						buffer.Length);
		}

		/// <summary>
		/// Until type is non-null, zupnb does no translation. move_cursor divides by width, so
		/// width must be positive before any cursor move is requested.
		/// </summary>
		public void lzjxl(
				string type,
				int width,
				int height)
		{
				this.browse = type;
				this.width = width;
				this.height = height;
		}

		public void zupnb(
				byte[] buffer,
				int offset,
				int count)
		{
				if (count == 0)
				{
					return;
				}

				// With no terminal type set, the bytes go out untouched and the cursor fields are
				// not updated.
				if (browse == null)
				{
						write_raw(buffer,
								offset,
								count);
					return;
				}

				// Translated output is collected here so that the whole call ends in a single
				// write.
				MemoryStream data = new MemoryStream();

				for (int i = 0; i < count; i++)
				{
						byte c = buffer[offset + i];

						switch (c)
						{
							// Backspace moves one column left; at column 1 move_cursor instead
							// emits strings that reach the last column of the previous row.
							case 8:
							move_cursor(
									data,
									-1);
							continue;

							// A tab becomes four spaces: three here plus the space written below
							// as c. From column 1 on a wide enough row, the cursor ends at column
							// 5.
							case 9:
							data.WriteByte(
									(byte) ' ');
							data.WriteByte(
									(byte) ' ');
							data.WriteByte(
									(byte) ' ');
							cursor_x += 3;
							c = 32;
							break;

							// A vertical tab (11) gets only a line feed; a line feed (10) also
							// gets a carriage return before it.
							case 10:
							case 11:
							line_break(data, c);
							continue;

							case 12:
							cursor_x = 1;
							cursor_y = 0;
							data.WriteByte(
									(byte) '\f');
							continue;

							case 13:
							cursor_x = 1;
							data.WriteByte(
									(byte) '\r');
							continue;

							// An escape byte is written as a space and advances the cursor like
							// any printable byte.
							case 27:
							c = (byte)' ';
							break;

							// DEL is not written; erase_back removes the previous character
							// instead.
							case 127:
							erase_back(data);
							continue;
					} // switch

					// Every byte not consumed above is written, including other control bytes
					// below 32, but only bytes 32 and up move the cursor.
					data.WriteByte(c);

					// Advance cursor position
					if (c < 32)
					{
						continue;
					}

					// Writing at the last column wraps: with width 80, the byte at column 80 is
					// followed by CR LF, and cursor_x returns to 1.
					if (cursor_x >= width)
					{
						line_break(data, c);
					}
					else
					{
						cursor_x++;
					}
				} // for

				write_raw(data.GetBuffer(),
						0,
						(int) data.Length);
		}

		/// <summary>
		/// Moves to column 1, and to the next row only when the row is tracked and still below
		/// height, so the row never exceeds height.
		/// </summary>
		private void line_break(MemoryStream data, byte c)
		{
				cursor_x = 1;
				if (cursor_y > 0
						&& cursor_y < height)
				{
						cursor_y++;
				}
				if (c != 11)
				{
						data.WriteByte(
								(byte) '\r');
				}
				data.WriteByte(
						(byte) '\n');
		}

		public void jjgjy()
		{
			write_text(cf.cu(28991));
			cursor_x = 0;
			cursor_y = 0;
		}

		public void xbxeb()
		{
			write_text(cf.cu(29383));
			// fhgyf later copies these values back into the cursor fields.
			save_cursor_x = cursor_x;
			save_cursor_y = cursor_y;
		}

		public void fhgyf()
		{
			cursor_x = save_cursor_x;
			cursor_y = save_cursor_y;
			write_text(cf.cu(29379));
		}

		public void uauvo()
		{
			write_text(cf.cu(29391));
		}

		public void rfntb()
		{
			MemoryStream buffer
					= new MemoryStream();
			erase_back(buffer);
			write_buffer(buffer);
		}

		/// <summary>
		/// lines is a linear character offset, not a row count: move_cursor adds it to a position
		/// that runs across rows of width columns.
		/// </summary>
		public void uyfwt(int lines)
		{
			MemoryStream buffer
					= new MemoryStream();
			move_cursor(buffer, lines);
			write_buffer(buffer);
		}

		public void mzkru(int lines)
		{
			// Negates the offset before passing it on.
			uyfwt(-lines);
		}

		void append_text(MemoryStream buffer,
				string s)
		{
				for (int i = 0; i < s.Length; i++)
				{
					buffer.WriteByte(
						(byte) s[i]);
				}
		}

		/// <summary>
		/// Inside a row, one string steps back one column. At column 1 on row 1, nothing is
		/// written. Otherwise three strings are written, the middle one holding width - 1 (79 for
		/// width 80); cursor_x is set to the last column, and a tracked row above 1 steps back by
		/// one.
		/// </summary>
		private void erase_back(MemoryStream buffer)
		{
			if (cursor_x > 1)
			{
					append_text(buffer,
							cf.cu(29386));
					cursor_x--;
					return;
			}

			if (cursor_y == 1)
			{
					return;
			}

			append_text(buffer, cf.cu(29398));
			append_text(buffer, cf.cu(29394) + (width - 1).ToString() + cf.cu(29407));
			append_text(buffer, cf.cu(29405));
			cursor_x = width;
			if (cursor_y > 1)
			{
					cursor_y--;
			}
		}

		/// <summary>
		/// Turns the cursor into a linear position, adds offset, turns the result back into a row
		/// and column, and then emits a vertical move followed by a horizontal move for the
		/// difference.
		/// </summary>
		private void move_cursor(MemoryStream buffer,
				int offset)
		{
				if (offset == 0)
				{
						return;
				}

				// A single step back within a row is written as a plain backspace byte.
				if (offset == -1 && cursor_x > 1)
				{
						buffer.WriteByte((byte) 8);
						cursor_x--;
						return;
				}

				// The position is 0-based across rows. For cursor_x 5, cursor_y 0, width 80 and
				// offset -10, it is 4 - 80 - 10 = -86.
				int position = cursor_x - 1;
				position += (cursor_y - 1) * width;
				position += offset;

				// Clamping to the screen area applies only while the row is tracked.
				if (cursor_y > 0)
				{
						int size = width * height;
						if (position < 0)
						{
								position = 0;
						}
						if (position >= size)
						{
								position = size - 1;
						}
				}

				int row;
				int column;
				if (position >= 0)
				{
						row = position / width + 1;
						column = position % width + 1;
				}
				else
				{
						// A negative position lies before the base row. For -86, C# truncating
						// division gives row -85 / 80 = -1 and column 80 - 85 % 80 = 75, so dx is
						// 70 and dy is -1.
						row = (position + 1) / width;
						column = width - (-(position + 1)) % width;
				}

				int dx = column - cursor_x;
				int dy = row - cursor_y;
				cursor_x = column;
				// cursor_x always takes the new column, but cursor_y changes only when it is
				// tracked.
				if (cursor_y > 0)
				{
						cursor_y = row;
				}

				if (dy < -1)
				{
						append_text(buffer, cf.cu(29394) + (-dy).ToString() + cf.cu(29402));
				}
				else if (dy == -1)
				{
						append_text(buffer, cf.cu(29398));
				}
				else if (dy == 1)
				{
						// A move one row down that lands on column 1 is covered by a single
						// string, so the horizontal step is skipped.
						if (column == 1)
						{
								append_text(buffer, cf.cu(29400));
								return;
						}
						append_text(buffer, cf.cu(29413));
				}
				else if (dy > 1)
				{
						append_text(buffer, cf.cu(29394) + dy.ToString() + cf.cu(29409));
				}

				// A distance of 1 uses a fixed string or a backspace byte; larger distances put
				// the count inside the string.
				if (dx < -1)
				{
						append_text(buffer, cf.cu(29394) + (-dx).ToString() + cf.cu(29423));
						return;
				}

				if (dx == -1)
				{
						buffer.WriteByte((byte) 8);
						return;
				}

				if (dx == 1)
				{
						append_text(buffer, cf.cu(29421));
						return;
				}

				if (dx > 1)
				{
						append_text(buffer, cf.cu(29394) + dx.ToString() + cf.cu(29407));
				}
		}

		/// <summary>
		/// Write-only stream handed out by rjnni. Each Write is forwarded to zupnb, and disposal
		/// closes the owner's destination stream.
		/// </summary>
		private class output_stream : Rebex.InternalStreamBase
		{
				bool disposed;

				readonly cftuq owner;

				public output_stream(cftuq owner)
				{
						this.owner = owner;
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

				public override void Write(byte[] buffer, int offset, int count)
				{
						// Writes after disposal throw ObjectDisposedException instead of reaching
						// a closed destination.
						if (disposed)
						{
								throw new ObjectDisposedException(cf.cu(29417));
						}
						owner.zupnb(buffer, offset, count);
				}

				protected override void OnDispose()
				{
						disposed = true;
						owner.close_output();
				}
		}
}
}
