/*
 * Presents a window of a wrapped stream, starting at _offset and _length bytes long, as a stream
 * of its own. Position is reported relative to the window start, and reads stop at the window end.
 */
using System;
using System.IO;

namespace Rebex.IO.Compression {

	internal class SegmentStream : ArchiveStream {
		private long _offset;
		private long _length;

		public SegmentStream(Stream baseStream, long length, bool leaveOpen)
			: this(baseStream, baseStream.Position, length, leaveOpen) {
		}

		public SegmentStream(Stream baseStream, long offset, long length, bool leaveOpen)
			: base(baseStream, leaveOpen) {
			this.SetSegment(offset, length);
		}

		public override long Position {
			get { return base.Position - this._offset; }
		}


		public override long Length {
			get { return this._length; }
		}

		/// <summary>
		/// Only changes the bounds and does not move the wrapped stream.
		/// </summary>
		public void SetSegment(long offset, long length) {
			this._offset = offset;
			this._length = length;
		}

		public override long HostSegmentRemaining {
			get {
				long position = this.Position;
				// A position before the window, or at or past its end, yields 0, so Read returns 0
				// there. For example, with offset 100, length 50 and base position 140, Position
				// is 40 and 10 bytes remain.
				if (position < 0 || position >= this._length) {
					return 0L;
				}
				return this._length - position;
			}
		}


		public override int Read(byte[] buffer, int offset, int count) {
			long remaining = this.HostSegmentRemaining;
			if (count > remaining) {
				count = (int)remaining;
			}
			if (count == 0) {
				return 0;
			}
			return base.Read(buffer, offset, count);
		}


		public override void SetLength(long value) {
			throw new NotSupportedException();
		}
	}
}
