/*
 * Keeps a fixed power-of-two window of the most recently written bytes and replays earlier bytes
 * from it, as sliding-window history for decompression. Writes advance _end and wrap it to zero.
 * The bytes just before _end are the newest, and those from _end to the array's end are the
 * oldest. CopyFromHistory returns the replayed bytes to the caller and also appends them to the
 * window, so later distances count them too.
 */
using System;

namespace Compression
{
	internal class CircularBuffer
	{
		public CircularBuffer(int maximumCapacityBits)
		{
			// For example, 15 bits gives a 32768-byte window.
			this._maximumCapacity = 1 << maximumCapacityBits;
			this._buffer = new byte[this._maximumCapacity];
		}

		public void WriteByte(byte value)
		{
			if (this._end == this._maximumCapacity)
			{
				this._end = 0;
			}
			this._buffer[this._end++] = value;
		}

		public void WriteBytes(byte[] data, int offset, int count)
		{
			// When the data is at least as long as the window, only its last _maximumCapacity
			// bytes can survive. With a window of 8 and a count of 10, copying starts at offset+2
			// and _end resets to 0.
			if (count >= this._maximumCapacity)
			{
				this._end = 0;
				Array.Copy(data, offset + count - this._maximumCapacity, this._buffer, 0, this._maximumCapacity);
			}
			else
			{
				this.AppendBytes(data, offset, count);
			}
		}

		private void AppendBytes(byte[] data, int offset, int count)
		{
			int roomAtEnd = this._maximumCapacity - this._end;
			if (count <= roomAtEnd)
			{
				Array.Copy(data, offset, this._buffer, this._end, count);
				this._end += count;
			}
			else
			{
				Array.Copy(data, offset, this._buffer, this._end, roomAtEnd);
				// Wraps the write. With a window of 8, _end at 6 and a count of 5, two bytes fill
				// positions 6–7 and the other three land at 0–2, leaving _end at 3.
				this._end = count - roomAtEnd;
				Array.Copy(data, offset + roomAtEnd, this._buffer, 0, this._end);
			}
		}

		public void CopyFromHistory(int distance, int length, byte[] output, int outputOffset)
		{
			// Turns the backward distance into an absolute start index, adding the capacity when
			// it falls below zero.
			distance = this._end - distance;
			if (distance < 0)
			{
				distance += this._maximumCapacity;
			}
			while (length > 0)
			{
				if (distance >= this._end)
				{
					int available = this._maximumCapacity - distance;
					if (length <= available)
					{
						Array.Copy(this._buffer, distance, output, outputOffset, length);
						Array.Copy(this._buffer, distance, this._buffer, this._end, length);
						this._end += length;
						break;
					}
					Array.Copy(this._buffer, distance, output, outputOffset, available);
					outputOffset += available;
					length -= available;
					Array.Copy(this._buffer, distance, this._buffer, this._end, available);
					this._end += available;
					if (length <= this._end)
					{
						Array.Copy(this._buffer, 0, output, outputOffset, length);
						this.AppendBytes(this._buffer, 0, length);
						break;
					}
					distance = 0;
					Array.Copy(this._buffer, 0, output, outputOffset, this._end);
					outputOffset += this._end;
					length -= this._end;
					this.AppendBytes(this._buffer, 0, this._end);
				}
				else
				{
					// Each chunk is no longer than the bytes already between the start and _end,
					// so a length larger than the distance repeats recent bytes. With _end 10,
					// distance 3 and length 5, the output is positions 7, 8, 9, 7, 8.
					int available = this._end - distance;
					if (length <= available)
					{
						Array.Copy(this._buffer, distance, output, outputOffset, length);
						this.AppendBytes(this._buffer, distance, length);
						break;
					}
					Array.Copy(this._buffer, distance, output, outputOffset, available);
					outputOffset += available;
					length -= available;
					this.AppendBytes(this._buffer, distance, available);
				}
			}
		}

		public readonly int _maximumCapacity;

		public readonly byte[] _buffer;

		public int _end;
	}
}
