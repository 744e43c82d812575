/*
 * Manages an array rented from the shared pool as a window of data that starts at offset and spans
 * Count elements, with free space after it. The fill methods read into the free space and Commit
 * what was read. The write methods hand out the data and Consume what was accepted. GetFreeSpace
 * first shifts the data to index zero, so the free space is one block at the end. Dispose returns
 * the array to the pool, while Detach passes it to a Lease; whichever runs first takes the array.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Rebex;

namespace przdo
{
	internal class PooledBuffer<T0> : IDisposable
	{
		private T0[] buffer;

		/// <summary>
		/// Index of the first unconsumed element; the data occupies buffer[offset, offset + Count).
		/// </summary>
		private int offset;

		public PooledBuffer(int capacity)
		{
			buffer = naxma<T0>.xtljw.gtmhd(capacity);
		}

		public int Count
		{
			get
			{
				return dataLength;
			}
			private set
			{
				dataLength = value;
			}
		}

		public int Capacity
		{
			get
			{
				return buffer.Length;
			}
		}

		public void Commit(int count)
		{
			if (count > 0)
			{
				// Free room is what lies after offset + Count. For example, length 16, offset 4
				// and Count 8 leave room for 4.
				if (count > buffer.Length - Count - offset)
				{
					throw new ArgumentOutOfRangeException();
				}
				Count += count;
			}
		}

		public void Clear()
		{
			Count = 0;
		}

		public void Consume(int count)
		{
			offset += count;
			Count -= count;
		}

		public void Dispose()
		{
			var array = Interlocked.Exchange(ref buffer, null);
			if (array != null)
			{
				naxma<T0>.xtljw.zwatu(array, false);
			}
		}

		/// <summary>
		/// Transfers ownership of pooled buffer to a new <see cref="ArraySegment{T}"/>. This object can no longer be
		/// used (it is disposed, subsequent calls throw <see cref="ObjectDisposedException"/>).
		/// </summary>
		public Lease<ArraySegment<T0>> Detach()
		{
			// The lease now owns the array, and clearing the field keeps Dispose from returning it
			// to the pool a second time.
			var returnArray = Interlocked.Exchange(ref buffer, null);
			if (returnArray == null)
			{
				throw new ObjectDisposedException(bg.ck(22224));
			}
			return BufferLeases.LeaseArraySegment(returnArray, offset, Count, naxma<T0>.xtljw);
		}

		/// <summary>
		/// Increases buffer length as if allocated from pool with the requested minimal length.
		/// </summary>
		/// <param name="capacity"></param>
		public void EnsureCapacity(int capacity)
		{
			if (capacity <= Capacity)
			{
				return;
			}
			// Only unconsumed data is copied, and it is placed at index 0 before the old array
			// goes back to the pool.
			var newBuffer = naxma<T0>.xtljw.gtmhd(capacity);
			T0[] array = buffer;
			int sourceIndex = offset;
			T0[] destinationArray = newBuffer;
			int destinationIndex = 0;
			int length = Count;
			Array.Copy(array, sourceIndex, destinationArray, destinationIndex, length);
			naxma<T0>.xtljw.zwatu(buffer, false);
			offset = 0;
			buffer = newBuffer;
		}

		public ArraySegment<T0> GetData()
		{
			return new ArraySegment<T0>(buffer, offset, Count);
		}

		public ArraySegment<T0> GetData(int count)
		{
			if (count > Count)
			{
				throw new ArgumentOutOfRangeException(bg.ck(20737), bg.ck(19136));
			}
			return new ArraySegment<T0>(buffer, offset, count);
		}

		public ArrayView<T0> GetSegment(int count)
		{
			if (count > Count)
			{
				throw new ArgumentOutOfRangeException(bg.ck(20737), bg.ck(19136));
			}
			return new ArrayView<T0>(buffer, offset, count);
		}

		public ArraySegment<T0> GetFreeSpace()
		{
			// Compacting first makes the returned segment cover all unused space, not just the
			// tail after the data.
			Compact();
			int index = offset + Count;
			int count = buffer.Length - index;
			return new ArraySegment<T0>(buffer, index, count);
		}

		public int WriteTo(efbda<T0> write)
		{
			var segment = GetData();
			// The callback's return value is taken as the number of elements it accepted, and only
			// that many are consumed.
			int returnN = write(segment);
			Consume(returnN);
			return returnN;
		}

		public async void WriteToAsync(yoprf<T0> write)
		{
			var segment = GetData();
			int returnN = await write(segment).ConfigureAwait(false);
			Consume(returnN);
		}

		public int FillFrom(eysjy<T0> read)
		{
			var segment = GetFreeSpace();
			// The callback returns how many elements it stored, and Commit throws if that exceeds
			// the free space.
			int returnN = read(segment);
			Commit(returnN);
			return returnN;
		}

		public async Task<int> FillFromAsync(ounyi<T0> read)
		{
			var segment = GetFreeSpace();
			int returnN = await read(segment).ConfigureAwait(false);
			Commit(returnN);
			return returnN;
		}

		private void Compact()
		{
			if (offset > 0)
			{
				if (Count > 0)
				{
					Array.Copy(buffer, offset, buffer, 0, Count);
				}
				offset = 0;
			}
		}

		private int dataLength;
	}
}
