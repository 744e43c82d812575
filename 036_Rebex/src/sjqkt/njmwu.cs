using System;
using System.IO;
using System.Threading;
using Rebex;
using Rebex.IO.Compression;
using Rebex.IO.Compression.Streams;

namespace sjqkt
{
	/// <summary>
	/// Compresses data using specified compression algorithm.
	/// </summary>
	internal class njmwu
	{
		#region Variable Declarations

		/// <summary>
		/// The state of this instance.
		/// </summary>
		private qvois state;

		/// <summary>
		/// Maximum amount of data we compress at one time.
		/// </summary>
		private readonly int chunkSize;

		/// <summary>
		/// Internal compressor.
		/// </summary>
		private readonly xcwtl compressor;

		/// <summary>
		/// Buffer of uncompressed input data.
		/// </summary>
		private readonly MemoryStream input;

		/// <summary>
		/// Synchronization event.
		/// </summary>
		private readonly ManualResetEvent finishedEvent;

		/// <summary>
		/// Gets exception thrown by background task if any.
		/// </summary>
		private Exception error;

		/// <summary>
		/// An array where compressed data will be written into.
		/// </summary>
		private byte[] output;

		/// <summary>
		/// Position from which we copy bytes.
		/// </summary>
		private int readPosition;

		/// <summary>
		/// Number of compressed bytes of data in the internal buffer.
		/// </summary>
		private int outputLength;

		#endregion // Variable Declarations

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the CompressionWorker class.
		/// </summary>
		/// <param name="method">Compression method to use.</param>
		/// <param name="chunkSize">Number of uncompressed bytes to compress at one time.</param>
		public njmwu(xcwtl method, int chunkSize)
		{
			this.chunkSize = chunkSize;
			this.compressor = method;
			this.input = new MemoryStream();

			this.finishedEvent = new ManualResetEvent(false);
			// Starts at a quarter of the chunk size; Compress grows the buffer when space runs
			// low.
			this.output = new byte[chunkSize / 4];
		} // .ctor()

		#endregion // Constructor

		#region public bool sydiy(byte[] p0, int p1, int p2, fmfsx p3)

		/// <summary>
		/// Feeds Compressor with uncompressed data to be compressed. Non-blocking method.
		/// </summary>
		/// <param name="buffer">The input data.</param>
		/// <param name="offset">Offset of the first byte to be compressed.</param>
		/// <param name="count">Number of bytes to be compressed.</param>
		/// <param name="opts">Should be set to FlushType.Finish if this is the last input data chunk.</param>
		public bool sydiy(byte[] buffer, int offset, int count, fmfsx opts)
		{
			if (this.state != qvois.lhrbc)
				throw new InvalidOperationException("Invalid state.");

			this.input.Write(buffer, offset, count);

			// Any non-default flush type, or a full chunk, hands the accumulated input to a pool
			// thread and returns false to show the worker is busy.
			if (opts != default(fmfsx) || this.input.Length >= this.chunkSize)
			{
				// do the compression asynchronously
				this.state = qvois.sumsl;

				ioygg.qoghg(new WaitCallback(delegate
				{
					// Any flush other than aiotg is turned into blckr, so each chunk ends on its
					// own boundary.
					this.Compress(opts == fmfsx.aiotg ? fmfsx.aiotg : fmfsx.blckr);
				}), null);

				return false;
			}

			return true;
		} // SetInput()

		#endregion // public bool sydiy(byte[] p0, int p1, int p2, fmfsx p3)

		#region private: Compress
		private void Compress(fmfsx flushType)
		{
			try
			{
				// single call to the underlying compressor should be enough
				this.compressor.omsjm(this.input.GetBuffer(), 0, (int)this.input.Length, flushType);

				// initialize the internal buffer
				this.readPosition = 0;
				this.outputLength = 0;

				// retrieve more compressed data until there is no more
				while (this.compressor.rkgdi == byfht.kpxca)
				{
					int retrieve = this.output.Length - this.outputLength;
					// Keeps at least 32 KiB free for each read; grows by 64 KiB at a time.
					if (retrieve < 32 * 1024)
					{
						byte[] tmp = new byte[this.output.Length + 64 * 1024];
						this.output.CopyTo(tmp, 0);
						this.output = tmp;

						retrieve = this.output.Length - this.outputLength;
					}

					this.outputLength += this.compressor.zthug(this.output, this.outputLength, retrieve);
				}

				// Called after all output has been drained from the compressor.
				this.compressor.xxnij();

				// clear the stream
				this.input.SetLength(0);
			}
			catch (Exception ex)
			{
				// Stored and rethrown on the caller's thread by lvyvt, since an exception on a
				// pool thread would not reach the caller.
				this.error = ex;
			}
			finally
			{
				// Signalled on both success and failure, so the waiting reader never blocks
				// forever.
				this.finishedEvent.Set();
			}
		} // CompressData()
		#endregion // private: Compress

		#region internal int lvyvt(byte[] p0, int p1, int p2, out bool p3)

		/// <summary>
		/// Retrieves compressed data from Compressor.
		/// </summary>
		/// <param name="output">Buffer for output.</param>
		/// <param name="offset">Offset of the first output byte.</param>
		/// <param name="maxCount">Maximal number of output bytes expected.</param>
		/// <param name="hasMoreOutput">True when there are no available bytes.</param>
		internal int lvyvt(byte[] output, int offset, int maxCount, out bool hasMoreOutput)
		{
			if (this.state == qvois.sumsl)
			{
				// Blocks until the background compression for this chunk completes.
				this.finishedEvent.WaitOne();
				this.finishedEvent.Reset();
				this.state = qvois.lncqx;
			}
			else if (this.state != qvois.lncqx)
				throw new InvalidOperationException("Invalid state.");

			if (this.error != null)
				throw this.error;

			// Returns no more than what is left in the buffer, so the result can be less than
			// maxCount.
			maxCount = Math.Min(maxCount, this.outputLength - this.readPosition);
			Array.Copy(this.output, this.readPosition, output, offset, maxCount);
			this.readPosition += maxCount;

			// The out value is named the opposite of its meaning: true means this chunk has been
			// fully drained and the worker can accept input again.
			if (this.readPosition == this.outputLength)
			{
				this.state = qvois.lhrbc;
				hasMoreOutput = true;
			}
			else
			{
				hasMoreOutput = false;
			}

			return maxCount;
		} // GetOutput()

		#endregion // internal int lvyvt(byte[] p0, int p1, int p2, out bool p3)
	}
}
