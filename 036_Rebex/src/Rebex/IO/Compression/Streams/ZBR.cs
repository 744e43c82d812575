/*
 * Buffers one block of input and processes it through its own M instance, inside a delegate handed
 * to Rebex.MG.VE. Completion is signalled on m_processed. AddInput collects data in state B and
 * starts processing once the block is full or a flush or finish is requested. ReadOutput waits for
 * that signal, hands out the compressed bytes, and returns to state B when all of them are taken.
 */
using System;
using System.IO;
using System.Threading;

namespace Rebex.IO.Compression.Streams
{
	/// <summary>
	/// Async segment of LZMA stream compression.
	/// </summary>
	internal class ZBR
	{
		private NBR m_state;
		private readonly int m_blockSize;
		private readonly M m_lzma;
		private readonly MemoryStream m_input;
		private readonly ManualResetEvent m_processed;
		private Exception m_error;

		private byte[] m_output;
		private int m_outputPosition;
		private int m_outputLength;

		public ZBR(M liblzma, int blockSize)
		{
			m_blockSize = blockSize;
			m_lzma = liblzma;
			m_input = new MemoryStream();
			m_processed = new ManualResetEvent(false);
			m_output = new byte[m_blockSize / 4];
		}

		private void Process(object mode)
		{
			try
			{
				U lzmaMode = (U)mode;
				m_lzma.QH(m_input.GetBuffer(), 0, (int)m_input.Length, lzmaMode);
				m_outputPosition = 0;
				m_outputLength = 0;
				while (m_lzma.XH == L.MoreOutput)
				{
					int num = m_output.Length - m_outputLength;
					// Before each output call at least 32768 free bytes are ensured by growing the
					// buffer 65536 bytes at a time; a block size of 1048576 starts with 262144
					// bytes.
					if (32768 > num)
					{
						byte[] array = new byte[m_output.Length + 65536];
						m_output.CopyTo(array, 0);
						m_output = array;
						num = m_output.Length - m_outputLength;
					}
					m_outputLength += m_lzma.TH(m_output, m_outputLength, num);
				}
				m_lzma.ZH();
				m_input.SetLength(0L);
			}
			catch (Exception ex)
			{
				// Failures are stored and rethrown by ReadOutput, and the event is set in finally
				// so even a failure releases a waiting reader.
				m_error = ex;
			}
			finally
			{
				m_processed.Set();
			}
		}

		public bool AddInput(byte[] inputBuffer, int offset, int count, U mode)
		{
			if (NBR.B != m_state)
			{
				throw new InvalidOperationException("Invalid state.");
			}

			m_input.Write(inputBuffer, offset, count);
			if (U.LZMA_RUN == mode)
			{
				// Under LZMA_RUN, input keeps buffering until it reaches m_blockSize; any other
				// mode starts processing at once, and every mode except LZMA_FINISH runs as
				// LZMA_SYNC_FLUSH.
				if (m_input.Length < m_blockSize)
				{
					return true;
				}
			}

			m_state = NBR.R;
			Rebex.MG.VE(() => { Process((mode == U.LZMA_FINISH) ? U.LZMA_FINISH : U.LZMA_SYNC_FLUSH); });
			return false;
		}

		internal int ReadOutput(byte[] buffer, int offset, int count, out bool state)
		{
			if ( NBR.R == m_state )
			{
				m_processed.WaitOne();
				m_processed.Reset();
				m_state = NBR.I;
			}
			else if ( NBR.I != m_state )
			{
				throw new InvalidOperationException("Invalid state.");
			}

			// check if an error occurred
			if ( null != m_error )
			{
				throw m_error;
			}

			count = Math.Min(count, m_outputLength - m_outputPosition);
			Array.Copy(m_output, m_outputPosition, buffer, offset, count);
			m_outputPosition += count;
			// state tells the caller that the segment is drained and ready for new input.
			if (m_outputPosition == m_outputLength)
			{
				m_state = NBR.B;
				state = true;
			}
			else
			{
				state = false;
			}
			return count;
		}
	}
}
