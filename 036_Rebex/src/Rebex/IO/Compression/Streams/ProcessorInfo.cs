/*
 * Holds one deflate compressor and drives it through a cycle: collect input in memory, compress it
 * on a thread-pool thread, then hand the compressed bytes back. Write gathers data until a chunk
 * is full or a flush or final flag arrives, then queues the work. Read blocks on the event until
 * the worker finishes, rethrows any error it caught, copies the output out, and returns to Writing
 * once everything has been taken.
 */
using System;
using System.IO;
using System.Threading;
using Rebex.Utils;

namespace Rebex.IO.Compression.Streams
{
	enum ProcessorState
	{
		Writing = 0,
		Working = 1,
		Reading = 2,
	}

	class ProcessorInfo
	{
		private ProcessorState _state;
		private readonly int _maxChunkSize;
		private readonly DeflateCompressor _compressor;
		private readonly MemoryStream _input;
		private readonly ManualResetEvent _signal;
		private Exception _error;
		private byte[] _output;
		private int _offset;
		private int _count;

		public ProcessorInfo(DeflateCompressor compressor, int maxChunkSize)
		{
			_maxChunkSize = maxChunkSize;
			_compressor = compressor;
			_input = new MemoryStream();
			_signal = new ManualResetEvent(false);
			// Output starts at a quarter of the chunk size and grows inside Compress as needed.
			_output = new byte[_maxChunkSize / 4];
		}

		public bool Write(byte[] input, int offset, int count, BlockFlag flag)
		{
			if (_state != ProcessorState.Writing)
				throw new InvalidOperationException("Invalid state.");

			_input.Write(input, offset, count);
			// not enough data yet, keep collecting
			if (flag == BlockFlag.None && _input.Length < _maxChunkSize)
				return true;

			// otherwise pass data for compression
			_state = ProcessorState.Working;
			ThreadPoolExt.QueueWorkItem(delegate(object state)
				{
					// Any flag other than FinalBlock, including None when the size limit was
					// reached, is compressed with FlushBlock.
					Compress(flag == BlockFlag.FinalBlock ? BlockFlag.FinalBlock : BlockFlag.FlushBlock);
				});
			return false;
		}

		private void Compress(BlockFlag flag)
		{
			try
			{
				// prepare compressor
				_compressor.SetInput(_input.GetBuffer(), 0, (int)_input.Length, flag);
				_offset = 0;
				_count = 0;
				// process
				while (_compressor.State == CompressorState.MoreOutput)
				{
					int left = _output.Length - _count;
					// Keeps at least 32 KB free for each Process call, growing by 64 KB at a time.
					// A 128 KB chunk size starts at 32 KB, which is not below the limit, so the
					// first pass does not grow.
					if (left < 32 * 1024)
					{
						byte[] tmp = new byte[_output.Length + 64 * 1024];
						_output.CopyTo(tmp, 0);
						_output = tmp;
						left = _output.Length - _count;
					}
					_count += _compressor.Process(_output, _count, left);
				}
				// prepare to next input
				_compressor.Reset();
				_input.SetLength(0);
			}
			catch (Exception ex)
			{
				_error = ex;
			}
			finally
			{
				_signal.Set();
			}
		}

		internal int Read(byte[] output, int offset, int count, out bool last)
		{
			// wait for outcomes
			if (_state == ProcessorState.Working)
			{
				// Reset right after the wait, so the next cycle starts with an unsignalled event.
				_signal.WaitOne();
				_signal.Reset();
				_state = ProcessorState.Reading;
			}
			else if (_state != ProcessorState.Reading)
				throw new InvalidOperationException("Invalid state.");

			// signal exception if needed
			if (_error != null)
				throw _error;

			// otherwise read compressed data
			count = Math.Min(count, _count - _offset);
			Array.Copy(_output, _offset, output, offset, count);
			_offset += count;
			if (_offset == _count)
			{
				_state = ProcessorState.Writing;
				last = true;
			}
			else
			{
				last = false;
			}
			return count;
		}
	}
}
