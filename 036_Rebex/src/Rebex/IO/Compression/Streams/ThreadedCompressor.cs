using System;
using System.Collections.Generic;
using Rebex.Utils;

namespace Rebex.IO.Compression.Streams
{
	/// <summary>
	/// Runs several DeflateCompressors in parallel; chunk output is returned in FIFO order, which
	/// keeps the compressed stream in input order.
	/// </summary>
	class ThreadedCompressor : ICompressor
	{
		private CompressorState _state;
		private Queue<ProcessorInfo> _waiters;
		private ProcessorInfo _writer;
		private Queue<ProcessorInfo> _workers;
		private ProcessorInfo _product;
		private bool _final;

		public ThreadedCompressor(DeflateCompressor[] compressors, int maxChunkSize)
		{
			_state = CompressorState.NewInput;
			_waiters = new Queue<ProcessorInfo>();
			_workers = new Queue<ProcessorInfo>();
			for (int i = 0; i < compressors.Length; i++)
				_waiters.Enqueue(new ProcessorInfo(compressors[i], maxChunkSize));
		}

		public CompressorState State
		{
			get { return _state; }
		}

		void ICompressor.SetInput(byte[] input, int offset, int count, BlockFlag flag)
		{
			// already writing something?
			if (!_final && _writer == null)
			{
				// waiters available?
				if (_waiters.Count > 0)
				{
					_writer = _waiters.Dequeue();
				}
			}
			// something wrong?
			if (_writer == null)
				throw new InvalidOperationException("SetInput method can be called only when State is CompressorState.NewInput.");
			// final block?
			if (flag == BlockFlag.FinalBlock)
				_final = true;
			// write
			if (!_writer.Write(input, offset, count, flag))
			{
				_workers.Enqueue(_writer);
				_writer = null;
				// no free waiter, switch to read
				if (_waiters.Count == 0)
					_state = CompressorState.MoreOutput;

			}
			// switch if this is the last block 
			if (_final)
			{
				_state = CompressorState.MoreOutput;
			}
		}

		int ICompressor.Process(byte[] output, int offset, int count)
		{
			// fetch from workers, if possible
			if (_product == null && _workers.Count > 0)
			{
				_product = _workers.Dequeue();
			}
			// cannot?
			if (_product == null)
				throw new InvalidOperationException("Process method can be called only when State is CompressorState.MoreOutput.");

			// read block
			bool last;
			int done = _product.Read(output, offset, count, out last);
			if (last)
			{
				// done, return writer to waiters
				_waiters.Enqueue(_product);
				_product = null;
				// after the last block, finish once all workers are drained; otherwise accept new input
				if (_final)
				{
					// The compressor becomes Finish only after the last queued worker has been
					// read in full.
					_state = _workers.Count == 0 ? CompressorState.Finish : CompressorState.MoreOutput;
					return done;
				}
				else
				{
					_state = CompressorState.NewInput;
				}
			}
			// return data
			return done;
		}

		int ICompressor.Finish()
		{
			if (_state != CompressorState.Finish)
				throw new InvalidOperationException("Finish method can be called only when State is CompressorState.Finish.");
			return 0;
		}
	}

}
