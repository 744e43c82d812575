using System;

namespace przdo
{
	/// <summary>
	/// Cyclic buffer for storing the payload a forward-only (non-seekable) <see cref="System.IO.Stream"/>
	/// </summary>
	class RingPayloadCatcherStream
	{
		private readonly object lockObj = new object();
		private readonly byte[] 	buffer;
		private readonly int 	capacity;

		private int 	head;
		private int 	length;

		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="size">Maximum amount of data the buffer can hold</param>
		public RingPayloadCatcherStream(int size)
		{
			buffer = new byte[size];
			this.capacity = size;
		}

		/// <summary>
		///	Clears buffer...doesn't change existing array though
		/// </summary>
		public void Clear()
		{
			// Stale bytes stay in the array but are never read, because reads are bounded by
			// length.
			head = length = 0;
		}

		/// <summary>
		/// Maximum amount of data buffer can hold
		/// </summary>
		public int Capacity => capacity;

		/// <summary>
		/// Space available for writing
		/// </summary>
		public int Available => capacity - length;

		/// <summary>
		/// Length of stored data
		/// </summary>
		public int Length => length;

		/// <summary>
		/// Will move data from buffer to passed array
		/// </summary>
		/// <param name="buffer"></param>
		/// <param name="offset"></param>
		/// <param name="count"></param>
		public int Read(byte[] buffer, int offset, int count)
		{
			xrpcj.olpeo(buffer, offset, count);
			if (count == 0)
			{
				return 0;
			}

			lock (lockObj)
			{
				// Asking for more than is stored returns only what is there, and zero when the
				// buffer is empty.
				count = Math.Min(count, length);
				var res = count;

				while (count > 0)
				{
					// A read wraps at most once; for example with capacity 8, head 6 and 5 bytes,
					// it copies 2 bytes and then 3 from index 0.
					int part = Math.Min(count, capacity - head);
					Array.Copy(this.buffer, head, buffer, offset, part);
					offset += part;
					count -= part;

					head = (head + part) % capacity;
					length -= part;
				}

				return res;
			}
		}

		/// <summary>
		/// Will append data to end of buffer..will throw if buffer doesn't have enough space
		/// </summary>
		/// <param name="data"></param>
		/// <param name="offset"></param>
		/// <param name="length"></param>
		/// <exception cref="InvalidOperationException">If not enough space available</exception>
		public void Write(byte[] data, int offset, int length)
		{
			xrpcj.olpeo(data, offset, length);
			if (length == 0)
				return;

			lock (lockObj)
			{
				// A write is all-or-nothing: nothing is copied unless the whole block fits.
				if (length > Available)
					throw new InvalidOperationException(bg.ck(33257));

				// The write position is one past the last stored byte; with capacity 8, head 6 and
				// length 3 it is (6+3)%8 = 1.
				int	tail = (head + this.length) % buffer.Length;

				while (length > 0)
				{
					int part = Math.Min(length, capacity - tail);
					Array.Copy(data, offset, buffer, tail, part);
					offset += part;
					length -= part;

					tail = (tail + part) % capacity;
					this.length += part;
				}
			}
		}

		/// <summary>
		/// Reads single byte from buffer, will return -1 if no data is available
		/// </summary>
		public int ReadByte()
		{
			lock (lockObj)
			{
				if (0 == length)
					return -1;

				byte  ret = buffer[head];
				head = (head + 1) % capacity;
				length--;

				return ret;
			}
		}
	}
}
