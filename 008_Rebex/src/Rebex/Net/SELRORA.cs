/*
 * Caps read and write throughput on an SSH channel, each direction separately, at a limit given in
 * units of 1024 bytes per second. Setting a limit fixes a chunk size and a time budget per chunk.
 * Each throttled Read or Write waits until the next allowed moment, moves at most one chunk, then
 * pushes that moment forward by the budget scaled to the bytes moved. Moments are
 * Environment.TickCount milliseconds multiplied by 0xFFFFFFFFL, and dividing by it gives
 * milliseconds back. A limit of 0 or int.MaxValue passes calls straight to the channel.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;
using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
    internal class SELRORA
    {
        /// <summary>
        /// Chunk bounds in bytes; ComputeChunkSize returns either a doubling of MinChunkSize or the
        /// maximum.
        /// </summary>
        private const int MaxReadChunkSize = 64 * 1024;
        private const int MaxWriteChunkSize = 64 * 1024;
        private const int MinChunkSize = 512;

		private readonly SshChannel channel;
		/// <summary>
		/// Limits as set, in units of 1024 bytes per second; 0 means unthrottled.
		/// </summary>
		private int readThrottling;
		private int writeThrottling;
		/// <summary>
		/// Time budget for one full chunk, in milliseconds scaled by 0xFFFFFFFFL like the moments.
		/// </summary>
		private long readTimePerChunk;
		private long writeTimePerChunk;
		/// <summary>
		/// Earliest scaled tick at which the next chunk may go; 0 turns waiting off.
		/// </summary>
		private long nextReadMoment;
		private long nextWriteMoment;
		private int readChunkSize;
		private int writeChunkSize;
		/// <summary>
		/// Once a read returns 0 bytes, every later Read returns 0 without touching the channel.
		/// </summary>
		private bool eof;

		public SELRORA( SshChannel channel )
		{
			this.channel = channel;
		}

		public SshChannel Channel
		{
			get { return channel; }
		}

		public int ReadThrottling
		{
			get { return readThrottling; }
			set { SetThrottling( value, Direction.Read ); }
		}

		public int WriteThrottling
		{
			get { return writeThrottling; }
			set { SetThrottling( value, Direction.Write ); }
		}

		/// <summary>
		/// Picks the smallest chunk, doubling from nMin, that holds a quarter of a second's bytes.
		/// Example: 100 gives 102400 bytes, a quarter is 25600, and doubling from 512 stops at
		/// 32768. For 1 the quarter is 256, so 512 is returned.
		/// </summary>
		private int ComputeChunkSize( long preferredNumBytes, int nMin, int nMax )
		{
            if ( preferredNumBytes > int.MaxValue ) return nMax;
			preferredNumBytes /= 4;	// we want to have at least 4 chunks / sec
			for ( int n = nMin; n < nMax; n *= 2 )
				if ( n >= preferredNumBytes ) return n;
			return nMax;
		}

		/// <summary>
		/// Sets the throughput limit.
		/// </summary>
		/// <param name="value">The throughput limit. 0 means unlimited.</param>
		/// <param name="which">Whether to act on reading or writing.</param>
		private void SetThrottling( int value, Direction which )
		{
			if ( value < 0 ) throw Rebex.OS.AG( "value", value, "Argument is out of range of valid values." );

			if ( value == 0 || value == int.MaxValue )
			{
				switch ( which )
				{
					case Direction.Read:
						readThrottling = 0;
						nextReadMoment = 0;
						readTimePerChunk = 0;
						readChunkSize = MaxReadChunkSize;
						break;
					case Direction.Write:
						writeThrottling = 0;
						nextWriteMoment = 0;
						writeTimePerChunk = 0;
						writeChunkSize = MaxWriteChunkSize;
						break;
				}
				return;
			}

			switch ( which )
			{
				case Direction.Read:
					readThrottling = value;
					// Example: value 100 gives chunk 32768 and a budget of 1000*32768/102400 = 320
					// ms per chunk, scaled. Because the moment starts at the current tick, the
					// first chunk may go at once.
					long preferredNumBytes = value * 1024;
					readChunkSize = ComputeChunkSize( preferredNumBytes, MinChunkSize, MaxReadChunkSize );
					readTimePerChunk = 1000 * readChunkSize * 0xFFFFFFFFL / preferredNumBytes;
					nextReadMoment = Environment.TickCount * 0xFFFFFFFFL;
					break;
				case Direction.Write:
					writeThrottling = value;
					preferredNumBytes = value * 1024;
					writeChunkSize = ComputeChunkSize( preferredNumBytes, MinChunkSize, MaxWriteChunkSize );
					writeTimePerChunk = 1000 * writeChunkSize * 0xFFFFFFFFL / preferredNumBytes;
					nextWriteMoment = Environment.TickCount * 0xFFFFFFFFL;
					break;
			}
		}

		/// <summary>
		/// Sleeps until the scaled tick count reaches the stored moment and returns the current
		/// scaled tick, or 0 with no throttling. Each sleep is one millisecond short of the
		/// computed wait, and the loop then rechecks the clock.
		/// </summary>
		private long EnsureCanProcess( Direction which )
		{
			long nextMomentToProcess;
			switch ( which )
			{
				case Direction.Read: nextMomentToProcess = nextReadMoment; break;
				case Direction.Write: nextMomentToProcess = nextWriteMoment; break;
				default: return 0;
			}

			if ( nextMomentToProcess == 0 ) return 0;	// no throttling

			while ( true )
			{
				long now = Environment.TickCount * 0xFFFFFFFFL;
				long tToWait = nextMomentToProcess - now;
				if ( tToWait <= 0 ) return now;

				int timeout = Math.Max( (int)(tToWait / 0xFFFFFFFFL) - 1, 0 );
				Thread.Sleep( timeout );
			}
		}

		/// <summary>
		/// Advances the moment by the chunk budget scaled to the bytes actually moved; for example,
		/// 16384 bytes of a 32768-byte chunk at 320 ms adds 160 ms.
		/// </summary>
		private void IncrementNextMomentToProcess( Direction which, long now, int numBytesProcessed, int chunkSize )
		{
			long nextMomentToProcess;
			long timePerChunk;
			switch ( which )
			{
				case Direction.Read:
					nextMomentToProcess = nextReadMoment;
					timePerChunk = readTimePerChunk;
					break;
				case Direction.Write:
					nextMomentToProcess = nextWriteMoment;
					timePerChunk = writeTimePerChunk;
					break;
				default:
					return;
			}

			if ( timePerChunk == 0 ) return; // no throttling

			timePerChunk = timePerChunk * numBytesProcessed / chunkSize;
			nextMomentToProcess += timePerChunk; // increment by the time the processing should have taken

			// when lagging behind by more than 500 ms, use now as a base moment
			long tWaitTime = (now - nextMomentToProcess) / 0xFFFFFFFFL;
			// Rebasing on now keeps a long stall from piling up credit that would let later chunks
			// run unthrottled.
			if ( tWaitTime > 500 ) nextMomentToProcess = now + timePerChunk;

			switch ( which )
			{
				case Direction.Read:
					nextReadMoment = nextMomentToProcess;
					break;
				case Direction.Write:
					nextWriteMoment = nextMomentToProcess;
					break;
			}
		}

		/// <summary>
		/// Throttled reads take one chunk at a time and stop once the channel reports no more
		/// available data, returning what was received rather than waiting for the full count.
		/// </summary>
		public int Read( byte[] buffer, int offset, int count )
		{
			if ( eof || count == 0 ) return 0; // EOF
			
			if ( readThrottling == 0 )
			{
				// unlimited bandwidth
				int x = channel.Receive( buffer, offset, count );
                if (x == 0) eof = true;

				return x;
			}

			int totalReceived = 0;
			while ( count > 0 )
			{
				long now = EnsureCanProcess( Direction.Read );
				int request = Math.Min( count, readChunkSize );
				int actual = channel.Receive( buffer, offset, request );

				offset += actual;
				count -= actual;
				totalReceived += actual;

				if ( actual == 0 )
				{
					eof = true;
					break;
				}

				IncrementNextMomentToProcess( Direction.Read, now, actual, readChunkSize );

				if ( channel.Available == 0 ) break;
			}

			return totalReceived;
		}

		/// <summary>
		/// Throttled writes loop until all count bytes are sent, waiting before each chunk; the
		/// result is the total the channel accepted.
		/// </summary>
		public int Write( byte[] buffer, int offset, int count )
		{
			if ( count == 0 ) return 0;

			if ( writeThrottling == 0 ) return channel.Send( buffer, offset, count ); // unlimited bandwidth

			int written = 0;
			while ( count > 0 )
			{
				long now = EnsureCanProcess( Direction.Write );
				int request = Math.Min( count, writeChunkSize );
				request = channel.Send( buffer, offset, request );
				written += request;
				offset += request;
				count -= request;

				IncrementNextMomentToProcess( Direction.Write, now, request, writeChunkSize );
			}
			return written;
		}

        private enum Direction
        {
            Read,
            Write,
        }
	}
}
