using System;
using Rebex;
using Rebex.Security.Cryptography;
using Rebex.IO.Compression;
using Rebex.IO.Compression.Streams;

namespace sjqkt
{
	/// <summary>
	/// Represents a general compressor implementation.
	/// </summary>
	internal class uxciy : plzay
	{
		#region Variable Declarations

		/// <summary>
		/// Internal state of this instance.
		/// </summary>
		private byfht state;

		/// <summary>
		/// The queue of workers that are ready to accept an input.
		/// </summary>
		private System.Collections.Generic.Queue<njmwu> idleWorkers;

		/// <summary>
		/// The worker that accepts input.
		/// </summary>
		private njmwu inputWorker;

		/// <summary>
		/// The queue of workers that produce output.
		/// </summary>
		private System.Collections.Generic.Queue<njmwu> busyWorkers;

		/// <summary>
		/// The last worker that has produced output.
		/// </summary>
		private njmwu outputWorker;

		/// <summary>
		/// Whether all input chunks were passed and Finish/FinishFlush flush type was used.
		/// </summary>
		private bool inputFinished;

		#endregion // Variable Declarations

		#region .ctor()

		/// <summary>
		/// Initializes a new instance of the CompressionStream class.
		/// </summary>
		/// <param name="methods">Compression methods to use, one per worker.</param>
		/// <param name="size">Number of uncompressed bytes each worker compresses at one time.</param>
		public uxciy(xcwtl[] methods, int size)
		{
			this.state = byfht.gihvz;

			this.idleWorkers = new System.Collections.Generic.Queue<njmwu>();
			this.busyWorkers = new System.Collections.Generic.Queue<njmwu>();

			for (int i = 0; i < methods.Length; i++)
			{
				// One worker per method instance, so the number of methods sets the degree of
				// parallelism.
				this.idleWorkers.Enqueue(new njmwu(methods[i], size));
			}
		} // .ctor()

		#endregion // .ctor()

		#region public byfht rkgdi

		/// <summary>
		/// Compressor's internal state.
		/// </summary>
		public byfht rkgdi
		{
			get { return this.state; }
		}

		#endregion // public byfht rkgdi

		#region void plzay.omsjm(byte[] p0, int p1, int p2, fmfsx p3)

		/// <summary>
		/// Feeds internal compressor with input data. Non-blocking method.
		/// </summary>
		/// <param name="buffer">Buffer containing input data.</param>
		/// <param name="offset">Starting position in the buffer.</param>
		/// <param name="count">Number of bytes to compress.</param>
		/// <param name="flushType">Use FlushType.Finish for the last input chunk.</param>
		void plzay.omsjm(byte[] buffer, int offset, int count, fmfsx flushType)
		{
			// Takes an idle worker only before the final input; after aiotg no new chunk is
			// started.
			if (!this.inputFinished && this.inputWorker == null && this.idleWorkers.Count > 0)
				this.inputWorker = this.idleWorkers.Dequeue();

			if (this.inputWorker == null)
			{
				throw new InvalidOperationException("SetInput method can be called only when " +
					"State is CompressorState.NewInput.");
			}

			if (flushType == fmfsx.aiotg)
				this.inputFinished = true;

			// false means the worker started compressing; it joins the busy queue in FIFO order,
			// which keeps the output in input order.
			if (!this.inputWorker.sydiy(buffer, offset, count, flushType))
			{
				this.busyWorkers.Enqueue(this.inputWorker);
				this.inputWorker = null;
				// When every worker is busy, the caller has to drain output before it can give
				// more input.
				if (this.idleWorkers.Count == 0)
					this.state = byfht.kpxca;
			}

			if (this.inputFinished)
				this.state = byfht.kpxca;
		} // SetInput()

		#endregion // void plzay.omsjm(byte[] p0, int p1, int p2, fmfsx p3)

		#region int plzay.zthug(byte[] p0, int p1, int p2);

		/// <summary>
		/// Gets compressed data from the compressor.
		/// </summary>
		/// <param name="buffer">Output buffer.</param>
		/// <param name="offset">Starting position in the output buffer.</param>
		/// <param name="maxCount">Maximal number of bytes that can be received.</param>
		/// <returns>Number of bytes copied into the specified buffer.</returns>
		int plzay.zthug(byte[] buffer, int offset, int maxCount)
		{
			// Workers are drained strictly in the order they were queued, which preserves the
			// chunk order.
			if (this.outputWorker == null && this.busyWorkers.Count > 0)
				this.outputWorker = this.busyWorkers.Dequeue();

			if (this.outputWorker == null)
			{
				throw new InvalidOperationException("Process method can be called only when " +
					"State is CompressorState.MoreOutput.");
			}

			bool moreOutput;
			int copied = this.outputWorker.lvyvt(buffer, offset, maxCount, out moreOutput);

			if (moreOutput)
			{
				// A fully drained worker returns to the idle pool for the next input chunk.
				this.idleWorkers.Enqueue(this.outputWorker);
				this.outputWorker = null;

				if (this.inputFinished)
				{
					// all input chunks were passed to the compressor
					// change state to CompressorState.Finish, if all output chunks have been read
					this.state = this.busyWorkers.Count == 0 ? byfht.ykcgf : byfht.kpxca;
					return copied;
				}

				this.state = byfht.gihvz;
			}

			return copied;
		} // Process()

		#endregion // int plzay.zthug(byte[] p0, int p1, int p2);

		#region int plzay.ndtzj()

		/// <summary>
		/// Performs the last and final operation in compression.
		/// </summary>
		int plzay.ndtzj()
		{
			if (this.state != byfht.ykcgf)
			{
				throw new InvalidOperationException("Finish method can be called only when " +
					"State is CompressorState.Finish.");
			}

			return 0;
		} // Finish()

		#endregion // int plzay.ndtzj()
	}
}
