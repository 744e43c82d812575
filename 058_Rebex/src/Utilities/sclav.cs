/*
 * A fixed-size byte ring buffer hands out spans over its own array, so one reader and one writer
 * can work without copying. Each side calls Acquire for a contiguous span, fills or consumes it,
 * then calls Release to commit the bytes it used. _readerPosition and _occupied change only under
 * the write lock, while the size queries read them under the read lock. The stream helpers collect
 * a stream's remaining bytes into an array.
 */
using System;
using System.Buffers;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Utilities
{
	public class RingBuffer
	{
		private const int Locked = 1;
		private const int Unlocked = 0;

		private readonly byte[] _buffer;

		/// <summary>
		/// Acquire sets a flag to Locked and Release clears it, so a second Acquire before the
		/// matching Release throws.
		/// </summary>
		private int _writerLock, _readerLock;
		private int _readerPosition, _occupied;
		private readonly ReaderWriterLockSlim _rwLock = new(LockRecursionPolicy.NoRecursion);
		public RingBuffer(int capacity) => _buffer = new byte[capacity];

		public int Capacity { get => _buffer.Length; }
		public int Occupied { get => ReadLock<int>(GetOccupied); }
		public int Available { get => Capacity - Occupied; }
		public int ReadableUpTo { get => ReadLock<int>(GetReadableContinuousUpTo); }
		public int WritableUpTo { get => ReadLock<int>(GetWritableUpTo); }

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private T ReadLock<T>(Func<T> callback)
		{
			this._rwLock.EnterReadLock();
			try
			{
				return callback();
			}
			finally { this._rwLock.ExitReadLock(); }
		}

		private int GetOccupied() => this._occupied;

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private int GetReadableContinuousUpTo()
		{
			// Readable data may wrap past the array end, and only the part up to the end is
			// returned. With capacity 8, reader at 6 and 4 occupied, this yields 2, and the reader
			// must acquire again for the rest.
			int untilEnd = _buffer.Length - _readerPosition;
			return Math.Min(untilEnd, _occupied);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private int GetFreePosition() => (_readerPosition + _occupied) % _buffer.Length;

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private int GetFreeSpaceLengthFrom(int index)
		{
			int untilEnd = _buffer.Length - index;
			// In the same example the free position is (6+4)%8 = 2, with 6 bytes until the end and
			// 8-4 = 4 free, so 4 are writable. Bounding by free space keeps the writer short of
			// the reader's position.
			return Math.Min(untilEnd, _buffer.Length - _occupied);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private int GetWritableUpTo()
		{
			int freePosition = GetFreePosition();
			return GetFreeSpaceLengthFrom(freePosition);
		}

		public Span<byte> AcquireRead(int maximumBytes)
		{
			bool alreadyAcquired = Interlocked.Exchange(ref this._readerLock, Locked) is not Unlocked;
			if (alreadyAcquired) throw new System.InvalidOperationException(string.Empty);

			Span<byte> span;
			this._rwLock.EnterReadLock();
			try
			{
				int readable = this.GetReadableContinuousUpTo();
				int length = Math.Min(readable, maximumBytes);
				span = new(_buffer, this._readerPosition, length);
			}
			finally { this._rwLock.ExitReadLock(); }

			return span;
		}

		public void ReleaseRead(Span<byte> span)
		{
			this._rwLock.EnterWriteLock();
			while (this._readerLock is not Locked)
			{
				this._rwLock.ExitWriteLock();
				throw new InvalidOperationException(string.Empty);
			}

			try
			{
				// The released span's length is what gets consumed, so releasing a shorter slice
				// leaves the remainder readable. The position wraps modulo capacity.
				this._readerPosition = (this._readerPosition + span.Length) % this._buffer.Length;
				this._occupied = this._occupied - span.Length;
			}
			finally
			{
				this._readerLock = Unlocked;
				this._rwLock.ExitWriteLock();
			}
		}

		public Span<byte> AcquireWrite(int maximumBytes)
		{
			bool alreadyAcquired = Interlocked.Exchange(ref this._writerLock, Locked) is not Unlocked;
			if (alreadyAcquired) throw new System.InvalidOperationException(string.Empty);

			Span<byte> span;
			this._rwLock.EnterReadLock();
			try
			{
				int freePosition = this.GetFreePosition();
				int free = this.GetFreeSpaceLengthFrom(freePosition);
				int min = Math.Min(maximumBytes, free);
				span = new(_buffer, freePosition, min);
			}
			finally { this._rwLock.ExitReadLock(); }

			return span;
		}

		public void ReleaseWrite(Span<byte> span)
		{
			this._rwLock.EnterWriteLock();
			while (this._writerLock is not Locked)
			{
				this._rwLock.ExitWriteLock();
				throw new InvalidOperationException(string.Empty);
			}

			this._occupied = this._occupied + span.Length;
			this._writerLock = Unlocked;
			this._rwLock.ExitWriteLock();

			// Raised after the write lock is exited, since the NoRecursion lock would throw if a
			// handler read a locked property while it was held.
			this.DataArrived?.Invoke(this, this._occupied);
		}
		public event EventHandler<int> DataArrived;
	}

	public static class StreamExtensions
	{
		/// <summary>
		/// Both helpers copy from the stream's current position to its end.
		/// </summary>
		public static byte[] ReadAllBytes(this Stream stream)
		{
			using var memory = new MemoryStream();

			stream.CopyTo(memory);
			return memory.ToArray();
		}

		public static async Task<byte[]> ReadAllBytesAsync(this Stream stream)
		{
			using var memory = new MemoryStream();

			await stream.CopyToAsync(memory).ConfigureAwait(false);
			return memory.ToArray();
		}
	}
}
