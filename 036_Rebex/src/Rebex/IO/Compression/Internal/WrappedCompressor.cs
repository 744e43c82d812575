using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Rebex.IO.Compression.Internal
{
	// thread-unsafe, should be called by GzipCompressor only
	internal class WrappedCompressor
	{
		/// <summary>
		/// Collects up to maxChunkSize input bytes, deflates them on a pool thread and keeps the
		/// result until it is read.
		/// </summary>
		public WrappedCompressor(ZlibCompressor compressor, int maxChunkSize)
		{
			this.MaxChunkSize = maxChunkSize;
			this.innerCompressor = compressor;
			this.inputBuffer = new MemoryStream();
			this.mres = new ManualResetEvent(false);
			// Starting size only; DeflateProcess grows it in 64 KB steps, e.g. a 1 MB chunk starts
			// with a 256 KB buffer.
			this.compressedData = new byte[this.MaxChunkSize / 4];
		}

		// fills input buffer;
		//  - returns true if buffer is not full yet (there is room for more input);
		//  - returns false if buffer was flushed;
		public bool Process(byte[] source, int offset, int count, FlushType flushType)
		{
			// A new chunk may start only after the previous output has been fully read through
			// Flush.
			if (this.state != CompressorState.Empty)
				throw new InvalidOperationException("Invalid state.");

			this.inputBuffer.Write(source, offset, count);

			// buffer is not full nor flush is required
			if (flushType == FlushType.None && this.inputBuffer.Length < this.MaxChunkSize)
				return true;

			// let deflate it inside background thread
			this.state = CompressorState.NewInput;
			// Any flush other than Finish becomes SyncFlush, so each chunk ends on a byte boundary
			// and the chunks can be joined.
			ThreadPool.QueueUserWorkItem(s => DeflateProcess(flushType == FlushType.Finish ? FlushType.Finish : FlushType.SyncFlush));

			return false;
		}

		private void DeflateProcess(FlushType flushType)
		{
			try
			{
				// GetBuffer avoids a copy; only the first Length bytes are valid.
				this.innerCompressor.SetInput(inputBuffer.GetBuffer(), 0, (int)inputBuffer.Length, flushType);

				outputPos = 0;
				outputNum = 0;

				while (this.innerCompressor.State == Compressor.CompressorState.MoreOutput)
				{
					// grow output buffer if needed
					var freeSpace = compressedData.Length - outputNum;
					// At least 32 KB is kept free for each Process call, so every call has room to
					// make progress.
					if (freeSpace < 32768)
					{
						byte[] tmp = new byte[compressedData.Length + 65536];
						compressedData.CopyTo(tmp, 0);
						compressedData = tmp;
						freeSpace = compressedData.Length - outputNum;
					}

					// copy to compressedData buffer
					outputNum += this.innerCompressor.Process(compressedData, outputNum, freeSpace);
				}

				this.innerCompressor.Finish();

				// Cleared only on success, so the stream is empty for the next chunk.
				inputBuffer.SetLength(0);
			}
			catch (Exception e)
			{
				// Saved and thrown again on the calling thread by Flush, since pool threads cannot
				// report it.
				this.error = e;
			}
			finally
			{
				// Signals even on failure, so Flush never waits forever.
				mres.Set();
			}
		}

		// returns number of bytes written to destination buffer;
		// called by GzipCompressor;
		internal int Flush(byte[] destination, int offset, int count, out bool completed)
		{
			if (this.state == CompressorState.NewInput)
			{
				// Waits for the background deflate, then resets the event so the next chunk gets a
				// fresh signal.
				mres.WaitOne();
				mres.Reset();
				this.state = CompressorState.FlushNow;
			}
			else if (this.state != CompressorState.FlushNow)
				throw new InvalidOperationException("Invalid state.");

			if (this.error != null)
				throw this.error;

			// Returns at most what is left of this chunk; the caller keeps calling until completed
			// is true.
			count = Math.Min(count, outputNum - outputPos);
			Array.Copy(compressedData, outputPos, destination, offset, count);
			outputPos += count;

			// done?
			if (outputPos == outputNum)
			{
				this.state = CompressorState.Empty;
				completed = true;
			}
			else
			{
				completed = false;
			}

			return count;
		}

		private CompressorState state;

		private readonly int MaxChunkSize;
		private readonly ZlibCompressor innerCompressor;
		private readonly MemoryStream inputBuffer;

		private readonly ManualResetEvent mres;
		private Exception error;

		private byte[] compressedData; // deflated data
		private int outputPos, outputNum;

		private enum CompressorState
		{
			/// <summary>
			/// Flush is allowed only in NewInput or FlushNow, and Process only in Empty.
			/// </summary>
			Empty = 0, // no data, input buffer empty
			NewInput = 1, // no data, input buffer contains data, compression started in background
			FlushNow = 2, // data, empty input buffer
		}
	}
}
