using System;

namespace Rebex.GlassSftp.Internal;

/// <summary>
/// Writes data into an owned <see cref="FixedSizeCircularBuffer"/>.
/// </summary>
public class CircularBufferWriter
{
    readonly FixedSizeCircularBuffer buffer;

    /// <param name="capacity">Fixed capacity of the underlying buffer.</param>
    public CircularBufferWriter(int capacity) => buffer = new FixedSizeCircularBuffer(capacity);

    /// <summary>
    /// Write the whole <paramref name="data"/> into the underlying buffer.
    /// </summary>
    public void Write(Span<byte> data)
    {
        buffer.ReadWithCopy(data);
    }
}
