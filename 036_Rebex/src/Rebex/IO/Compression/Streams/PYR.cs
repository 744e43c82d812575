/*
 * Splits input across several ZBR segments, one per M instance, and hands back their output in
 * input order. Idle segments wait in m_inputQueue, and QH fills the current one until that segment
 * starts processing. The segment then moves to m_outputQueue, and TH drains the head of that queue
 * before returning the segment to the idle queue. The state becomes MoreOutput when no idle
 * segment is left or when finishing, NewInput after a segment is drained, and Finish once
 * finishing and every queued segment is drained.
 */
using System;
using System.Collections.Generic;

namespace Rebex.IO.Compression.Streams
{
	/// <summary>
	/// Internal LZMA compression class.
	/// </summary>
	internal class PYR : J
	{
		private L m_state;
		private Queue<ZBR> m_inputQueue;
		private ZBR m_inputSegment;
		private Queue<ZBR> m_outputQueue;
		private ZBR m_outputSegment;
		private bool m_finishing;

		public PYR(M[] liblzma, int blockSize)
		{
			m_state = L.NewInput;
			m_inputQueue = new Queue<ZBR>();
			m_outputQueue = new Queue<ZBR>();

			for (int liblzmaIndex = 0; liblzmaIndex < liblzma.Length; liblzmaIndex++)
			{
				m_inputQueue.Enqueue(new ZBR(liblzma[liblzmaIndex], blockSize));
			}
		}

		public L XH => m_state;

		void J.QH(byte[] inputBuffer, int offset, int count, U mode)
		{
			if (!m_finishing)
			{
				// After an LZMA_FINISH call no new segment is taken, so any further input throws.
				if (m_inputSegment == null)
				{
					if (m_inputQueue.Count > 0)
					{
						m_inputSegment = m_inputQueue.Dequeue();
					}
				}
			}

			if (m_inputSegment == null)
			{
				throw new InvalidOperationException("SetInput method can be called only when State is CompressorState.NewInput.");
			}
			if (U.LZMA_FINISH == mode)
			{
				m_finishing = true;
			}

			if (!m_inputSegment.AddInput(inputBuffer, offset, count, mode))
			{
				// move processor to MoreOutput state queue
				m_outputQueue.Enqueue(m_inputSegment);
				m_inputSegment = null;
				// Example with segments A and B: when A fills and moves to the output queue, B is
				// still idle, so the state stays NewInput; only when B also starts does the state
				// become MoreOutput.
				if (m_inputQueue.Count == 0)
				{
					m_state = L.MoreOutput;
				}
			}

			if (m_finishing)
			{
				m_state = L.MoreOutput;
			}
		}

		int J.TH(byte[] outputBuffer, int offset, int count)
		{
			if (m_outputSegment == null)
			{
				if (m_outputQueue.Count > 0)
				{
					m_outputSegment = m_outputQueue.Dequeue();
				}
			}

			if (m_outputSegment == null)
			{
				throw new InvalidOperationException("Process method can be called only when State is CompressorState.MoreOutput.");
			}

			bool state;
			int length = m_outputSegment.ReadOutput(outputBuffer, offset, count, out state);
			if (state)
			{
				m_inputQueue.Enqueue(m_outputSegment);
				m_outputSegment = null;

				if (m_finishing)
				{
					m_state = m_outputQueue.Count == 0 ? L.Finish : L.MoreOutput;
				}
				else
				{
					m_state = L.NewInput;
				}
			}
			return length;
		}

		int J.DH()
		{
			if (m_state != L.Finish)
			{
				throw new InvalidOperationException("Finish method can be called only when State is CompressorState.Finish.");
			}
			return 0;
		}
	}
}
