using System;

namespace Rebex.GlassSftp.Internal;

/// <summary>
/// Extension methods specific to the <see cref="FixedSizeCircularBuffer"/> class
/// </summary>
public static class BinaryReaderExtensions
{
    /// <summary>
    /// Write the <paramref name="buffer"/> into the <paramref name="input"/> without wrapping and return the number of bytes written.
    /// </summary>
    public static int ReadAtMost(this FixedSizeCircularBuffer input, Span<byte> buffer)
    {
        // Writes only into the contiguous free region, so at most the bytes up to the array's end.
        // Release must always follow BorrowWrite, even when 0 bytes are borrowed, or the
        // single-writer flag stays set and later writes throw.
        Span<byte> target = input.BorrowWrite(buffer.Length);

        try
        {
            if (target.Length == 0)
            {
                return 0;
            }

            // Only the part that fits is copied. CopyTo would throw if the source were longer than
            // the target.
            if (target.Length < buffer.Length)
            {
                buffer = buffer[..target.Length];
            }
            
            buffer.CopyTo(target);
            
            return target.Length;
        }
        finally
        {
            input.Release(target);
        }
    }

    /// <summary>
    /// Write the whole <paramref name="span"/> into the <paramref name="output"/>, wrapping around its end when needed.
    /// </summary>
    /// <exception cref="ArgumentOutOfRangeException">When the output doesn't have enough free space.</exception>
    /// <exception cref="InvalidOperationException">
    /// When writing fails due to implementation errors.
    /// </exception>
    public static void ReadWithCopy(this FixedSizeCircularBuffer output, Span<byte> span)
    {
        // The free-space check and the writes are separate lock acquisitions, so this precheck
        // assumes no other thread consumes space in between.
        if (output.FreeSpace < span.Length)
        {
            throw new ArgumentOutOfRangeException();
        }

        int read = output.ReadAtMost(span);

        if (read == span.Length)
        {
            return;
        }

        // The first write stops at the array end; the remainder wraps to index 0. Two writes are
        // always enough when the free space suffices. Example: capacity 8, data at indexes 5..6,
        // writing 3 gives 1 byte at index 7, then 2 bytes at 0..1.
        Span<byte> currentSlice = span[read..];
        read = output.ReadAtMost(currentSlice);
        
        if (read != currentSlice.Length)
        {
            throw new InvalidOperationException();
        }
    }
}
