/*
 * Wraps a Stream and keeps its own position, so reads can stop at an end the wrapper has learned
 * even when the base stream cannot seek. For seekable streams that end is Length. For others
 * knownEnd starts unknown, is set when a read returns nothing or by SetLength, and is grown by
 * writes once known. Read, ReadByte and Seek consult isReadable, and past the end reads return 0
 * or -1 without calling the base stream. Disposal closes the base stream only when the wrapper
 * owns it.
 */
using System;
using System.Diagnostics;
using System.IO;
namespace przdo
{
internal class rplcz : rxelc
{
    /// <summary>
    /// Marks knownEnd as not yet learned; any other value is a real offset.
    /// </summary>
    private const int UnknownLength = -1;
    private readonly Stream baseStream;
    private readonly bool ownsStream;
    private long position;
    private long knownEnd;
    public rplcz(Stream stream, bool owns)
    {
        if (stream == null)
        {
            throw new ArgumentNullException(bg.ck(37035));
        }
        baseStream = stream;
        // Non-seekable streams start counting at 0, since their Position is not available to read.
        position = (baseStream.CanSeek ? baseStream.Position : 0);
        knownEnd = UnknownLength;
        ownsStream = owns;
    }

    public override bool CanRead
    {
        get
        {
            return baseStream.CanRead;
        }
    }

    public override bool CanSeek
    {
        get
        {
            return baseStream.CanSeek;
        }
    }

    public override bool CanWrite
    {
        get
        {
            return baseStream.CanWrite;
        }
    }

    public override long Length
    {
        get
        {
            return baseStream.Length;
        }
    }

    public override long Position
    {
        get
        {
            return position;
        }
        set
        {
            baseStream.Position = value;
            // Reads the position back from the base stream instead of trusting value, so the
            // wrapper matches where the base actually landed.
            position = baseStream.Position;
        }
    }

    internal Stream fjkmb
    {
        get
        {
            return baseStream;
        }
    }

    public override int ReadByte()
    {
        if (!isReadable(position))
        {
            return -1;
        }
        int value = baseStream.ReadByte();
        if (value < 0)
        {
            // End of data: the offset is recorded so that later reads return -1 without calling
            // the base stream, and position stays unchanged.
            knownEnd = position;
            return value;
        }
        position++;
        return value;
    }

    public override void Flush()
    {
        baseStream.Flush();
    }

    public override long Seek(long offset, SeekOrigin origin)
    {
        if (CanSeek)
        {
            Tuple<long, SeekOrigin, long> target = resolveSeek(offset, origin);
            baseStream.Seek(target.Item1, target.Item2);
            position = target.Item3;
            return position;
        }
        // On a non-seekable stream only an absolute seek is allowed, and only once the end is
        // known and the target is at or past it; the base stream is not moved. For example, with
        // knownEnd 100, Seek(120, Begin) sets position to 120 and later reads return 0, while
        // Seek(50, Begin) throws NotSupportedException.
        if (origin != SeekOrigin.Begin || knownEnd == UnknownLength || offset < knownEnd)
        {
            throw new NotSupportedException();
        }
        position = offset;
        return position;
    }

    public override void SetLength(long value)
    {
        baseStream.SetLength(value);
        knownEnd = value;
    }

    public override int Read(byte[] buffer, int offset, int count)
    {
        if (isReadable(position))
        {
            int bytesRead = baseStream.Read(buffer, offset, count);
            if (bytesRead > 0)
            {
                position += bytesRead;
            }
            else
            {
                // Zero bytes means end of data, so knownEnd becomes the current position.
                knownEnd = position;
            }
            return bytesRead;
        }
        return 0;
    }

    public override void Write(byte[] buffer, int offset, int count)
    {
        baseStream.Write(buffer, offset, count);
        // Advances by count; knownEnd grows only when it is already known. For example, with
        // knownEnd 10 and position 8, writing 5 bytes moves both to 13.
        position += count;
        if (knownEnd > UnknownLength)
        {
            if (position > knownEnd)
            {
                knownEnd = position;
            }
        }
    }

    protected override void rgfrx()
    {
        base.rgfrx();
        // The base stream is closed only when the constructor was told the wrapper owns it.
        if (ownsStream)
        {
            baseStream.Dispose();
        }
    }

    [Conditional("DEBUG")]
    private void checkPosition()
    {
        if (CanSeek)
        {
            _ = isReadable(position);
        }
    }

    /// <summary>
    /// On a seekable stream an offset is readable up to and including Length. On a non-seekable
    /// stream it is readable up to knownEnd once that is learned, and always readable before then.
    /// </summary>
    private bool isReadable(long offset)
    {
        if (CanSeek && offset <= Length)
        {
            return true;
        }
        if (CanSeek)
        {
            return false;
        }
        if (knownEnd != UnknownLength)
        {
            return offset <= knownEnd;
        }
        return true;
    }

    /// <summary>
    /// Returns the base seek arguments together with the wrapper's new position. A target past the
    /// readable end moves the base to its end instead, while position still records the target:
    /// with Length 50, Seek(80, Begin) leaves the base at 50 and Position at 80, so reads return 0.
    /// </summary>
    private Tuple<long, SeekOrigin, long> resolveSeek(long offset, SeekOrigin origin)
    {
        long target = computeTarget(offset, origin);
        if (!isReadable(target))
        {
            return Tuple.Create(0L, SeekOrigin.End, target);
        }
        return Tuple.Create(target, SeekOrigin.Begin, target);
    }

    /// <summary>
    /// Begin uses offset as given, Current adds it to the wrapper's own position, and End adds it
    /// to Length; for example, position 20 with offset -5 from Current gives 15.
    /// </summary>
    private long computeTarget(long offset, SeekOrigin origin)
    {
        long current = position;
        long target;
        switch (origin)
        {
        case SeekOrigin.Begin:
            target = offset;
            break;
        default:
            target = current;
            break;
        case SeekOrigin.Current:
            target = current + offset;
            break;
        case SeekOrigin.End:
            target = Length + offset;
            break;
        }
        return target;
    }
}
}
