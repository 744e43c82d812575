using System;
namespace ipksn {
/// <summary>
/// Write target that takes a region of a write-capable buffer together with a flush policy.
/// </summary>
internal interface IBufferWriteTarget : hgeop {
    /// <summary>
    /// Writes a part of write-capable buffer into the stream.
    /// </summary>
    /// <param name="buffer">Buffer.</param>
    /// <param name="offsetFromBufferStart">Zero-based offset (in bytes) from the start of the buffer for the writing to start.</param>
    /// <param name="count">Size (in bytes) of part of the buffer to write data from.</param>
    /// <param name="flushPolicy">Flush policy used.</param>
    /// <returns>Size (in bytes) of the data written to the stream.</returns>
    nmvtt Write(naxln buffer, int offsetFromBufferStart, bbvoa count, cvcdu flushPolicy);
}
}
