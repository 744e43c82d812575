using System;
using Rebex.Net;

namespace axqwa
{
    /// <summary>
    /// Encodes packets to an SSH transport byte stream. Handles amount of padding and MAC generation with sequence number tracking.
    /// </summary>
    /// <seealso cref="ywvhx" />
    internal class dhcos : ywvhx
    {
        /// <summary>
        /// The cipher both encrypts and authenticates, so no separate MAC state is kept; the tag is
        /// written right after the encrypted packet.
        /// </summary>
        readonly npdpk cipher;
        readonly int blockSize;
        readonly byte[] nonce;
        readonly byte[] packetLengthBytes;
        long sequenceNumber;
        [mnult]
        cvgth<byte> nonceSpan;
        [mnult]
        cvgth<byte> packetLengthSpan;

        public dhcos(pqqzq factory, npdpk cipher, byte[] mac, int? forcedMaxPacketLength)
            : base(factory, null, forcedMaxPacketLength)
        {
            this.cipher = cipher;
            // Always 16; padding is computed against this block size rather than the cipher's.
            this.blockSize = Math.Max(16, 8);
            this.nonce = mac;
            nonceSpan = mac;
            // The sequence number starts from the counter stored at offset 4 of the nonce array,
            // so the caller's initial nonce fixes the first value.
            sequenceNumber = vetxa.jrmjc(mac, 4);
            packetLengthBytes = new byte[4];
            packetLengthSpan = packetLengthBytes;
        }

        /// <summary>
        /// Encodes the data from <paramref name="payload"/> into the <paramref name="output"/> buffer.
        /// </summary>
        /// <param name="payload">The payload buffer.</param>
        /// <param name="payloadLength">Length of data of <paramref name="payload"/> to encode.</param>
        /// <param name="output">The output buffer.</param>
        /// <returns>
        /// Number of bytes written to <paramref name="output"/> buffer.
        /// </returns>
        public override int qurhy(byte[] payload, int payloadLength, byte[] output)
        {
            // The payload is preprocessed in place first; the returned length replaces the
            // caller's value.
            payloadLength = xsivs(payload, payloadLength, output, 0);
            int packetSize = WriteHeaderAndPadding(output, payloadLength);

            // The current sequence number is written into the nonce before it is incremented, so
            // each packet uses a distinct nonce and the two sides must stay in lockstep.
            vetxa.cghut(this.nonce, 4, this.sequenceNumber);
            this.sequenceNumber++;

            // The plaintext length field is copied aside and passed to the cipher, which
            // presumably authenticates it alongside the encrypted body.
            Array.Copy(output, 0, this.packetLengthBytes, 0, 4);
            var packetSpan = new cvgth<byte>(output, 4, packetSize);
            // The 16-byte tag area starts right after the packet body, at offset 4 + packetSize.
            var cryptoSpan = new cvgth<byte>(output, packetSpan.auphj + 4, 16);
            packetSize = this.cipher.owbhu(packetSpan, packetSpan, this.nonceSpan, cryptoSpan, this.packetLengthSpan);

            this.bnzdy();

            // Total bytes on the wire: the 4-byte length field, the encrypted body and the 16-byte
            // tag.
            return packetSize + 4 + 16;
        }

        /// <summary>
        /// Determines best output size and writes packet length, padding length, and padding to the specified packet.
        /// </summary>
        int WriteHeaderAndPadding(byte[] packet, int payloadLength)
        {
            // The size is rounded up to the next whole block, always at least one byte above the
            // payload; e.g. payload 30 gives size 32 and padding 1.
            int size = (payloadLength / this.blockSize + 1) * this.blockSize;
            int padding = size - payloadLength - 1;

            // At least 4 padding bytes are required, so one more block is added; in the example
            // padding becomes 17 and size 48.
            if (padding < 4)
            {
                size += this.blockSize;
                padding += this.blockSize;
            }

            // The length excludes its own 4 bytes; it counts the padding-length byte, the payload
            // and the padding.
            int packetLength = payloadLength + padding + 1;

            // The decoder rejects a nonzero top length byte, so lengths must fit in 24 bits.
            if (packetLength > 16777215)
                throw new SshException(ptffa.ubhlo, kmhqr.zqksg("Attempt to send a packet that is too long - {0} bytes.", packetLength));

            vetxa.rqwyi(packet, 0, packetLength);
            packet[4] = (byte)padding;

            // Padding bytes go right after the 5-byte header plus payload.
            qwtcc(packet, payloadLength + 5, padding);

            return size;
        }

        public override void dqimo()
        {
            ((IDisposable)this.cipher).Dispose();

            base.dqimo();
        }
    }
}
