/*
 * A fixed-size byte ring with zero-copy two-phase access. BeginRead or BeginWrite hands out a span
 * straight into the array, and EndRead or EndWrite commits that span's length. Handed-out spans
 * never wrap past the array end, so data crossing the end takes two rounds. Only readPosition and
 * count are stored; the write position is derived from them. A reader-writer lock guards those two
 * fields, while Interlocked flags allow one read and one write in flight at a time, and the two
 * may overlap.
 */
namespace zalbenor;

public class RingBuffer
{
    /// <summary>
    /// A zero capacity makes the modulo in GetWritePosition throw DivideByZeroException.
    /// </summary>
    public RingBuffer(int capacity)
    {
        this.data = new byte[capacity];
    }

    public int Capacity
    {
        get => data.Length;
    }

    public int Count
    {
        get => ReadLocked(GetCount);
    }

    /// <summary>
    /// Capacity is constant and Count is read under the lock, but the result can be stale by the
    /// time it is used.
    /// </summary>
    public int FreeSpace
    {
        get => Capacity - Count;
    }

    public int ReadableLength
    {
        get => ReadLocked(GetReadableLength);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    private int GetReadableLength()
    {
        int tail = data.Length - readPosition;
        return System.Math.Min(tail, count);
    }

    public int WritableLength
    {
        get => ReadLocked(GetWritableLength);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    private T ReadLocked<T>(System.Func<T> getter)
    {
        lockObject.EnterReadLock();
        T result = getter();
        lockObject.ExitReadLock();
        return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    private int GetWritePosition() => (readPosition + count) % data.Length;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    private int GetWritableFrom(int position)
    {
        int tail = data.Length - position;
        return System.Math.Min(tail, data.Length - count);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    private int GetWritableLength()
    {
        int position = GetWritePosition();
        return GetWritableFrom(position);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    private int GetCount() => count;

    /// <summary>
    /// Exchange sets the flag and returns its previous value, so a second BeginRead before EndRead
    /// throws. The returned span stays usable after the lock is released because writers only touch
    /// free bytes.
    /// </summary>
    public System.Span<byte> BeginRead(int maxLength)
    {
        if (System.Threading.Interlocked.Exchange(ref readInProgress, ReadActive) != Inactive)
        {
            throw new System.InvalidOperationException("Reading is already in progress");
        }
        lockObject.EnterReadLock();
        int readable = GetReadableLength();
        int length = System.Math.Min(readable, maxLength);
        System.Span<byte> span = new System.Span<byte>(data, readPosition, length);
        lockObject.ExitReadLock();
        return span;
    }

    /// <summary>
    /// The caller may pass a shorter slice of the span to consume fewer bytes. For example,
    /// readPosition 6 plus length 2 wraps to 0 when capacity is 8.
    /// </summary>
    public void EndRead(System.Span<byte> span)
    {
        lockObject.EnterWriteLock();
        // The lock is released before throwing so that other callers are not blocked.
        if (!(readInProgress == ReadActive))
        {
            lockObject.ExitWriteLock();
            throw new System.InvalidOperationException("Reading is not in progress");
        }
        readPosition = (readPosition + span.Length) % data.Length;
        count -= span.Length;
        readInProgress = Inactive;
        lockObject.ExitWriteLock();
    }

    /// <summary>
    /// Requested lengths beyond the contiguous free region are cut, so the returned span may be
    /// shorter than maxLength or empty.
    /// </summary>
    public System.Span<byte> BeginWrite(int maxLength)
    {
        if (System.Threading.Interlocked.Exchange(ref writeInProgress, WriteActive) != Inactive)
        {
            throw new System.InvalidOperationException("Writing is already in progress");
        }
        lockObject.EnterReadLock();
        int position = GetWritePosition();
        int writable = GetWritableFrom(position);
        int length = System.Math.Min(maxLength, writable);
        System.Span<byte> span = new System.Span<byte>(data, position, length);
        lockObject.ExitReadLock();
        return span;
    }

    /// <summary>
    /// Only count grows, which moves the derived write position. The event is raised after the lock
    /// is released, with the count read at that point.
    /// </summary>
    public void EndWrite(System.Span<byte> span)
    {
        lockObject.EnterWriteLock();
        if (!(writeInProgress == WriteActive))
        {
            lockObject.ExitWriteLock();
            throw new System.InvalidOperationException("Writing is not in progress!");
        }
        count += span.Length;
        writeInProgress = Inactive;
        lockObject.ExitWriteLock();
        CountChanged?.Invoke(this, count);
    }

    private readonly System.Threading.ReaderWriterLockSlim lockObject = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.NoRecursion);
    private readonly byte[] data;
    private const int WriteActive = 1;
    private const int ReadActive = 1;
    private const int Inactive = 0;
    private int writeInProgress;
    private int readInProgress;
    private int readPosition;
    private int count;

    public event System.EventHandler<int> CountChanged;
}
