/*
 * Immutable snapshot of a transfer's progress. The constructor sets the total, bytes done, bytes
 * since the last event and throughput once. The percentage is recomputed from the first two on
 * every read.
 */
using System;

namespace App.Transfers
{
	[Serializable]
	internal class TransferProgress
	{
		private long bytesTotal;
		private long bytesTransferred;
		private int bytesSinceLastEvent;
		private long bytesPerSecond;

		public long BytesTotal
		{
			get
			{
				return this.bytesTotal;
			}
		}

		public long BytesTransferred
		{
			get
			{
				return this.bytesTransferred;
			}
		}

		/// <summary>
		/// Widens the int field to long. A single event's count is still limited to the int range.
		/// </summary>
		public long BytesSinceLastEvent
		{
			get
			{
				return this.bytesSinceLastEvent;
			}
		}

		public long BytesPerSecond
		{
			get
			{
				return this.bytesPerSecond;
			}
		}

		public double PercentComplete
		{
			get
			{
				return TransferProgress.GetPercent(this.bytesTransferred, this.bytesTotal);
			}
		}

		/// <summary>
		/// A negative total gives 0. A processed count at or above the total gives 100, which also
		/// covers a total of 0 and avoids dividing by zero. Otherwise 250 of 1000 gives 25.
		/// </summary>
		private static double GetPercent(long processed, long total)
		{
			if (total < 0L)
			{
				return 0D;
			}
			if (processed >= total)
			{
				return 100D;
			}

			// Multiplying by 100D first keeps the arithmetic in double. A negative processed count
			// yields a negative value, which the clamp below raises to 0.
			double percent = 100D * processed / total;

			// make sure the result is in the valid range
			percent = Math.Min(100, percent);
			percent = Math.Max(0, percent);
			return percent;
		}

		public TransferProgress(long bytesTotal, long bytesTransferred, int bytesSinceLastEvent, long bytesPerSecond)
		{
			this.bytesTotal = bytesTotal;
			this.bytesTransferred = bytesTransferred;
			this.bytesSinceLastEvent = bytesSinceLastEvent;
			this.bytesPerSecond = bytesPerSecond;
		}
	}
}
