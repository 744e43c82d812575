/*
 * Holds received bytes in a growable array, tracked by a read index and a write index; the bytes
 * between them are unread. Write(n) only moves WriteIndex forward, and the caller places the bytes
 * into Buffer itself. Both Read overloads reset the two indexes to zero once everything has been
 * read, so the array is reused from its start without copying. Compact, EnsureFreeSpace and
 * ResizeUp move the unread bytes to index 0. The last two may replace the array, so an older
 * reference to Buffer can become stale.
 */
using System;

namespace Rebex.Net;

/// <summary>
/// size is the starting capacity. The array grows only through ResizeUp and EnsureFreeSpace.
/// </summary>
internal class SyslogBuffer(int size)
{
    private byte[] _buffer = new byte[size];

    private int _readIndex;

    private int _writeIndex;

    /// <summary>
    /// Gets internal buffer of the <see cref="SyslogBuffer"/>.
    /// </summary>
    public byte[] Buffer
    {
        get
        {
            return _buffer;
        }

        private set
        {
            _buffer = value;
        }
    }

    /// <summary>
    /// Gets index of the first byte with undeleted data.
    /// </summary>
    public int ReadIndex
    {
        get
        {
            return _readIndex;
        }

        private set
        {
            _readIndex = value;
        }
    }

    /// <summary>
    /// Gets index of the first free byte.
    /// </summary>
    public int WriteIndex
    {
        get
        {
            return _writeIndex;
        }

        private set
        {
            _writeIndex = value;
        }
    }

    /// <summary>
    /// Gets length of the internal buffer.
    /// </summary>
    public int Length
    {
        get
        {
            return Buffer.Length;
        }
    }

    /// <summary>
    /// Gets number of unread bytes.
    /// </summary>
    public int UnreadBytes
    {
        get
        {
            return WriteIndex - ReadIndex;
        }
    }

    /// <summary>
    /// Gets number of free bytes.
    /// </summary>
    public int FreeBytes
    {
        get
        {
            return Buffer.Length - WriteIndex;
        }
    }

    /// <summary>
    /// Gets byte at <see cref="ReadIndex"/>.
    /// </summary>
    /// <returns>Unread byte.</returns>
    public byte Peek()
    {
        // Throws when no unread byte is available, and never moves the index.
        if (UnreadBytes <= 0)
        {
            throw new InvalidOperationException("Not enough data.");
        }

        return Buffer[ReadIndex];
    }

    /// <summary>
    /// Returns byte at <see cref="ReadIndex"/> and increments the index.
    /// </summary>
    /// <returns>Unread byte.</returns>
    public byte Read()
    {
        var b = Buffer[ReadIndex];
        ReadIndex++;

        // Once the buffer drains, both indexes go back to zero so that new data are written from
        // the start of the array.
        if (ReadIndex == WriteIndex)
        {
            ReadIndex = 0;
            WriteIndex = 0;
        }

        return b;
    }

    /// <summary>
    /// Increments <see cref="WriteIndex"/> by the specified value.
    /// </summary>
    /// <param name="length">The value to increment by.</param>
    public void Write(int length)
    {
        WriteIndex += length;
    }

    /// <summary>
    /// Increments <see cref="ReadIndex"/> by the specified value.
    /// </summary>
    /// <param name="length">The value to increment by.</param>
    public void Read(int length)
    {
        ReadIndex += length;

        if (ReadIndex == WriteIndex)
        {
            ReadIndex = 0;
            WriteIndex = 0;
        }
    }

    /// <summary>
    /// Attempts to resize the buffer to requested size. Resizing will not lead to content loss (unread content remains untouched).
    /// </summary>
    /// <param name="requestedSize">Size of the buffer that we want to resize to.</param>
    public void ResizeUp(int requestedSize)
    {
        // Never shrinks: a request no larger than the current array is ignored.
        if (requestedSize <= Buffer.Length)
        {
            return;
        }

        // Only unread bytes are carried over. Bytes before ReadIndex are dropped, and the data
        // start again at index 0.
        var unread = UnreadBytes;
        var newBuffer = new byte[requestedSize];
        System.Buffer.BlockCopy(Buffer, ReadIndex, newBuffer, 0, unread);
        Buffer = newBuffer;
        ReadIndex = 0;
        WriteIndex = unread;
    }

    /// <summary>
    /// Ensures that the buffer has at least given size of free space. If there is not enough space, resizes the buffer.
    /// </summary>
    /// <param name="requestedSize">Size of free space that we want.</param>
    public void EnsureFreeSpace(int requestedSize)
    {
        // Buffer.Length - ReadIndex is the unread bytes plus the free space after them, so
        // requestedSize counts data that are already buffered. For example, with length 1024,
        // ReadIndex 900 and 50 unread bytes, a request of 200 exceeds 124 but fits in 1024, so the
        // 50 bytes move to the front.
        if (requestedSize <= Buffer.Length - ReadIndex)
        {
            return;
        }

        var unread = UnreadBytes;

        if (requestedSize <= Buffer.Length)
        {
            System.Buffer.BlockCopy(Buffer, ReadIndex, Buffer, 0, unread);
        }
        else
        {
            // Grows to one and a half times the request, so a request of 2000 gives a 3000-byte
            // array.
            var newBuffer = new byte[3 * (requestedSize / 2)];
            System.Buffer.BlockCopy(Buffer, ReadIndex, newBuffer, 0, unread);
            Buffer = newBuffer;
        }

        ReadIndex = 0;
        WriteIndex = unread;
    }

    /// <summary>
    /// Starts at <see cref="ReadIndex"/> and copies all the consecutive bytes to index 0.
    /// </summary>
    internal void Compact()
    {
        // There is nothing to move when the data already start at index 0 or when no bytes are
        // unread.
        if (ReadIndex == 0 || UnreadBytes == 0)
        {
            return;
        }

        var unread = UnreadBytes;
        System.Buffer.BlockCopy(Buffer, ReadIndex, Buffer, 0, unread);
        ReadIndex = 0;
        WriteIndex = unread;
    }
}
