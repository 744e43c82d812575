namespace Rebex.IO.Compression {
	using System;
	using System.IO;

	/// <summary>
	/// [Internal] Reads archive data from a stream. It adds ability to read from the <see cref="Stream"/> in 'copy blocks'.
	/// </summary>
	internal class RDE : StreamWrapper {
		#region Constants

		/// <summary>
		/// Maximal size of the buffer to allocate when copying <see cref="IArchiveItem"/>.
		/// </summary>
		private const int MaximumBufferSize = 1024 * 1024; // 1 MByte

		#endregion

		public RDE(Stream stream, bool leaveOpen)
			: base(stream) {
			if (stream == null) {
				throw new ArgumentNullException("stream", "Stream cannot be null.");
			}
			this.fileStream = stream;
			this.leaveOpen = leaveOpen;
		}

		/// <summary>
		/// Gets the number of bytes from the the specified <see cref="Position"/> until the end of the stream.
		/// </summary>
		public virtual long Remaining {
			get {
				return Length - Position;
			}
		}

		/// <summary>
		/// Reads <paramref name="count"/> bytes from the current stream and advances the position within the stream by the number of bytes read. If the end of the stream is reached before all bytes are read, <value>false</value> is returned.
		/// </summary>
		/// <param name="buffer">Buffer to read into.</param>
		/// <param name="offset">First buffer position to read into.</param>
		/// <param name="count">Number of bytes to read.</param>
		/// <exception cref="IOException">An error occurred while reading the stream.</exception>
		public virtual bool TryRead(byte[] buffer, int offset, int count) {
			// Read may return fewer bytes than asked, so this loops until count bytes arrive, and
			// firstCount - count is how many are already in the buffer. A return of 0 means end of
			// stream. On false, the bytes read so far stay consumed and the position has moved. A
			// count of 0 returns true without reading.
			int firstCount = count;
			while (count > 0) {
				int read = Read(buffer, offset + firstCount - count, count);
				if (read <= 0) {
					return false;
				}
				count -= read;
			}
			return true;
		}

		/// <summary>
		/// Reads <paramref name="count"/> bytes from the stream to the internal buffer.
		/// </summary>
		/// <param name="count">Number of bytes to read.</param>
		/// <exception cref="IOException">An error occurred while reading the stream.</exception>
		protected void ReadBlock(int count) {
			// Reads into internalBuffer, which CopyBlock allocates, so count must not exceed its
			// length.
			ReadBlock(internalBuffer, 0, count);
		}

		/// <summary>
		/// Reads <paramref name="count"/> bytes from the stream to the specified buffer.
		/// </summary>
		/// <param name="buffer">Buffer to read into.</param>
		/// <param name="offset">First buffer position to read into.</param>
		/// <param name="count">Number of bytes to read.</param>
		/// <exception cref="IOException">An error occurred while reading the stream.</exception>
		protected void ReadBlock(byte[] buffer, int offset, int count) {
			if (!TryRead(buffer, offset, count)) {
				throw new EndOfStreamException("Unable to read beyond the end of the stream.");
			}
		}

		/// <summary>
		/// It reads <paramref name="length"/> data from <paramref name="fromPos"/> and writes it to <paramref name="toPos"/>.
		/// </summary>
		/// <param name="fromPos">Position of the first byte to read.</param>
		/// <param name="toPos">Position of the first byte to overwrite.</param>
		/// <param name="length">Number of bytes to copy.</param>
		public void CopyBlock<T>(JobProgressHelper<T> progress, T target, long fromPos, long toPos, long length) where T : EventArgs {
			if (length == 0) {
				return;
			}
			// The buffer is always 1 MB, and a smaller or missing buffer is replaced.
			if (internalBuffer == null || internalBuffer.Length < MaximumBufferSize) {
				internalBuffer = new byte[MaximumBufferSize];
			}
			// Direction matters when the ranges overlap. Moving data to higher positions over
			// itself (e.g. 3 MB from 0 to 100) must copy from the end, or the first write
			// overwrites source bytes not yet read. Moving to lower positions copies forward,
			// since each write lands below the unread source. Equal positions copy nothing.
			if (fromPos < toPos) {
				if (fromPos + length <= toPos) {
					CopyBlockFromBeginning(progress, target, fromPos, toPos, length);
				} else {
					CopyBlockFromEnd(progress, target, fromPos, toPos, length);
				}
			}
			else if (fromPos > toPos) {
				CopyBlockFromBeginning(progress, target, fromPos, toPos, length);
			}

		}

		/// <summary>
		/// [Internal] A helper method for <see cref="CopyBlock{T}"/> using backward copying.
		/// </summary>
		/// <param name="fromPos">Source position.</param>
		/// <param name="toPos">Destination position.</param>
		/// <param name="length">Length to copy.</param>
		private void CopyBlockFromEnd<T>(JobProgressHelper<T> progress, T target, long fromPos, long toPos, long length) where T : EventArgs {
			do {
				// Chunks are taken from the end backward, and only the last one processed, at
				// fromPos, can be short. E.g. 2.5 MB copies [1.5, 2.5), then [0.5, 1.5), then [0,
				// 0.5) MB. This needs length > 0, which CopyBlock ensures.
				int maxRead = length < internalBuffer.Length ? (int) length : internalBuffer.Length;
				length -= maxRead;

				// Seek before both the read and the write, because each one moves the shared
				// position.
				Seek(fromPos + length, SeekOrigin.Begin);
				ReadBlock(maxRead);
				Seek(toPos + length, SeekOrigin.Begin);
				Write(internalBuffer, 0, maxRead);
				if (progress != null) {
					progress.Report(target, maxRead);
				}
			} while (length > 0);
		}

		/// <summary>
		/// [Internal] A helper method for <see cref="CopyBlock{T}"/> using ordinary forward copying.
		/// </summary>
		/// <param name="fromPos">Source position.</param>
		/// <param name="toPos">Destination position.</param>
		/// <param name="length">Length to copy.</param>
		private void CopyBlockFromBeginning<T>(JobProgressHelper<T> progress, T target, long fromPos, long toPos, long length) where T : EventArgs {
			long sum = 0;

			do {
				// sum counts the bytes already copied, and only the final chunk can be shorter
				// than the buffer.
				int maxRead = length - sum < internalBuffer.Length ? (int) (length - sum) : internalBuffer.Length;
				Seek(fromPos + sum, SeekOrigin.Begin);
				ReadBlock(maxRead);
				Seek(toPos + sum, SeekOrigin.Begin);
				Write(internalBuffer, 0, maxRead);
				sum += maxRead;
				if (progress != null) {
					progress.Report(target, maxRead);
				}
			} while (sum < length);
		}

		#region Stream overriding

		/// <summary>
		/// Gets or sets a value - the current position inside the stream.
		/// </summary>
		/// <exception cref="NotSupportedException">Stream does not support seeking.</exception>
		public override long Position {
			get {
				return fileStream.Position;
			}
			set {
				fileStream.Position = value;
			}
		}

		/// <summary>
		/// Sets the position inside the stream. Not all stream support seeking.
		/// </summary>
		/// <param name="offset">Offset to seek.</param>
		/// <param name="origin">Origin of seek.</param>
		/// <returns>Resulting position inside the stream.</returns>
		public override long Seek(long offset, SeekOrigin origin) {
			return fileStream.Seek(offset, origin);
		}

		/// <summary>
		/// Changes the length of the stream.
		/// </summary>
		/// <param name="value">New stream length.</param>
		public override void SetLength(long value) {
			fileStream.SetLength(value);
		}

		#endregion

		#region IDisposable Methods

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="Stream"/>
		/// and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">
		/// <value>True</value> to release both managed and unmanaged resources; <value>false</value> to release only unmanaged resources.
		/// </param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (leaveOpen) {
					// With leaveOpen the caller's stream is detached rather than closed, so later
					// calls go to NullStream.Instance.
					fileStream = NullStream.Instance;
				}
				else {
					fileStream.Close();
				}
			}
		}
		#endregion

		#region Protected Members

		/// <summary>
		/// The stream used internally.
		/// </summary>
		protected Stream fileStream;

		/// <summary>
		/// Whether the underlying stream is left open on dispose.
		/// </summary>
		protected readonly bool leaveOpen;

		/// <summary>
		/// Buffer used for copying blocks.
		/// </summary>
		protected byte[] internalBuffer;

		#endregion
	}
}
