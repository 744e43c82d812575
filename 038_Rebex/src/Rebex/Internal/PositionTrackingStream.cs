/*
 * Wraps another stream and keeps its own position count, moved by each read, write and seek, so
 * Position can be answered even when the inner stream cannot seek. For a non-seekable stream it
 * learns where the data ends when a read first finds nothing. From then on it refuses reads past
 * that point. Seeks on a seekable stream are resolved by ResolvePosition and ComputeSeek.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Rebex.Internal
{
	internal class PositionTrackingStream : StreamBase
	{
		private const int UnknownEnd = -1;

		private readonly Stream innerStream;

		private readonly bool ownsInnerStream;

		private long position;

		/// <summary>
		/// End offset learned from a read that found no data, from SetLength, or extended by
		/// writes; -1 while unknown.
		/// </summary>
		private long knownEnd;

		public override bool CanRead
		{
			get
			{
				return this.innerStream.CanRead;
			}
		}

		public override bool CanSeek
		{
			get
			{
				return this.innerStream.CanSeek;
			}
		}

		public override bool CanWrite
		{
			get
			{
				return this.innerStream.CanWrite;
			}
		}

		public override long Length
		{
			get
			{
				return this.innerStream.Length;
			}
		}

		public override long Position
		{
			get
			{
				return this.position;
			}
			set
			{
				this.innerStream.Position = value;
				// Read back from the inner stream so the tracked value matches wherever it
				// actually landed.
				this.position = this.innerStream.Position;
			}
		}

		internal Stream InnerStream
		{
			get
			{
				return this.innerStream;
			}
		}

		public PositionTrackingStream(Stream innerStream, bool ownsInnerStream)
		{
			if (innerStream == null)
			{
				throw new ArgumentNullException("innerStream");
			}
			this.innerStream = innerStream;
			// A non-seekable stream gives no position to start from, so counting starts at 0.
			this.position = (this.innerStream.CanSeek ? this.innerStream.Position : 0L);
			this.knownEnd = -1L;
			this.ownsInnerStream = ownsInnerStream;
		}

		public override int ReadByte()
		{
			// Only a position already past a known end or past Length answers end-of-stream here,
			// without calling the inner stream.
			if (!this.IsWithinBounds(this.position))
			{
				return -1;
			}
			int num = this.innerStream.ReadByte();
			if (num < 0)
			{
				this.knownEnd = this.position;
			}
			else
			{
				this.position += 1L;
			}
			return num;
		}

		public override void Flush()
		{
			this.innerStream.Flush();
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			if (!this.CanSeek)
			{
				// Without seeking, only an absolute target at or beyond a learned end is honoured,
				// by moving the counter alone; e.g. knownEnd 40 and Seek(50, Begin) set position
				// to 50.
				if (origin != SeekOrigin.Begin || this.knownEnd == -1L || offset < this.knownEnd)
				{
					throw new NotSupportedException();
				}
				this.position = offset;
				return this.position;
			}
			ValueTriple<long, SeekOrigin, long> seek = this.ComputeSeek(offset, origin);
			this.innerStream.Seek(seek.First, seek.Second);
			this.position = seek.Third;
			return this.position;
		}

		public override void SetLength(long value)
		{
			this.innerStream.SetLength(value);
			this.knownEnd = value;
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (!this.IsWithinBounds(this.position))
			{
				return 0;
			}
			int num = this.innerStream.Read(buffer, offset, count);
			if (num <= 0)
			{
				this.knownEnd = this.position;
			}
			else
			{
				this.position += num;
			}
			return num;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			this.innerStream.Write(buffer, offset, count);
			this.position += count;
			// A write only extends an end that is already known; an unknown end stays -1.
			if (this.knownEnd > -1L && this.position > this.knownEnd)
			{
				this.knownEnd = this.position;
			}
		}

		protected override void DisposeCore()
		{
			base.DisposeCore();
			if (this.ownsInnerStream)
			{
				this.innerStream.Dispose();
			}
		}

		[Conditional("DEBUG")]
		private void CheckPosition()
		{
			if (!this.CanSeek)
			{
				return;
			}
			this.IsWithinBounds(this.position);
		}

		private bool IsWithinBounds(long target)
		{
			// Seekable streams compare against Length; non-seekable ones accept any target until
			// an end is known.
			return (this.CanSeek && target <= this.Length) || (!this.CanSeek && (this.knownEnd == -1L || target <= this.knownEnd));
		}

		private ValueTriple<long, SeekOrigin, long> ComputeSeek(long offset, SeekOrigin origin)
		{
			long num = this.ResolvePosition(offset, origin);
			if (!this.IsWithinBounds(num))
			{
				// A target past Length moves the inner stream to its end while Position reports
				// the target; e.g. Length 100 and Seek(150, Begin) leave the inner stream at 100
				// and Position at 150.
				return ValueTriples.Create<long, SeekOrigin, long>(0L, SeekOrigin.End, num);
			}
			return ValueTriples.Create<long, SeekOrigin, long>(num, SeekOrigin.Begin, num);
		}

		private long ResolvePosition(long offset, SeekOrigin origin)
		{
			long num = this.position;
			SeekOrigin seekOrigin = origin;
			if (seekOrigin != SeekOrigin.Begin)
			{
				if (seekOrigin != SeekOrigin.Current)
				{
					if (seekOrigin == SeekOrigin.End)
					{
						// E.g. Length 100 and offset -5 give 95; an origin outside the three
						// values keeps the current position.
						num = this.Length + offset;
					}
				}
				else
				{
					num += offset;
				}
			}
			else
			{
				num = offset;
			}
			return num;
		}
	}
}
