using System;
using System.IO;
using System.Threading;

namespace Rebex.Net
{
	/// <summary>
	/// Input or output stream wrapper restricting data flow to a set amount of data per second.
	/// </summary>
	internal class RestrictedOperationStream : NonDisposableStream, IDisposable
	{
		private readonly Stream BaseStream;

		private enum Operation { Read = 0, Write = 1 };
		private const int MaxReadBufferSize = 65536;
		private const int MaxWriteBufferSize = 65536;
		private const int MinIncrement = 512; // min size of the admissible increment
		
		private int restrictedReadRate;
		private int restrictedWriteRate;
		private long readNextWait;
		private long writeNextWait;
		private long nextReadOperationReallowed;
		private long nextWriteOperationReallowed;
		private int readBufferIncrement;
		private int writeBufferIncrement;
		private bool isEofReached;

		/// <summary>
		/// Initializes a new instance of the <see cref="RestrictedOperationStream"/> class.
		/// </summary>
		/// <param name="stream">Stream to restrict.</param>
		public RestrictedOperationStream(Stream stream)
		{
			BaseStream = stream;
		}

		/// <summary>
		/// Max. read speed in kiB/s. 0 means that back-traffic is not restricted.
		/// </summary>
		public int RestrictedReadRate
		{
			get { return restrictedReadRate; }
			set { ChangeRestrictionSetting(value, Operation.Read); }
		}

		/// <summary>
		/// Max. write speed in kiB/s. 0 means that the upload is not restricted.
		/// </summary>
		public int RestrictedWriteRate
		{
			get { return restrictedWriteRate; }
			set { ChangeRestrictionSetting(value, Operation.Write); }
		}

		// Calculates readBufferIncrement or writeBufferIncrement according to the stream speed restriction.
		private int CalculateBufferIncrement(long restrictedRate, int maxBufferSize, int minBufferSize)
		{
			// Above the int range the doubling is skipped and the maximum is used.
			if (restrictedRate > int.MaxValue)
				return maxBufferSize;

			// return the threshold, if the restrictedRate is low enough
			if (restrictedRate <= (minBufferSize/4))
				return minBufferSize;

			int bufferIncrement = minBufferSize; 

			// time the buffer size is divided into. 4 can be understood as, buffer should be filled and
			// emptied in 1/4 second, so after 1/4 s finished, other bytes are already available to be
			// filled.
			while (bufferIncrement < (restrictedRate/4))
			{
				bufferIncrement *= 2;
			}

			// never exceed maximal buffer size
			if (bufferIncrement > maxBufferSize)
				return maxBufferSize;

			return bufferIncrement;
		}
		
		/// <summary>
		/// Can data be read from the stream?
		/// </summary>
		public override bool CanRead
		{
			get { return BaseStream.CanRead; }
		}

		/// <summary>
		/// Does the underlying stream support seeking? Can the <see cref="Position"/> property be used?
		/// </summary>
		/// <value><c>false</c> for streams that do not support seek operations (e.g., <see cref="System.Net.Sockets.NetworkStream"/> objects).</value>
		public override bool CanSeek
		{
			get { return BaseStream.CanSeek; }
		}

		/// <summary>
		/// Can data be written to the stream?
		/// </summary>
		public override bool CanWrite
		{
			get { return BaseStream.CanWrite; }
		}

		/// <summary>
		/// Stream length in bytes.
		/// </summary>
		public override long Length
		{
			get { return BaseStream.Length; }
		}

		/// <summary>
		/// Gets or sets the actual position in the stream.
		/// </summary>
		public override long Position
		{
			get { return BaseStream.Position; }
			set { BaseStream.Position = value; }
		}

		/// <summary>
		/// Sets position within the stream.
		/// </summary>
		/// <param name="offset">A byte offset relative to the <i>origin</i> parameter.</param>
		/// <param name="origin">A value of type <see cref="SeekOrigin"/>.</param>
		/// <returns>The new position within the current stream.</returns>
		public override long Seek(long offset, SeekOrigin origin)
		{
			long result = BaseStream.Seek(offset, origin);
			return result;
		}

		/// <summary>
		/// Sets the length of the stream.
		/// </summary>
		/// <param name="value">The desired length of the current stream in bytes.</param>
		public override void SetLength(long value)
		{
			BaseStream.SetLength(value);
		}

		/// <summary>
		/// Clears all buffers for this stream and causes any buffered data to be written to the underlying device.
		/// </summary>
		public override void Flush()
		{
			BaseStream.Flush();
		}

		/// <summary>
		/// Reads data.
		/// </summary>
		/// <param name="buffer">Byte array to read data to.</param>
		/// <param name="offset">The location in <i>buffer</i> to begin reading the data.</param>
		/// <param name="count">The number of bytes to be read.</param>
		/// <returns>The actual number of bytes read.</returns>
		public override int Read(byte[] buffer, int offset, int count)
		{
			// Once the base stream has returned zero bytes, every later read returns zero without
			// touching it again.
			if (isEofReached || (count == 0))
				return 0;

			int bytesTotal;
			int bytesToRead;

			// read not restricted at all
			if (restrictedReadRate == 0)
			{
				// try read everything at once
				bytesTotal = BaseStream.Read(buffer, offset, count);
				if (bytesTotal == 0)
				{
					// EOF reached
					isEofReached = true;
				}

				return bytesTotal;
			} 
			
			// else, read buffer by buffer
			bytesTotal = 0;
			// Reads in chunks of at most readBufferIncrement, waiting before each chunk so the
			// average rate stays near the limit.
			while (count > 0)
			{
				long start = WaitForNextOperation(Operation.Read);
				bytesToRead = Math.Min(count, readBufferIncrement);

				// A short read is allowed; the loop continues until count is satisfied or the base
				// stream returns zero.
				int bytesRead = BaseStream.Read(buffer, offset, bytesToRead);
				offset += bytesRead;
				count -= bytesRead;
				bytesTotal += bytesRead;

				if (bytesRead == 0)
				{
					// EOF reached
					isEofReached = true;
					break;
				}

				// Scheduling happens only after a non-empty read, so reaching end of data adds no
				// extra delay.
				ScheduleNextOperation(Operation.Read, start, bytesRead, readBufferIncrement);
			}
			return bytesTotal;
		}

		/// <summary>
		/// Writes data.
		/// </summary>
		/// <param name="buffer">Byte array to write data from.</param>
		/// <param name="offset">The location in <i>buffer</i> to begin writing the data.</param>
		/// <param name="count">Number of bytes to be written.</param>
		public override void Write(byte[] buffer, int offset, int count)
		{
			if (count == 0)
				return;

			// write not restricted at all
			if (restrictedWriteRate == 0)
			{
				// try write everything at once
				BaseStream.Write(buffer, offset, count);
				return;
			}

			// else, write buffer by buffer
			while (count > 0)
			{
				long start = WaitForNextOperation(Operation.Write);
				int bytesToWrite = Math.Min(count, writeBufferIncrement);

				BaseStream.Write(buffer, offset, bytesToWrite);
				offset += bytesToWrite;
				count -= bytesToWrite;

				ScheduleNextOperation(Operation.Write, start, bytesToWrite, writeBufferIncrement);
			}
		}

		/// <summary>
		/// Changes stream traffic restriction settings.
		/// </summary>
		/// <param name="value">Desired rate in kiB/s.</param>
		/// <param name="type">Operation (read or write).</param>
		private void ChangeRestrictionSetting(int value, Operation type)
		{
			// Negative rates are rejected; zero and int.MaxValue both mean unrestricted.
			if (value < 0)
				throw ExceptionTools.CreateArgumentOutOfRangeException("value", value, "Argument is out of range of valid values.");

			// if 0, then turn the restriction off
			if ((value == 0) || (value == int.MaxValue))
			{
				switch (type)
				{
					case Operation.Read:
						restrictedReadRate = 0;
						readNextWait = 0;
						nextReadOperationReallowed = 0;
						readBufferIncrement = MaxReadBufferSize;
						break;
					default:
						restrictedWriteRate = 0;
						writeNextWait = 0;
						nextWriteOperationReallowed = 0;
						writeBufferIncrement = MaxReadBufferSize;
						break;
				}

				return;
			}
			
			switch (type)
			{
				case Operation.Read:
					restrictedReadRate = value;
					// Example: 100 kiB/s gives 102400 bytes per second and a 32768-byte increment,
					// because 512 doubles until it reaches at least 102400 / 4 = 25600.
					long bytesToReadPerSecond = value * 1024;

					// very low restrictions need to use minimal buffer size
					readBufferIncrement = CalculateBufferIncrement(bytesToReadPerSecond, MaxReadBufferSize, MinIncrement);
					
					// will wait approximately 1 second (every bytesToReadPerSecond bytes) enough for (readBufferIncrement) operations
					readNextWait = (1000 * readBufferIncrement * 4294967295) / bytesToReadPerSecond; 
					// The schedule restarts from now, so a rate change never produces a wait based
					// on an older timetable.
					nextReadOperationReallowed = Environment.TickCount * 4294967295L; 
					break;

				default:
					restrictedWriteRate = value;
					// Same calculation as for reads, using the write limits.
					long bytesToWritePerSecond = value * 1024;

					writeBufferIncrement = CalculateBufferIncrement(bytesToWritePerSecond, MaxWriteBufferSize, MinIncrement);

					// will wait approximately 1 second (every bytesToWritePerSecond bytes) enough for (writeBufferIncrement) operations
					writeNextWait = (1000 * writeBufferIncrement * 4294967295) / bytesToWritePerSecond; 
					nextWriteOperationReallowed = Environment.TickCount * 4294967295L; 
					break;
			}

		}

		/// <summary>
		/// Pauses the current thread until the next operation of the given kind is allowed.
		/// </summary>
		/// <param name="operation">Read or write.</param>
		/// <returns>Time when the operation was allowed, or 0 if no time has been scheduled.</returns>
		private long WaitForNextOperation(Operation operation)
		{
			long nextSleepEnd;
			switch (operation)
			{
				case Operation.Read:
					nextSleepEnd = nextReadOperationReallowed;
					break;
				case Operation.Write:
					nextSleepEnd = nextWriteOperationReallowed;
					break;
				default:
					return 0;
			}

			// Zero means no schedule, either because no limit is set or because no operation has
			// been scheduled yet.
			if (nextSleepEnd == 0)
				return 0;

			while (true)
			{
				long timeAfterWaiting = Environment.TickCount * 4294967295L;
				long waitTime = nextSleepEnd - timeAfterWaiting;
				if (waitTime <= 0)
					return timeAfterWaiting;

				// it is not -1 that is subtracted, but an approximate time needed for a context switch
				Thread.Sleep(Math.Max((int)(waitTime / 4294967295L) - 1, 0));
			}
		}

		/// <summary>
		/// Schedules the time when the next operation of the given kind is allowed.
		/// </summary>
		/// <param name="operation">Read or write.</param>
		/// <param name="operationStart">Time when the last operation was allowed.</param>
		/// <param name="bytesProcessed">The number of bytes processed during the last operation.</param>
		/// <param name="bufferSize">Size of the buffer last processed.</param>
		private void ScheduleNextOperation(Operation operation, long operationStart, int bytesProcessed, int bufferSize)
		{
			long nextSleepEnd, timeOperationAllowed;
			switch (operation)
			{
				case Operation.Read:
					nextSleepEnd = nextReadOperationReallowed;
					timeOperationAllowed = readNextWait;
					break;
				case Operation.Write:
					nextSleepEnd = nextWriteOperationReallowed;
					timeOperationAllowed = writeNextWait;
					break;
				default:
					return;
			}

			// Without a limit there is nothing to schedule.
			if (timeOperationAllowed == 0)
				return;

			// the wait is proportional to the number of bytes processed
			timeOperationAllowed = timeOperationAllowed * bytesProcessed / bufferSize;
			nextSleepEnd += timeOperationAllowed;

			// when lagging more than half a second behind the schedule, start again from the last operation
			long delay = (operationStart - nextSleepEnd) / 4294967295L;
			if (delay > 500)
				nextSleepEnd = operationStart + timeOperationAllowed;

			switch (operation)
			{
				case Operation.Read:
					nextReadOperationReallowed = nextSleepEnd;
					break;
				case Operation.Write:
					nextWriteOperationReallowed = nextSleepEnd;
					break;
			}
		}

		/// <summary>
		/// Closes the underlying stream.
		/// </summary>
		protected override void DisposeCore()
		{
			// Disposing this wrapper also closes the wrapped stream.
			base.DisposeCore();

			BaseStream.Close();
		}

	}
}
