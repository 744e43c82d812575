/*
 * Holds three stream helpers. FlushingFileStream is a FileStream that flushes after each Seek or
 * Position change, and it fills any growth of the file with zero bytes. LineFilter is a write-only
 * stream that splits the written bytes into lines and hands each one to the abstract ProcessLine.
 * Bytes gather in a MemoryStream until a line break or MaxLineLength is reached. A CR at the end
 * of one Write is held back so that an LF at the start of the next Write can complete the pair.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Security;
using System.Security.Permissions;

#pragma warning disable 1591 // missing XML comment

namespace idwzl
{
	internal class FlushingFileStream : System.IO.FileStream
	{
		#region .ctor and overrides

		public FlushingFileStream(string path, System.IO.FileMode mode, System.IO.FileAccess access, System.IO.FileShare share) : base(path, mode, access, share)
		{
		}

		public override long Position
		{
			get { return base.Position; }
			set
			{
				base.Position = value;
				base.Flush();
			}
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			// An end-relative offset is turned into an absolute one. For example, with Length 100
			// and offset -10, the stream seeks to 90 from Begin.
			if (origin == System.IO.SeekOrigin.End)
			{
				offset = base.Length + offset;
				origin = SeekOrigin.Begin;
			}

			offset = base.Seek(offset, origin);
			base.Flush();
			return offset;
		}

		public override void SetLength(long value)
		{
			// A shrink, or a length equal to the current one, goes straight to the base class.
			if (value <= this.Length)
			{
				base.SetLength(value);
				return;
			}

			// To grow the file, this sets the new length and writes zeros from the old end, then
			// restores the old position. For example, growing from 100 to 10000 bytes writes
			// chunks of 4096, 4096 and 1708 bytes.
			long pos = this.Position;
			long len = this.Seek(0L, System.IO.SeekOrigin.End);
			base.SetLength(value);
			this.Seek(len, System.IO.SeekOrigin.Begin);

			long diff = value - len;
			byte[] buffer = new byte[4096];
			while (diff > 0)
			{
				int len2 = (int)Math.Min((long)buffer.Length, diff);
				this.Write(buffer, 0, len2);
				diff -= len2;
			}

			this.Seek(pos, System.IO.SeekOrigin.Begin);
		}
		#endregion
	}

	internal abstract class LineFilter : bvjkk
	{
		private readonly int maxLineLength;
		private readonly MemoryStream lineBuffer = new MemoryStream();
		private byte lastByte;
		private bool keepLineBreaks;

		protected abstract void ProcessLine(byte[] buffer, int index, int count, bool complete);

		public bool KeepLineBreaks
		{
			get { return this.keepLineBreaks; }
			set { this.keepLineBreaks = value; }
		}

		public int MaxLineLength { get { return this.maxLineLength; } }

		/// <summary>
		/// Every time the buffer reaches maxLineLength, its content goes to ProcessLine with
		/// complete false and the buffer is cleared. The test is strict, so a chunk that exactly
		/// fills the buffer is flushed too. lastByte is updated only when the data fits without
		/// filling the buffer.
		/// </summary>
		private void Append(byte[] buffer, int index, int count)
		{
			while (count > 0)
			{
				int diff = this.maxLineLength - (int)this.lineBuffer.Length;
				if (count < diff)
				{
					this.lineBuffer.Write(buffer, index, count);
					index += count;
					this.lastByte = buffer[index - 1];
					break;
				}

				this.lineBuffer.Write(buffer, index, diff);
				this.FlushLine(false);
				index += diff;
				count -= diff;
			}
		}

		/// <summary>
		/// lastByte is reset so that a CR passed on by a forced flush is never later paired with an
		/// LF.
		/// </summary>
		private void FlushLine(bool complete)
		{
			ProcessLine(this.lineBuffer.GetBuffer(), 0, (int)this.lineBuffer.Length, complete);
			this.lineBuffer.SetLength(0);
			this.lastByte = 0;
		}

		public override void Write(byte[] buffer, int index, int count)
		{
			if (count <= 0)
				return;

			// A CR held from the previous Write is paired here. If this Write starts with LF, the
			// CR is trimmed from the buffer and the line is reported as complete.
			if (this.lastByte == 13)
			{
				if (buffer[index] == 10)
				{
					this.lineBuffer.SetLength(this.lineBuffer.Length - 1);
					this.FlushLine(true);
					index++;
					count--;
				}
			}

			int end = index + count;
			int start = index;

			while (start < end)
			{
				int index3 = start;
				// Each LF found before a CR ends a line. Without KeepLineBreaks the LF is dropped
				// and the line counts as complete. With KeepLineBreaks the LF is kept and complete
				// is false.
				while (buffer[index3] != 13)
				{
					if (buffer[index3] == 10)
					{
						if (!this.KeepLineBreaks)
						{
							this.Append(buffer, start, index3 - start);
							this.FlushLine(true);
						}
						else
						{
							this.Append(buffer, start, index3 - start + 1);
							this.FlushLine(false);
						}

						start = index3 + 1;
					}

					index3++;
					if (index3 >= end)
					{
						this.Append(buffer, start, end - start);
						return;
					}
				}

				// A CR that is the last byte of the call stays in the buffer, waiting for the next
				// Write.
				index3++;
				if (index3 == end)
				{
					this.Append(buffer, start, end - start);
					return;
				}

				// CRLF is dropped and the line is reported complete, whether or not KeepLineBreaks
				// is set.
				if (buffer[index3] == 10)
				{
					this.Append(buffer, start, index3 - start - 1);
					this.FlushLine(true);
				}
				else if (buffer[index3] == 13 && !this.KeepLineBreaks)
				{
					this.Append(buffer, start, index3 - start - 1);
					start = index3;
					continue;
				}
				else
				{
					// A CR followed by any other byte is kept as data, together with that byte.
					this.Append(buffer, start, index3 - start + 1);
				}

				start = index3 + 1;
			}
		}

		public override void Flush()
		{
		}

		/// <summary>
		/// If the buffer holds only a pending CR, this returns without calling ProcessLine or
		/// closing the buffer. Otherwise any leftover bytes are passed on as an incomplete line.
		/// </summary>
		protected override void jemsa()
		{
			if (this.lineBuffer.Length == 1 && this.lineBuffer.GetBuffer()[0] == 13)
			{
				return;
			}

			if (this.lineBuffer.Length > 0)
			{
				this.FlushLine(false);
			}

			this.lineBuffer.Close();
		}

		#region Stream override

		/// <summary>
		/// Returns a value indicating whether the LineFilter supports reading.
		/// </summary>
		public override bool CanRead { get { return false; } }

		/// <summary>
		/// Returns a value indicating whether the LineFilter supports seeking.
		/// </summary>
		public override bool CanSeek { get { return false; } }

		/// <summary>
		/// Returns a value indicating whether the LineFilter supports writing.
		/// </summary>
		public override bool CanWrite { get { return true; } }

		/// <summary>
		/// Gets the length in bytes of the stream. Not supported on LineFilter.
		/// </summary>
		public override long Length { get { throw new NotSupportedException(); } }

		/// <summary>
		/// Gets or sets the position within the current stream.
		/// </summary>
		public override long Position
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		/// <summary>
		/// Reads a block of bytes from LineFilter and writes the data in a given buffer. Not supported.
		/// </summary>
		public override int Read(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Sets the position within the current LineFilter. Not supported.
		/// </summary>
		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Sets the length of LineFilter. Not supported.
		/// </summary>
		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		#endregion

		#region .ctor

		/// <summary>
		/// The accepted range is 74 through 16777216 bytes.
		/// </summary>
		public LineFilter(int maxLineLength)
		{
			if (maxLineLength < 74 || maxLineLength > 0x1000000)
				throw new ArgumentOutOfRangeException("maxLineLength");

			this.maxLineLength = maxLineLength;
		}

		public LineFilter()
			: this(65536)
		{
		}

		#endregion
	}

	internal class FilterException : InvalidOperationException
	{
		public FilterException(string message)
			: base(message)
		{
		}

		public FilterException(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
#pragma warning restore
