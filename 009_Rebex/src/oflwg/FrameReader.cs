/*
 * Reads WebSocket frames from a source through a 32 KB buffer. ReadHeaderAsync must be called
 * first for each frame: it pulls bytes until the whole header is present, parses it, and leaves
 * any bytes read past the header in the buffer. ReadAsync and ReadBytesAsync then hand out payload
 * bytes, draining those buffered leftovers before reading from the source directly.
 */
using System;
using System.Security;
using System.Security.Authentication;
namespace oflwg
{
    class FrameReader : FrameCodec
{
    private const global::Rebex.Net.WebSocketCloseStatus AbnormalClosure = (global::Rebex.Net.WebSocketCloseStatus)1006;

    private readonly dfvfy source;
    private readonly nfoul logger;
    private prwqq<byte> buffer;

    public FrameReader(dfvfy source, nfoul logger)
        : base(false)
    {
        this.source = source;
        this.logger = logger;
        buffer = new prwqq<byte>(new byte[32768], 0, 0);
    }

    /// <summary>
    /// Buffered leftovers are copied first. If room remains, one read from the source fills the
    /// rest of the destination, so the result can be fewer bytes than asked. For a non-empty
    /// destination, it returns 0 only when nothing was buffered and the source read returned 0.
    /// </summary>
    public async mpwlu<int> ReadAsync(prwqq<byte> destination)
    {
        int total = 0;
        if (buffer.jzttl > 0)
        {
            int count = Math.Min(destination.jzttl, buffer.jzttl);
            Array.Copy(buffer.gmnbb, buffer.rjdvx, destination.gmnbb, destination.rjdvx, count);
            destination = destination.hprij(count);
            buffer = buffer.hprij(count);
            total += count;
        }
        if (destination.jzttl > 0)
        {
            int received = await rlkan.dlgsz<int>(source.pjgut((ArraySegment<byte>)destination), false);
            total += received;
        }
        return total;
    }

    public async mpwlu<byte[]> ReadBytesAsync(int count)
    {
        byte[] data = new byte[count];
        prwqq<byte> remaining = new prwqq<byte>(data);
        while (remaining.jzttl > 0)
        {
            int received = await rlkan.dlgsz<int>(ReadAsync(remaining), false);
            // A zero result means the source ended before count bytes arrived, which is reported
            // with close status 1006.
            if (received == 0)
            {
                throw new mclct(AbnormalClosure, "Channel closed while receiving data.");
            }
            remaining = remaining.hprij(received);
        }
        return data;
    }

    public async mpwlu<FrameHeader> ReadHeaderAsync()
    {
        if (buffer.jzttl > 0)
        {
            // Leftover bytes are moved to index 0 because ParseStart and ParseRest read the header
            // at fixed positions from the start of the array.
            Array.Copy(buffer.gmnbb, buffer.rjdvx, buffer.gmnbb, 0, buffer.jzttl);
            buffer = new prwqq<byte>(buffer.gmnbb, 0, buffer.jzttl);
        }
        else
        {
            buffer = new prwqq<byte>(buffer.gmnbb, 0, 0);
        }
        while (buffer.jzttl < 2)
        {
            int offset = buffer.rjdvx + buffer.jzttl;
            int received = await rlkan.dlgsz<int>(source.pjgut(new ArraySegment<byte>(buffer.gmnbb, offset, buffer.gmnbb.Length - offset)), false);
            if (received == 0)
            {
                throw new mclct(AbnormalClosure, "Channel closed while receiving header.");
            }
            buffer = new prwqq<byte>(buffer.gmnbb, 0, offset + received);
        }
        FrameHeader header = default(FrameHeader);
        header.ParseStart(buffer.gmnbb);
        // With an extended length or a mask, the header is 4 to 14 bytes, so reading continues
        // until all of it is buffered.
        while (buffer.jzttl < header.HeaderLength)
        {
            int offset = buffer.rjdvx + buffer.jzttl;
            int received = await rlkan.dlgsz<int>(source.pjgut(new ArraySegment<byte>(buffer.gmnbb, offset, buffer.gmnbb.Length - offset)), false);
            if (received == 0)
            {
                throw new mclct(AbnormalClosure, "Channel closed while receiving header.");
            }
            buffer = new prwqq<byte>(buffer.gmnbb, 0, offset + received);
        }
        header.ParseRest(buffer.gmnbb);
        // Skips the header; any payload bytes already received stay buffered for ReadAsync.
        buffer = buffer.hprij(header.HeaderLength);
        if ((int)logger.Level <= 20)
        {
            string description = header.Describe("Received");
            logger.wjsds(FrameLogLevel, "WebSocket", description);
        }
        return header;
    }
}
}
