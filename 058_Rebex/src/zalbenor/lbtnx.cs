/*
 * Writes spans into a RingBuffer through BeginWrite and EndWrite. A single write span stops at the
 * array end, so WriteAll needs at most two partial writes. RingBufferWriter owns a private buffer
 * and forwards each Write to WriteAll.
 */
namespace zalbenor;

public static class RingBufferExtensions
{
    /// <summary>
    /// EndWrite in the finally block clears the write flag on every path, including the zero-length
    /// return. The target is never longer than the source, so the committed length always equals
    /// the number of bytes copied.
    /// </summary>
    public static int WritePartial(this RingBuffer buffer, System.Span<byte> source)
    {
        System.Span<byte> target = buffer.BeginWrite(source.Length);
        try
        {
            if (target.Length == 0)
            {
                return 0;
            }
            // The slice keeps CopyTo from throwing on a destination shorter than the source. For
            // example, with 3 contiguous free bytes, a 5-byte source copies 3.
            if (target.Length < source.Length)
            {
                source = source.Slice(0, target.Length);
            }
            source.CopyTo(target);
            return target.Length;
        }
        finally
        {
            buffer.EndWrite(target);
        }
    }

    /// <summary>
    /// The free-space check throws before anything is committed. For example, with capacity 8,
    /// readPosition 4 and count 2, a 5-byte source writes 2 bytes at indices 6 and 7, then 3 bytes
    /// from index 0.
    /// </summary>
    public static void WriteAll(this RingBuffer buffer, System.Span<byte> source)
    {
        if (buffer.FreeSpace < source.Length)
        {
            throw new System.ArgumentOutOfRangeException();
        }
        int written = WritePartial(buffer, source);
        if (written < source.Length)
        {
            System.Span<byte> rest = source.Slice(written);
            written = WritePartial(buffer, rest);
            // After the free-space check, the second write is expected to take the whole
            // remainder.
            if (!(written == rest.Length))
            {
                throw new System.InvalidOperationException();
            }
        }
    }
}

/// <summary>
/// Each Write must fit in the current free space of the private buffer, or it throws
/// ArgumentOutOfRangeException.
/// </summary>
public class RingBufferWriter
{
    public RingBufferWriter(int capacity)
    {
        this.buffer = new RingBuffer(capacity);
    }

    private readonly RingBuffer buffer;

    public void Write(System.Span<byte> data)
    {
        RingBufferExtensions.WriteAll(buffer, data);
    }
}
