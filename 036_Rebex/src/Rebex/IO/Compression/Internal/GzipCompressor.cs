/*
 * Runs deflate on several WrappedCompressors at once: each one buffers a chunk, compresses it on a
 * pool thread and returns its output in feed order. Callers call SetInput while State is NewInput,
 * Process while it is MoreOutput, and Finish once it is Finish.
 */
using System;
using System.Collections.Generic;

namespace Rebex.IO.Compression.Internal
{
	// wraps multiple WrappedCompressors, which compress in parallel, and multiplexes calls to them
	internal class GzipCompressor : Compressor
	{
		private Compressor.CompressorState state;

		private Queue<WrappedCompressor> inputQueue;
		private WrappedCompressor inputCompressor;

		private Queue<WrappedCompressor> outputQueue;
		private WrappedCompressor outputCompressor;

		private bool finish;
		
		public Compressor.CompressorState State
		{
			get { return this.state; }
		}

		public GzipCompressor(ZlibCompressor[] compressors, int maxChunkSize)
		{
			this.state = Compressor.CompressorState.NewInput;

			this.inputQueue = new Queue<WrappedCompressor>();
			this.outputQueue = new Queue<WrappedCompressor>();

			for (var i = 0; i < compressors.Length; i++)
			{
				this.inputQueue.Enqueue(new WrappedCompressor(compressors[i], maxChunkSize));
			}
		}

		// thread-unsafe
		void Compressor.SetInput(byte[] source, int offset, int count, FlushType flushType)
		{
			// After Finish input no idle compressor is taken, so a further SetInput with none
			// pending throws.
			if (finish == false && this.inputCompressor == null && inputQueue.Count > 0) inputCompressor = inputQueue.Dequeue();

			if (inputCompressor == null)
				throw new InvalidOperationException("SetInput method can be called only when State is CompressorState.NewInput.");

			if (flushType == FlushType.Finish) finish = true;

			// Example with two compressors: A fills up and compresses in the background while B
			// takes input; once B fills too, no idle one is left and State becomes MoreOutput.
			if (this.inputCompressor.Process(source, offset, count, flushType) == false)
			{
				// we can move to the next input
				this.outputQueue.Enqueue(this.inputCompressor);
				this.inputCompressor = null;

				if (inputQueue.Count == 0) state = Compressor.CompressorState.MoreOutput;
			}

			if (finish) state = Compressor.CompressorState.MoreOutput;
		}

		// thread-unsafe
		int Compressor.Process(byte[] destination, int offset, int count)
		{
			// Outputs leave in FIFO order, which keeps chunks in input order; Flush blocks until
			// that chunk's compression ends.
			if (outputCompressor == null && outputQueue.Count > 0) outputCompressor = outputQueue.Dequeue();

			if (outputCompressor == null)
				throw new InvalidOperationException("Process method can be called only when State is CompressorState.MoreOutput.");

			bool completed;
			int copied = outputCompressor.Flush(destination, offset, count, out completed);

			if (completed)
			{
				// we can move to the next output
				inputQueue.Enqueue(outputCompressor);
				outputCompressor = null;

				// After Finish, State stays MoreOutput until every queued output is drained, then
				// becomes Finish.
				if (finish == false) state = Compressor.CompressorState.NewInput;
				else state = outputQueue.Count > 0 ? Compressor.CompressorState.MoreOutput : Compressor.CompressorState.Finish;
			}

			return copied;
		}

		// thread-unsafe
		int Compressor.Finish()
		{
			// Finish writes nothing and returns 0, because all output has already come through
			// Process.
			if (state != Compressor.CompressorState.Finish)
				throw new InvalidOperationException("Finish method can be called only when State is CompressorState.Finish.");

			return 0;
		}
	}
}
