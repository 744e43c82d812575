using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Rebex.Security.Cryptography;

namespace Rebex.Helpers
{
	/// <summary>
	/// Provides implementation of a round (circular) buffer of a specified capacity.
	/// </summary>
	/// <remarks>
	/// Write operation copies data from the <c>byte</c> array into the buffer. The
	/// data are then stored in the buffer. In case the buffer does not have enough
	/// remaining space, the overflow is appended to the beginning of the buffer
	/// (hence the name round buffer).
	/// 
	/// Read operation copies data from the buffer into the <c>byte</c> array.
	/// Reading starts from the beginning of the buffer. In case the buffer doesn't
	/// contain enough data for the copy operation, the reading continues at the
	/// beginning of the buffer.
	/// 
	/// After a block of data is read, it becomes free to be overwritten by other
	/// data and the reading index is every time advanced to the end of the block
	/// of data that was read.
	/// </remarks>
	internal class RoundBuffer
	{
		private readonly byte[] _buffer;
		private int _start;
		private int _used;
		private readonly object _sync = new object();

		/// <summary>
		/// Gets the maximum capacity of this buffer.
		/// </summary>
		/// <value>The maximum capacity of the buffer.</value>
		public int MaximumCapacity
		{
			get { return _buffer.Length; }
		}

		/// <summary>
		/// Gets the actual free space in the buffer.
		/// </summary>
		/// <value>The amount of free space left in the buffer.</value>
		public int Remaining
		{
			get { return _buffer.Length - _used; }
		}

		/// <summary>
		/// Gets the amount of data stored in the buffer.
		/// </summary>
		/// <value>The amount of data stored in the buffer.</value>
		public int Length
		{
			get { return _used; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RoundBuffer"/> class with
		/// the specified capacity.
		/// </summary>
		/// <param name="capacity">Capacity of the round buffer.</param>
		public RoundBuffer(int capacity)
		{
			this._buffer = new byte[capacity];
		}

		/// <summary>
		/// Writes the data from the specified buffer into this buffer.
		/// </summary>
		/// <param name="buffer">Source buffer.</param>
		/// <param name="offset">Zero-based index into <paramref name="buffer"/> at
		/// which the data starts.</param>
		/// <param name="count">The amount of data to write.</param>
		/// <exception cref="InvalidOperationException">Not enough space in
		/// the buffer.</exception>
		public void Write(byte[] buffer, int offset, int count)
		{
			lock (this._sync)
			{
				// A write that does not fit is rejected as a whole, and nothing is copied.
				if (count > Remaining)
				{
					throw new InvalidOperationException("Not enough space in the buffer.");
				}

				// _start is the oldest stored byte and end is the first free slot. Example:
				// capacity 8, _start 6, _used 0, writing 5 bytes puts 2 at 6..7 and 3 at 0..2.
				int end = (this._start + this._used) % this._buffer.Length;
				this._used += count;
				int chunk = this._buffer.Length - end;

				if (count <= chunk)
				{
					Array.Copy(buffer, offset, this._buffer, end, count);
					return;
				}

				Array.Copy(buffer, offset, this._buffer, end, chunk);
				Array.Copy(buffer, offset + chunk, this._buffer, 0, count - chunk);
			}
		}

		/// <summary>
		/// Reads the data from this buffer into the specified buffer.
		/// </summary>
		/// <param name="buffer">Target buffer.</param>
		/// <param name="offset">Zero-based index into <paramref name="buffer"/> at
		/// which the data starts.</param>
		/// <param name="count">The maximum amount of data to read.</param>
		/// <returns>The amount of data that was read.</returns>
		public int Read(byte[] buffer, int offset, int count)
		{
			lock (this._sync)
			{
				// Reads fewer bytes than asked when less is stored, and returns 0 on an empty
				// buffer.
				count = Math.Min(count, this._used);
				if (count == 0)
				{
					return 0;
				}

				int chunk = this._buffer.Length - this._start;
				if (count <= chunk)
				{
					Array.Copy(this._buffer, this._start, buffer, offset, count);
					this._start = (this._start + count) % this._buffer.Length;
				}
				else
				{
					Array.Copy(this._buffer, this._start, buffer, offset, chunk);
					// After a wrapped read, the next oldest byte sits right after the part copied
					// from the start of the array.
					this._start = count - chunk;
					Array.Copy(this._buffer, 0, buffer, offset + chunk, this._start);
				}
				this._used -= count;

				return count;
			}
		}
	}

	/// <summary>
	/// Provides various utility functions for byte arrays.
	/// </summary>
	internal static class ArrayUtils
	{
		private static class LazyVars
		{
			public static RandomNumberGenerator _rng = CryptoHelper.CreateRandomNumberGenerator();
			public static byte[] _randomBuffer = new byte[RandomBufferLength];
			public static int _randomBufferAvailableBytes = 0;
		}

		private const int RandomBufferLength = 1024;

		public static void RandomFill(byte[] buffer, int offset, int count)
		{
			// The lock covers the shared pool as well as the generator, so concurrent callers
			// never receive the same bytes.
			lock (LazyVars._rng)
			{
				while (count > 0)
				{
					if (LazyVars._randomBufferAvailableBytes == 0)
					{
						LazyVars._rng.GetBytes(LazyVars._randomBuffer);
						LazyVars._randomBufferAvailableBytes = RandomBufferLength;
					}
					int copyCount = count;
					if (copyCount > LazyVars._randomBufferAvailableBytes)
					{
						copyCount = LazyVars._randomBufferAvailableBytes;
					}
					// Bytes are taken from the pool in order, from index 1024 minus the available
					// count, and each pool byte is handed out once.
					Array.Copy(LazyVars._randomBuffer, RandomBufferLength - LazyVars._randomBufferAvailableBytes, buffer, offset, copyCount);
					count -= copyCount;
					offset += copyCount;
					LazyVars._randomBufferAvailableBytes -= copyCount;
				}
			}
		}

		// ignores leading zeroes in <paramref name="buffer"/>
		public static int GetSize(byte[] buffer)
		{
			if (buffer == null)
				return 0;
			var ret = buffer.Length;
			for (int i = 0; i < buffer.Length; i++)
			{
				if (buffer[i] != 0)
					break;
				ret--;
			}
			return ret;
		}

		public static bool Compare(byte[] a, byte[] b)
		{
			// Two null arrays also compare as unequal.
			if (a == null || b == null)
				return false;
			if (a.Length != b.Length)
				return false;
			for (int i = 0; i < a.Length; i++)
			{
				if (a[i] != b[i])
					return false;
			}
			return true;
		}
	}
}
