namespace Rebex.IO.Compression.Streams {

	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Provides a wrapper that uses multiple threads to compress the data using another compression algorithm.
	/// </summary>
	/// <seealso cref="VH"/>
	/// <remarks>
	/// The <c>MultiThreadedCompressor</c> provides a wrapper that uses multiple threads to compress the data.
	/// It increases performance of the compression and uses multiple CPUs to do the work.
	/// </remarks>
	/// <threadsafety instance="false"/>
	internal class MultiThreadedCompressor : VH {

		private AH m_state;
		private readonly Queue<BlockCompressor> m_idle;
		private BlockCompressor m_inputCompressor;
		private readonly Queue<BlockCompressor> m_output;
		private BlockCompressor m_outputCompressor;
		private bool m_waitForFinish;

		/// <summary>
		/// One BlockCompressor is created per transform, so the number of transforms limits how
		/// many blocks compress at once.
		/// </summary>
		public MultiThreadedCompressor(WH[] transforms, int inputBlockSize) {
			m_state = AH.NewInput;
			m_idle = new Queue<BlockCompressor>();
			m_output = new Queue<BlockCompressor>();

			for (int i = 0; i < transforms.Length; i++) {
				m_idle.Enqueue(new BlockCompressor(transforms[i], inputBlockSize));
			}
		}
		#region CompressingTransform implementation

		public AH YV {
			get { return m_state; }
		}

		void VH.QV(byte[] buffer, int offset, int count, FH flushMode) {
			// After Finish no new compressor is taken, so later input calls throw.
			if (m_waitForFinish == false && m_inputCompressor == null) {
				if (m_idle.Count > 0) {
					m_inputCompressor = m_idle.Dequeue();
				}
			}

			if (m_inputCompressor == null) {
				throw new InvalidOperationException("SetInput method can be called only when State is CompressorState.NewInput.");
			}

			if (flushMode == FH.Finish) {
				m_waitForFinish = true;
			}

			// False means the block has gone to a worker. Because the output queue is FIFO, blocks
			// come out in input order.
			if (!m_inputCompressor.Enqueue(buffer, offset, count, flushMode)) {
				// the block is being compressed
				m_output.Enqueue(m_inputCompressor);
				m_inputCompressor = null;

				// With every compressor busy, the caller must drain output before supplying more
				// input.
				if (m_idle.Count == 0) {
					m_state = AH.MoreOutput;
				}
			}

			if (m_waitForFinish) {
				m_state = AH.MoreOutput;
			}
		}

		int VH.DV(byte[] buffer, int offset, int count) {
			if (m_outputCompressor == null) {
				if (m_output.Count > 0) {
					m_outputCompressor = m_output.Dequeue();
				}
			}

			if (m_outputCompressor == null) {
				throw new InvalidOperationException("Process method can be called only when State is CompressorState.MoreOutput.");
			}

			bool isEndOfStream;
			int read = m_outputCompressor.ReadOutput(buffer, offset, count, out isEndOfStream);
			if (isEndOfStream) {
				m_idle.Enqueue(m_outputCompressor);
				m_outputCompressor = null;

				if (m_waitForFinish) {
					// The Finish state is reached only after every queued block has been drained.
					m_state = m_output.Count == 0 ? AH.Finish : AH.MoreOutput;
				} else {
					m_state = AH.NewInput;
				}
			}
			return read;
		}

		int VH.PL() {
			if (m_state != AH.Finish)
				throw new InvalidOperationException("Finish method can be called only when State is CompressorState.Finish.");

			// Finishing produces no extra trailing bytes.
			return 0;
		}

		#endregion
	}
}
