/*
 * Keeps bytes in a fixed-size circular array: Write appends after the newest byte and Read takes
 * from the oldest, each splitting into two copies when it crosses the array end. One lock guards
 * start and length across threads.
 */
using System;

namespace aymjo {

	internal class RingBuffer {
		private readonly object syncRoot = new object();

		private readonly byte[] data;
		public int Capacity => data.Length;
		public int FreeSpace => data.Length - length;
		public int Length => length;
		private int start;
		private int length;

		public RingBuffer(int capacity) {
			data = new byte[capacity];
		}

		public void Write(byte[] buffer, int offset, int count) {
			lock (syncRoot) {
				// An oversized write throws before any state changes, so nothing is partly
				// written.
				if (count > FreeSpace)
					throw new InvalidOperationException("Not enough space in the buffer.");
				int index = (start + length) % data.Length;
				length += count;
				int tail = data.Length - index;
				// For example, with capacity 8, start 6, length 0 and count 4, index is 6 and tail
				// is 2, so bytes go to 6–7 and then 0–1.
				if (count <= tail) {
					Array.Copy(buffer, offset, data, index, count);
				} else {
					Array.Copy(buffer, offset, data, index, tail);
					Array.Copy(buffer, offset + tail, data, 0, count - tail);
				}
			}
		}

		public int Read(byte[] buffer, int offset, int count) {
			lock (syncRoot) {
				// Reads at most what is stored, and an empty buffer returns 0 at once.
				count = Math.Min(count, length);
				if (count == 0)
					return 0;
				int tail = data.Length - start;
				if (count <= tail) {
					Array.Copy(data, start, buffer, offset, count);
					start = (start + count) % data.Length;
				} else {
					Array.Copy(data, start, buffer, offset, tail);
					// After wrapping, the new start equals the number of bytes taken from the
					// array's front.
					start = count - tail;
					Array.Copy(data, 0, buffer, offset + tail, start);
				}
				length -= count;
				return count;
			}
		}
	}
}
