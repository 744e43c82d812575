/*
 * Wraps a stream and throttles reads and writes to separate limits given in KB/s, passing every
 * other member straight to the inner stream. Setting fhkdu or ymsjc picks a segment size and the
 * time one segment may take. Read and Write then move data one segment at a time. WaitForSlot
 * sleeps until the direction's next allowed tick, and UpdateNextTime pushes that tick forward by
 * the time the bytes just moved are worth. Times are Environment.TickCount milliseconds multiplied
 * by UInt32.MaxValue, so fractions of a millisecond survive integer division.
 */
using System;
using System.IO;

namespace idwzl
{
	internal class ptoah : bvjkk, IDisposable
	{
		/// <summary>
		///	Direction of the throttled transfer.
		/// </summary>
		private enum Direction
		{
			Inbound,
			Outbound
		}
		
		private const int DefaultInboundSegment = 65536;
		
		private const int DefaultOutboundSegment = 65536;
		
		private const int MinSegment = 512;
		
		private readonly Stream innerStream;
		
		private int inboundSpeed;
		
		private int outboundSpeed;
		
		/// <summary>
		/// Scaled time one full inbound segment is allowed to take; zero means the direction is not
		/// limited.
		/// </summary>
		private long inboundDelta;
		
		private long outboundDelta;
		
		/// <summary>
		/// Scaled tick before which the next inbound segment must not start; zero turns waiting
		/// off.
		/// </summary>
		private long inboundNextTime;
		
		private long outboundNextTime;
		
		/// <summary>
		/// Largest chunk handed to the inner stream in one inbound call while a limit is set.
		/// </summary>
		private int inboundSegment;
		
		private int outboundSegment;

		/// <summary>
		/// Set once the inner stream returns zero bytes; later Read calls then return 0 without
		/// touching the inner stream.
		/// </summary>
		private bool endOfStream;

		/// <summary>
		///	Inbound transfer speed limit in KB/s.
		/// </summary>
		public int fhkdu {
			get{return inboundSpeed;}
			set{SetSpeed(value, Direction.Inbound);}
		}
		
		/// <summary>
		///	Outbound transfer speed limit in KB/s.
		/// </summary>
		public int ymsjc {
			get{return outboundSpeed;}
			set{SetSpeed(value, Direction.Outbound);}
		}
		
		/// <summary>
		///	Returns the nearest value (bytes) relative to <paramref name="value"/>
		///	within the range of <paramref name="min"/> and <paramref name="max"/>.
		/// </summary>
		private int GetSegmentSize(long value, int min, int max)
		{
			// Picks the smallest power-of-two multiple of min that covers a quarter second of
			// traffic, capped at max. Example: 10 KB/s is 10240 bytes/s, a quarter of that is
			// 2560, and the loop tries 512, 1024, 2048, 4096, returning 4096.
			if (value > Int32.MaxValue) {
				return max;
			}
			
			value /= 4;
			
			for (int x = min; x < max; x *= 2) {
				if (x >= value ) {
					return x;
				}
			}
			
			return max;
		}
		
		private void SetSpeed(int value, Direction t)
		{
			if (value < 0) {
				throw zezvl.qwuoi("value", value, "Argument is out of range of valid values.");
			}
			
			// Both zero and Int32.MaxValue mean no limit, so speed and timing are cleared and Read
			// and Write take their direct paths.
			if (value == 0 || value == Int32.MaxValue) {
				switch (t) {
					case Direction.Inbound:
						inboundSpeed = 0;
						inboundNextTime = 0;
						inboundDelta = 0;
						inboundSegment = 65536;
						break;
					case Direction.Outbound:
						outboundSpeed = 0;
						outboundNextTime = 0;
						outboundDelta = 0;
						outboundSegment = 65536;
						break;
				}
				
				return;
			}
			
			long rate = value * 1024;
			
			switch (t) {
				case Direction.Inbound:
					inboundSpeed = value;
					inboundSegment = GetSegmentSize(rate, MinSegment, 65536);
					// Scaled milliseconds per full segment: 4096-byte segments at 10240 bytes/s
					// give 400 ms, times UInt32.MaxValue.
					inboundDelta = 1000 * inboundSegment * (long)UInt32.MaxValue / rate;
					// Starting the schedule at the current tick lets the first segment go without
					// waiting.
					inboundNextTime = Environment.TickCount * (long)UInt32.MaxValue;
					break;
				case Direction.Outbound:
					outboundSpeed = value;
					outboundSegment = GetSegmentSize(rate, MinSegment, 65536);
					outboundDelta = 1000 * outboundSegment * (long)UInt32.MaxValue / rate;
					outboundNextTime = Environment.TickCount * (long)UInt32.MaxValue;
					break;
			}
		}
		
		private long WaitForSlot(Direction t)
		{
			long time;
			
			switch (t) {
				case Direction.Inbound:
					time = inboundNextTime;
					break;
				case Direction.Outbound:
					time = outboundNextTime;
					break;
				default:
					return 0;
			}
			
			// Zero means the direction has no limit, so the caller gets 0 at once.
			if (time == 0) {
				return 0;
			}
			
			long currentTick;
			long diff;
			int delay;
			
			while (true) {
				currentTick = Environment.TickCount * (long)UInt32.MaxValue;
				diff = time - currentTick;
				
				if (diff <= 0) {
					return currentTick;
				}
				
				// Sleeps one millisecond less than the remaining gap and loops, so the check above
				// decides when the slot has arrived.
				delay = Math.Max((int)(diff / (UInt32.MaxValue)) - 1, 0);
				System.Threading.Thread.Sleep(delay);
			}
		}

		private void UpdateNextTime(Direction t, long started, int length, int segment)
		{
			long time;
			long delta;
			long diff;
			
			switch (t) {
				default:
					return;
				case Direction.Inbound:
					time = inboundNextTime;
					delta = inboundDelta;
					break;
				case Direction.Outbound:
					time = outboundNextTime;
					delta = outboundDelta;
					break;
			}
			
			if (delta == 0) {
				return;
			}
			
			// Scales the per-segment delta to the bytes actually moved: a 1024-byte read with
			// 4096-byte segments advances the schedule by a quarter of a segment's time.
			delta = delta * length / segment;
			time += delta;
			diff = (started - time) / UInt32.MaxValue;
			
			// If the caller started more than 500 ms after the scheduled time, for example after
			// idling, the schedule restarts from the start tick instead of allowing a burst to
			// catch up.
			if (diff > 500) {
				time = started + delta;
			}
			
			switch (t) {
				default:
					return;
				case Direction.Inbound:
					inboundNextTime = time;
					return;
				case Direction.Outbound:
					outboundNextTime = time;
					return;
			}
		}
		
		public ptoah(Stream t)
		{
			innerStream = t;
		}
		
		public override bool CanRead {
			get{return innerStream.CanRead;}
		}
		
		public override bool CanSeek {
			get{return innerStream.CanSeek;}
		}
		
		public override bool CanWrite {
			get{return innerStream.CanWrite;}
		}
		
		public override long Length {
			get{return innerStream.Length;}
		}
		
		public override long Position {
			get{return innerStream.Position;}
			set{innerStream.Position = value;}
		}
		
		public override long Seek(long offset, SeekOrigin origin)
		{
			long retVal = innerStream.Seek(offset, origin);
			return retVal;
		}
		
		public override void SetLength(long value)
		{
			innerStream.SetLength(value);
		}
		
		public override void Flush()
		{
			innerStream.Flush();
		}
		
		public override int Read(byte[] buffer, int offset, int count)
		{
			if (endOfStream || count == 0) {
				return 0;
			}
			
			if (inboundSpeed == 0) {
				// no speed limitation:
				int bytesRead = innerStream.Read(buffer, offset, count);
				if (bytesRead == 0)
				{
					endOfStream = true;
				}
				return bytesRead;
			}
			
			int retVal = 0;
			
			// While limited, Read keeps reading segment by segment until count bytes are filled or
			// the inner stream ends, so it can block longer than a plain Read.
			while (count > 0) {
				
				long started = WaitForSlot(Direction.Inbound);
				
				int toRead = Math.Min(count, inboundSegment);
				int read = innerStream.Read(buffer, offset, toRead);
				
				offset += read;
				count -= read;
				retVal += read;

				if (read==0)
				{
					endOfStream = true;
					break;
				}
				
				UpdateNextTime(Direction.Inbound, started, read, inboundSegment);
			}
			
			return retVal;
		}
		
		public override void Write(byte[] buffer, int offset, int count)
		{
			if (count == 0) {
				return;
			}
			
			if (outboundSpeed == 0) {
				// no speed limitation:
				innerStream.Write(buffer, offset, count);
				return;
			}
			
			// Each pass waits for its slot and then writes at most one segment.
			while (count > 0) {
				
				long started = WaitForSlot(Direction.Outbound);
				
				int toWrite = Math.Min(count, outboundSegment);
				innerStream.Write(buffer, offset, toWrite);
				
				offset += toWrite;
				count -= toWrite;
				
				UpdateNextTime(Direction.Outbound, started, toWrite, outboundSegment);
			}
		}
		
		protected override void jemsa()
		{
			// The inner stream is closed after the base dispose logic has run.
			base.jemsa();
			innerStream.Close();
		}
	}
}
