/*
 * Wraps an SshChannel with separate optional speed limits for each direction. A value v means
 * 1024·v bytes per second, and 0 or int.MaxValue means no limit, which passes calls straight
 * through. Timestamps are Environment.TickCount milliseconds multiplied by 0xffffffff for
 * fixed-point precision. Each direction keeps a time base, the earliest tick at which the next
 * chunk may move. EnforceBandwidth sleeps until that tick, and ApplyBandwidth then moves the base
 * forward by the time the transferred bytes should take at the limit.
 */
using System;
using System.Threading;

using Rebex;
using Rebex.IO;

namespace Rebex.Net
{
	internal class ThrottledNetworkStream
	{
		private enum BandwidthType
		{
			Download, Upload
		}

		/// <summary>
		/// Largest chunk for one throttled send or receive; 742 sets the smallest candidate chunk.
		/// </summary>
		private const int MinThreadMax = 64 * 1024;
		private const int MinThreadMin = 512;

		private readonly SshChannel channel;

		private int maxDownloadSpeed, maxUploadSpeed;
		/// <summary>
		/// Scaled milliseconds that one full chunk takes at the limit.
		/// </summary>
		private long downloadDelta, uploadDelta;
		/// <summary>
		/// Scaled tick when the next chunk is allowed; 0 means unlimited.
		/// </summary>
		private long downloadTimeBase, uploadTimeBase;
		private int downloadThreadMax, uploadThreadMax;
		/// <summary>
		/// Set once a receive returns 0; after that Download returns 0 without reading.
		/// </summary>
		private bool readFinished;

		/// <summary>
		/// Creates a new instance of <see cref="ThrottledNetworkStream"/>.
		/// </summary>
		/// <param name="channel">Underlying channel.</param>
		public ThrottledNetworkStream(SshChannel channel)
		{
			this.channel = channel;
		}

		public SshChannel Channel
		{
			get { return this.channel; }
		}

		/// <summary>
		/// Gets or sets a download speed limit.
		/// </summary>
		public int MaxDownloadSpeed
		{
			get { return this.maxDownloadSpeed; }
			set { SetMaxSpeed(value, BandwidthType.Download); }
		}

		/// <summary>
		/// Gets or sets a upload speed limit.
		/// </summary>
		public int MaxUploadSpeed
		{
			get { return this.maxUploadSpeed; }
			set { SetMaxSpeed(value, BandwidthType.Upload); }
		}

		/// <summary>
		/// The chunk is the smallest power of two from 512 to 32768 that is at least a quarter of
		/// the bytes per second, or 65536 if none is. For example, 10240 B/s gives a quarter of
		/// 2560; 512, 1024 and 2048 are too small, so the result is 4096.
		/// </summary>
		private int GetThreadMaxValue(long len)
		{
			if (len > int.MaxValue)
				return MinThreadMax;

			len = len / 4;
			int max = MinThreadMax;
			for (int i = MinThreadMin; i < MinThreadMax; i *= 2)
				if (i >= len)
				{
					max = i;
					break;
				}

			return max;
		}

		private void SetMaxSpeed(int value, BandwidthType type)
		{
			//
			// validate
			if (value < 0)
				throw ExceptionUtil.CreateArgumentOutOfRangeException("value", value, "Argument is out of range of valid values.");

			//
			// no limit
			if (value == 0 || value == int.MaxValue)
			{
				switch (type)
				{
					case BandwidthType.Download:
						maxDownloadSpeed = 0;
						downloadDelta = 0;
						downloadTimeBase = 0;
						downloadThreadMax = MinThreadMax;
						break;

					case BandwidthType.Upload:
						maxUploadSpeed = 0;
						uploadDelta = 0;
						uploadTimeBase = 0;
						uploadThreadMax = MinThreadMax;
						break;
				}

				return;
			}
			switch (type)
			{
				case BandwidthType.Download:
					{
						this.maxDownloadSpeed = value;

						// d = vt
						long kb = 1024L * value;
						downloadThreadMax = GetThreadMaxValue(kb);
						// For example, a limit of 10 gives kb 10240 and a chunk of 4096, so delta
						// is 1000·4096/10240 = 400 ms per full chunk, scaled.
						downloadDelta = (1000 * downloadThreadMax * 0xffffffffL) / kb;

						// The time base starts at now, so the first chunk is not delayed.
						downloadTimeBase = Environment.TickCount * 0xffffffffL;
						break;
					}
				case BandwidthType.Upload:
					{
						this.maxUploadSpeed = value;

						// d = vt
						long kb = 1024L * value;
						uploadThreadMax = GetThreadMaxValue(kb);
						uploadDelta = (1000 * uploadThreadMax * 0xffffffffL) / kb;

						uploadTimeBase = Environment.TickCount * 0xffffffffL;
						break;
					}
			}
		}

		/// <summary>
		/// Returns 0 when unlimited; otherwise it sleeps until the current scaled tick reaches the
		/// time base and returns that tick. Each sleep is the remaining milliseconds minus 1, but
		/// at least 0, so the loop wakes just early and checks again.
		/// </summary>
		private long EnforceBandwidth(BandwidthType type)
		{
			long baseValue, cur;
			switch (type)
			{
				case BandwidthType.Download:
					baseValue = this.downloadTimeBase;
					break;
				case BandwidthType.Upload:
					baseValue = this.uploadTimeBase;
					break;
				default:
					return 0;
			}
			if (baseValue == 0)
				return 0;

			while (true)
			{
				cur = Environment.TickCount * 0xffffffffL;
				long ms = baseValue - cur;
				if (ms <= 0)
					return cur;
				int msi = Math.Max((int)(ms / 0xffffffff) - 1, 0);
				Thread.Sleep(msi);
			}
		}

		/// <summary>
		/// Charges for the bytes actually moved as a share of a full chunk. For example, moving
		/// 1024 of 4096 bytes with a 400 ms delta adds 100 ms to the time base. If the base trails
		/// pre by more than 500 ms, it restarts at pre plus the charge, so idle time cannot build
		/// up into a long burst.
		/// </summary>
		private void ApplyBandwidth(BandwidthType type, long pre, int total, int cur)
		{
			long baseValue, delta;
			switch (type)
			{
				case BandwidthType.Download:
					baseValue = this.downloadTimeBase;
					delta = this.downloadDelta;
					break;

				case BandwidthType.Upload:
					baseValue = this.uploadTimeBase;
					delta = this.uploadDelta;
					break;

				default:
					return;
			}
			if (delta == 0)
				return;

			delta = (delta * total) / cur;
			baseValue += delta;
			long ms2 = (pre - baseValue) / 0xffffffff;
			if (ms2 > 500)
				baseValue = pre + delta;

			switch (type)
			{
				case BandwidthType.Download:
					downloadTimeBase = baseValue;
					return;

				case BandwidthType.Upload:
					uploadTimeBase = baseValue;
					return;
			}
		}

		/// <summary>
		/// Reads a sequence of bytes from the underlaying stream and applies the bandwidth settings.
		/// </summary>
		/// <param name="buffer">Buffer.</param>
		/// <param name="offset">Offset.</param>
		/// <param name="count">Count.</param>
		public int Download(byte[] buffer, int offset, int count)
		{
			if (readFinished)
				return 0;
			if (count == 0)
				return 0;

			if (maxDownloadSpeed == 0)
			{
				// Unlimited: a single receive, with end of stream remembered.
				int n = this.channel.Receive(buffer, offset, count);
				if (n == 0)
					readFinished = true;
				return n;
			}

			int out_cnt = 0;
			while (count > 0)
			{
				long limit = EnforceBandwidth(BandwidthType.Download);

				//
				// count => allowed, total => real
				int total = Math.Min(count, downloadThreadMax);
				// Each read asks for at most one chunk.
				int len = this.channel.Receive(buffer, offset, total);

				//
				// calc next timestamp
				offset += len;
				count -= len;
				out_cnt += len;
				if (len == 0)
				{
					readFinished = true;
					break;
				}
				ApplyBandwidth(BandwidthType.Download, limit, len, downloadThreadMax);
				// Stops as soon as the channel has nothing more ready and returns what was read,
				// rather than blocking to fill count.
				if (this.channel.Available == 0)
					break;
			}

			return out_cnt;
		}

		/// <summary>
		/// Writes a sequence of bytes to the underlaying stream and applies the bandwidth settings.
		/// </summary>
		/// <param name="buffer">Buffer.</param>
		/// <param name="offset">Offset.</param>
		/// <param name="count">Count.</param>
		public int Upload(byte[] buffer, int offset, int count)
		{
			if (count == 0)
				return 0;

			// Unlimited sends pass straight through.
			if (maxUploadSpeed == 0)
				return this.channel.Send(buffer, offset, count);

			int sent_cnt = 0;
			// Loops until all of count is sent, one chunk at most per send, waiting before each
			// one.
			while (count > 0)
			{
				long limit = EnforceBandwidth(BandwidthType.Upload);

				//
				// count => allowed, total => real
				int total = Math.Min(count, uploadThreadMax);
				total = this.channel.Send(buffer, offset, total);
				sent_cnt += total;
				offset += total;
				count -= total;

				ApplyBandwidth(BandwidthType.Upload, limit, total, uploadThreadMax);
			}

			return sent_cnt;
		}
	}
}
