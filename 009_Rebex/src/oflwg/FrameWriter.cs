/*
 * Sends WebSocket frames, each masked with a fresh random key, through a 32 KB send buffer.
 * WriteFrameAsync writes the header into the buffer, fills the rest with masked payload, and keeps
 * sending and refilling until the header and payload have all gone out. Because CopyMasked keeps
 * its key position, the chunks are masked as one continuous payload.
 */
using System;
using System.Security;
using System.Security.Authentication;
namespace oflwg
{
    class FrameWriter : FrameCodec
{
    private readonly nortn target;
    private readonly nfoul logger;
    private readonly byte[] sendBuffer;

    public FrameWriter(nortn target, nfoul logger)
        : base(true)
    {
        this.target = target;
        this.logger = logger;
        sendBuffer = new byte[32768];
    }

    private mpwlu<int> WriteSomeAsync(ArraySegment<byte> data)
    {
        return target.nnriv(data);
    }

    private async fcqre WriteAllAsync(prwqq<byte> data)
    {
        while (data.jzttl > 0)
        {
            int written = await rlkan.dlgsz<int>(target.nnriv((ArraySegment<byte>)data), false);
            data = data.hprij(written);
        }
    }

    public async fcqre WriteFrameAsync(guojj opcode, prwqq<byte> payload, bool isFinal)
    {
        uint maskKey = NewMaskKey();
        FrameHeader header = new FrameHeader(opcode, isFinal, payload.jzttl, maskKey);
        header.Write(sendBuffer);
        int headerLength = header.HeaderLength;
        if ((int)logger.Level <= 20)
        {
            string description = header.Describe("Sending");
            logger.wjsds(FrameLogLevel, "WebSocket", description);
        }
        logger.vyuof(RawDataLogLevel, "WebSocket", "Raw frame header:", sendBuffer, 0, headerLength);
        int count = Math.Min(sendBuffer.Length - headerLength, payload.jzttl);
        CopyMasked(payload.gmnbb, payload.rjdvx, sendBuffer, headerLength, count);
        logger.vyuof(RawDataLogLevel, "WebSocket", "Raw frame data:", payload.gmnbb, payload.rjdvx, count);
        payload = payload.hprij(count);
        // From here, count is the number of bytes in the send buffer waiting to be sent, header
        // included. For example, an 8-byte header and a 40000-byte payload give 32768, then 7240
        // on the next round.
        count += headerLength;
        do
        {
            int written = await rlkan.dlgsz<int>(target.nnriv((ArraySegment<byte>)new prwqq<byte>(sendBuffer, 0, count)), false);
            int leftover = 0;
            if (count == written)
            {
                if (payload.jzttl <= 0)
                {
                    break;
                }
                count = Math.Min(sendBuffer.Length, payload.jzttl);
                CopyMasked(payload.gmnbb, payload.rjdvx, sendBuffer, 0, count);
            }
            else
            {
                // After a partial write, the unsent tail moves to the front and new payload fills
                // the space after it. For example, writing 10000 of 32768 bytes keeps 22768 and
                // adds up to 10000 more.
                leftover = count - written;
                Array.Copy(sendBuffer, written, sendBuffer, 0, leftover);
                count = Math.Min(sendBuffer.Length - leftover, payload.jzttl);
                CopyMasked(payload.gmnbb, payload.rjdvx, sendBuffer, leftover, count);
            }
            logger.vyuof(RawDataLogLevel, "WebSocket", "Raw frame data:", payload.gmnbb, payload.rjdvx, count);
            payload = payload.hprij(count);
            count += leftover;
        }
        while (true);
    }
}
}
