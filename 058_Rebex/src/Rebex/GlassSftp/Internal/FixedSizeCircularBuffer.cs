using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace Rebex.GlassSftp.Internal;

/// <summary>
/// A rolling somewhat-thread-safe buffer, that read from the front and write to the back (ring buffer).
/// </summary>
/// <param name="capacity">Fixed capacity of the internal byte-array (must be known beforehand).</param>
public class FixedSizeCircularBuffer(int capacity)
{
    /// <summary>
    /// A capacity of 0 makes EndOfData divide by zero.
    /// </summary>
    readonly byte[] data = new byte[capacity];

    /// <summary>
    /// Writing and Reading share the value 1 but are stored in separate flags, so one reader and
    /// one writer can work at the same time.
    /// </summary>
    const int Writing = 1;
    const int Reading = 1;
    const int None = 0;

    int writes, reads;
    
    int readerIndex;
    int length;

    /// <summary>
    /// The read lock only guards state snapshots. Changes to readerIndex and length happen under
    /// the write lock in Release and Return.
    /// </summary>
    readonly ReaderWriterLockSlim stateLock = new(LockRecursionPolicy.NoRecursion);
    
    /// <summary>
    /// Total, fixed capacity of the buffer.
    /// </summary>
    public int Capacity => data.Length;

    /// <summary>
    /// Number of free bytes in the buffer.
    /// </summary>
    public int FreeSpace => Capacity - UsedBytes;

    /// <summary>
    /// Number of bytes used in the buffer.
    /// </summary>
    public int UsedBytes => this.Read(() => length);

    /// <summary>
    /// Number of bytes available for writing without wrapping.
    /// </summary>
    public int AvailableWriteBytes => this.Read(() =>
    {
        int endOfData = EndOfData();

        return AvailableFreeBytes(endOfData);
    });

    /// <summary>
    /// Number of bytes available for reading without wrapping.
    /// </summary>
    public int AvailableReadBytes => this.Read(() => ContiguousUsedBytes());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    T Read<T>(Func<T> func)
    {
        // The lock is not released if func throws. The callers here only do arithmetic.
        stateLock.EnterReadLock();

        T result = func();

        stateLock.ExitReadLock();

        return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    int ContiguousUsedBytes()
    {
        // Example: capacity 10, readerIndex 8, length 5 gives min(2, 5) = 2 bytes before the wrap.
        int bytesUntilEnd = data.Length - readerIndex;
        return Math.Min(bytesUntilEnd, length);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    int EndOfData() => (readerIndex + length) % data.Length;
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    int AvailableFreeBytes(int endOfData)
    {
        // Free bytes from the data end to the array end, capped by the total free space. Example:
        // capacity 10, readerIndex 3, length 7 gives endOfData 0, min(10, 3) = 3.
        int calculatedFreeSpace = data.Length - endOfData;
        return Math.Min(calculatedFreeSpace, data.Length - length);
    }

    /// <summary>
    /// Borrow space from the buffer to write new data into, minimum between buffer's <see cref="AvailableWriteBytes"/> and the <paramref name="howMuch"/>.
    /// Release with <see cref="Release(System.Span{byte})"/>.
    /// </summary>
    /// <param name="howMuch">How much space to borrow.</param>
    /// <returns>
    ///   <see cref="Span{T}"/> with <see cref="Span{T}.Length"/> equal to minimum between buffer's <see cref="AvailableWriteBytes"/> and <paramref name="howMuch"/>.
    /// </returns>
    /// <exception cref="InvalidOperationException">When already in write mode.</exception>
    public Span<byte> BorrowWrite(int howMuch)
    {
        // Setting the flag atomically before any other work means a second concurrent BorrowWrite
        // throws instead of writing over the same region.
        bool wasWriting = Interlocked.Exchange(ref writes, Writing) != None;

        /*
         * Multithreaded write calls are not allowed.
         */
        if (wasWriting)
        {
            throw new InvalidOperationException("Writes are locked while in write mode");
        }

        stateLock.EnterReadLock();

        int endOfData = EndOfData();

        int availableWrite = AvailableFreeBytes(endOfData);

        int minimum = Math.Min(howMuch, availableWrite);
        // The span points straight into the internal array, so its bytes must be filled before
        // Release makes them readable.
        Span<byte> provision = new(data, endOfData, minimum);

        stateLock.ExitReadLock();

        return provision;
    }

    /// <summary>
    /// Submit number of bytes as valid to read from the buffer.
    /// </summary>
    /// <param name="borrowed">The borrowed space, should be obtained by using <see cref="BorrowWrite"/>.</param>
    /// <exception cref="InvalidOperationException">When not in write lock mode.</exception>
    public void Release(Span<byte> borrowed)
    {
        stateLock.EnterWriteLock();

        if (writes != Writing)
        {
            stateLock.ExitWriteLock();
            throw new InvalidOperationException("Don't release if there was no write lock in process");
        }

        // Only the span's length is used, so releasing a shorter slice of the borrow commits just
        // those bytes.
        length += borrowed.Length;
        writes = None;
        stateLock.ExitWriteLock();
        
        // Raised outside the lock, so handlers may call back into the buffer. The value passed is
        // the used byte count, not the free count.
        this.FreeChanged?.Invoke(this, length);
    }

    /// <summary>
    /// Borrow space from the buffer to read data from, minimum between buffer's <see cref="AvailableReadBytes"/> and the <paramref name="howMuch"/>.
    /// Release with <see cref="Return(System.Span{byte})"/>.
    /// </summary>
    /// <param name="howMuch">How much space to borrow.</param>
    /// <returns>
    ///     <see cref="Span{T}"/> with <see cref="Span{T}.Length"/> equal to minimum between buffer's <see cref="AvailableReadBytes"/> and <paramref name="howMuch"/>.
    /// </returns>
    /// <exception cref="InvalidOperationException">When already in read mode.</exception>
    public Span<byte> BorrowRead(int howMuch)
    {
        // One outstanding read at a time, enforced the same way as writes.
        bool prevRead = Interlocked.Exchange(ref reads, Reading) != None;

        if (prevRead)
        {
            throw new InvalidOperationException("Reads are locked while in read mode (already in read mode)");
        }

        stateLock.EnterReadLock();

        int used = ContiguousUsedBytes();
        int readable = Math.Min(used, howMuch);
        Span<byte> span = new(data, readerIndex, readable);

        stateLock.ExitReadLock();

        return span;
    }

    /// <summary>
    /// Submit number of bytes as valid to write into buffer.
    /// </summary>
    /// <param name="borrowed">The borrowed space, should be obtained by using <see cref="BorrowRead"/>.</param>
    /// <exception cref="InvalidOperationException">When not in read lock mode.</exception>
    public void Return(Span<byte> borrowed)
    {
        stateLock.EnterWriteLock();

        if (reads != Reading)
        {
            stateLock.ExitWriteLock();
            throw new InvalidOperationException("Don't return if there was no read lock in process");
        }

        // Frees the returned bytes by moving the read position past them, wrapping at the array
        // end.
        readerIndex = (readerIndex + borrowed.Length) % data.Length;
        length -= borrowed.Length;
        reads = None;

        stateLock.ExitWriteLock();
    }
    
    /// <summary>
    /// An event that is raised when written data has been released into the buffer, with the number of used bytes.
    /// </summary>
    public event EventHandler<int>? FreeChanged;
}
