/*
 * Adds exact-length reads and in-place moving of byte ranges on top of a wrapped stream.
 * TryReadExactly loops over Read until the requested count arrives, and ReadExactly turns a short
 * read into an EndOfStreamException. Derived readers and MoveData rely on both. MoveData grows the
 * shared WorkBuffer to at least 1 MiB and picks a copy direction so that overlapping ranges are
 * not overwritten before they are read.
 */
using System;
using System.IO;

namespace Rebex.IO.Compression {

	internal class ArchiveStream : DG {
		private const int CopyBufferSize = 1048576;

		protected readonly bool _leaveOpen;

		protected byte[] WorkBuffer;

		public ArchiveStream(Stream stream, bool leaveOpen)
			: base(stream) {
			if (stream == null) {
				throw new ArgumentNullException("stream", "Stream cannot be null.");
			}

			_leaveOpen = leaveOpen;
		}

		public virtual long HostSegmentRemaining {
			get { return this.Length - this.Position; }
		}


		public virtual bool TryReadExactly(byte[] buffer, int offset, int count) {
			int total = count;
			while (count > 0) {
				// offset + total - count is the next unfilled slot. After asking for 10 bytes and
				// getting 4, the next read starts at offset + 4 and asks for 6.
				int read = this.Read(buffer, offset + total - count, count);
				if (read <= 0) {
					return false;
				}
				count -= read;
			}
			return true;
		}

		protected void ReadExactly(int count) {
			this.ReadExactly(this.WorkBuffer, 0, count);
		}

		protected void ReadExactly(byte[] buffer, int offset, int count) {
			if (!this.TryReadExactly(buffer, offset, count)) {
				throw new EndOfStreamException("Unable to read beyond the end of the stream.");
			}
		}

		public void MoveData<T>(BUW<T> progress, T progressArg, long srcOffset, long dstOffset, long length) {
			if (length == 0L) {
				return;
			}
			if (this.WorkBuffer == null || this.WorkBuffer.Length < CopyBufferSize) {
				this.WorkBuffer = new byte[CopyBufferSize];
			}
			// When the destination starts inside the source range, a forward copy would overwrite
			// source bytes not yet read, so the copy runs from the end. With src 0, dst 5 and
			// length 10 the ranges overlap and CopyBackward is used. With dst 20 the copy goes
			// forward.
			if (srcOffset < dstOffset) {
				if (srcOffset + length <= dstOffset) {
					this.CopyForward(progress, progressArg, srcOffset, dstOffset, length);
				} else {
					this.CopyBackward(progress, progressArg, srcOffset, dstOffset, length);
				}
			} else if (srcOffset > dstOffset) {
				this.CopyForward(progress, progressArg, srcOffset, dstOffset, length);
			}
		}

		private void CopyBackward<T>(BUW<T> progress, T progressArg, long srcOffset, long dstOffset, long length) {
			do {
				int chunk = length < this.WorkBuffer.Length ? (int)length : this.WorkBuffer.Length;
				// Chunks are taken from the tail, and length is reduced first so that it becomes
				// the offset of the current chunk within the range.
				length -= chunk;
				long readPosition = this.Seek(srcOffset + length, SeekOrigin.Begin);
				this.ReadExactly(chunk);
				long writePosition = this.Seek(dstOffset + length, SeekOrigin.Begin);
				this.Write(this.WorkBuffer, 0, chunk);
				if (progress != null) {
					progress.PH(progressArg, chunk);
				}
			} while (length > 0L);
		}

		private void CopyForward<T>(BUW<T> progress, T progressArg, long srcOffset, long dstOffset, long length) {
			long copied = 0L;
			do {
				int chunk = (length - copied) < this.WorkBuffer.Length ? (int)(length - copied) : this.WorkBuffer.Length;
				long readPosition = this.Seek(srcOffset + copied, SeekOrigin.Begin);
				this.ReadExactly(chunk);
				long writePosition = this.Seek(dstOffset + copied, SeekOrigin.Begin);
				this.Write(this.WorkBuffer, 0, chunk);
				copied += chunk;
				if (progress != null) {
					progress.PH(progressArg, chunk);
				}
			} while (copied < length);
		}

		protected override void VW() {
			// With _leaveOpen set, WW is called in place of the base VW.
			if (this._leaveOpen) {
				this.WW();
			} else {
				base.VW();
			}
		}
	}
}
