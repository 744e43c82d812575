namespace Rebex.IO.Compression.Streams {
	using System;
	using System.IO;
	using System.Threading;
	using Rebex;
	using Rebex.IO.Compression;

	/// <summary>
	/// Represents a block compression done by <see cref="MultiThreadedCompressor"/>.
	/// </summary>
	internal class BlockCompressor {
		/// <summary>
		/// Each block passes from Idle to Compressing (worker running) to Taken (output being read)
		/// and back to Idle.
		/// </summary>
		private WRW m_state;
		private readonly int m_inputBlockSize;
		private readonly WH m_transform;
		private readonly MemoryStream m_input;
		private readonly ManualResetEvent m_inputProcessed;
		private Exception m_exception;
		private byte[] m_buffer;
		private int m_readPosition;
		private int m_bufferCount;

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		/// <param name="transform">Transformation used to compress blocks.</param>
		/// <param name="inputBlockSize">The size of a single block to be compressed.</param>
		public BlockCompressor(WH transform, int inputBlockSize) {
			this.m_inputBlockSize = inputBlockSize;
			this.m_transform = transform;
			this.m_input = new MemoryStream();
			this.m_inputProcessed = new ManualResetEvent(false);
			// The initial output buffer is a quarter of the block size; DoCompression grows it as
			// needed.
			this.m_buffer = new byte[this.m_inputBlockSize / 4];
		}

		/// <summary>
		/// Queues the data to be compressed.
		/// </summary>
		/// <param name="input">A byte array containing the data.</param>
		/// <param name="inputOffset">The offset of the data in array.</param>
		/// <param name="inputCount">Number of bytes to be processed.</param>
		/// <param name="flushMode">Flush mode to be used for processing.</param>
		/// <returns><c>true</c> if more input is needed; <c>false</c> if the compression of the block has started.</returns>
		public bool Enqueue(byte[] input, int inputOffset, int inputCount, FH flushMode) {
			if (this.m_state != WRW.Idle)
				throw new InvalidOperationException("Invalid state.");

			// feed input into memory and wait until we have one memory block
			m_input.Write(input, inputOffset, inputCount);

			// Input is accumulated until a full block is present, unless a flush is requested.
			if (flushMode == FH.None && m_input.Length < m_inputBlockSize) {
				// not enough data to be compressed yet
				return true;
			}

			m_state = WRW.Compressing;

			// runs the compression process in another thread
			TB.FC(() => DoCompression(flushMode == FH.Finish ? FH.Finish : FH.FullFlush));
			return false;
		}

		/// <summary>
		/// Compresses the queued input.
		/// </summary>
		/// <param name="o">Flush mode to be used for processing.</param>
		private void DoCompression(object o) {
			try {
				FH flushMode = (FH)o;

				// GetBuffer avoids a copy; only the first Length bytes are valid input.
				m_transform.QV(m_input.GetBuffer(), 0, (int)m_input.Length, flushMode);
				m_readPosition = m_bufferCount = 0;

				while (m_transform.YV == AH.MoreOutput) {
					// The buffer grows by 64 KiB whenever less than 32 KiB of free space remains
					// before the next output call.
					if (m_buffer.Length - m_bufferCount < 32768) {
						byte[] newBuffer = new byte[m_buffer.Length + 65536];
						m_buffer.CopyTo(newBuffer, 0);
						m_buffer = newBuffer;
					}

					// fill output buffer
					m_bufferCount += m_transform.DV(m_buffer, m_bufferCount, m_buffer.Length - m_bufferCount);
				}
				
				m_transform.WL();
				// The memory stream is reused for the next block, so it is emptied only after the
				// transform has finished with it.
				m_input.SetLength(0);
			} catch (Exception ex) {
				// store exception for later rethrow in the ReadOutput method
				m_exception = ex;
			} finally {
				// signal that operation has been completed
				bool x = m_inputProcessed.Set();
			}
		}

		/// <summary>
		/// Reads compressed data. This method will wait for compression thread to fully compress data if the compression process hasn't finished yet.
		/// </summary>
		/// <param name="buffer">The buffer to store the compressed data to.</param>
		/// <param name="offset">The position in buffer to store the data to.</param>
		/// <param name="count">Number of bytes to be copied.</param>
		/// <param name="isEndOfStream">Whether we have finished reading the compressed data.</param>
		/// <returns>Number of bytes copied.</returns>
		internal int ReadOutput(byte[] buffer, int offset, int count, out bool isEndOfStream) {
			// wait for compression
			if (m_state == WRW.Compressing) {
				// Resetting right after the wait keeps this signal from satisfying the wait for
				// the next block.
				bool x = m_inputProcessed.WaitOne();
				bool y = m_inputProcessed.Reset();
				m_state = WRW.Taken;
			} else if (m_state != WRW.Taken) {
				throw new InvalidOperationException("Invalid state.");
			}

			// rethrow stored exception
			if (m_exception != null)
				throw m_exception;

			count = Math.Min(count, m_bufferCount - m_readPosition);

			Array.Copy(m_buffer, m_readPosition, buffer, offset, count);

			m_readPosition += count;
			// The block becomes Idle only when all of its output has been copied out.
			if (m_readPosition == m_bufferCount) {
				m_state = WRW.Idle;
				isEndOfStream = true;
			} else {
				isEndOfStream = false;
			}

			return count;
		}
	}
}
