/*
 * Builds outgoing SSH packets for an ICryptoTransform cipher with a separate MAC. The payload is
 * compressed or copied behind a 5-byte header and padded with random bytes to whole cipher blocks.
 * The MAC is computed over that plaintext and the sequence number, then the packet is encrypted in
 * place while the MAC after it stays unencrypted. In CBC mode a fixed SSH_MSG_IGNORE packet can be
 * written ahead of each packet in the same output buffer.
 */
using System;
using System.Security.Cryptography;
using System.Buffers.Binary;
using Rebex.Net;

namespace przdo
{
    internal class SshCipherEncoder : SshEncoder
    {
        private readonly ICryptoTransform encryptor;
        private readonly int macLength;

        // processing

        private readonly int blockSize;

        // ignore packet

        private readonly byte[] ignorePacket;
        private bool ignorePacketEnabled;

        public SshCipherEncoder(SshPacketCodec previous, lhecm mac, ICryptoTransform encryptor, CipherMode mode, int? compressionLevel)
            : base(previous, mac, compressionLevel)
        {
            // in CBC mode, packets can be preceded by an SSH_MSG_IGNORE packet
            if (mode == CipherMode.CBC)
            {
                // Message type 2 followed by a zero string length. Only CBC creates this array, so
                // EnableIgnorePacket changes nothing for other modes.
                ignorePacket = new byte[5];  // message type; empty string
                ignorePacket[0] = 2;
            }

            this.encryptor = encryptor;
            macLength = mac.HashSize / 8;
            blockSize = Math.Max(this.encryptor.InputBlockSize, 8);
        }

        public override void EnableIgnorePacket() => ignorePacketEnabled = true;

        public override int WritePacket(byte[] payload, int length, byte[] output)
        {
            int offset = 0;

            // Once enabled, the flag is never cleared here, so every later packet is preceded by
            // one. The ignore packet also uses up a sequence number through ComputeMac.
            if (ignorePacket != null && ignorePacketEnabled)
                offset = EncodePacket(ignorePacket, 5, output, offset);

            return EncodePacket(payload, length, output, offset);
        }

        private int EncodePacket(byte[] payload, int length, byte[] output, int offset)
        {
            length = CompressPayload(payload, length, output, offset);

            // header and padding, round to next block size
            int totalLength = AddHeaderAndPadding(output, offset, length);

            // append MAC
            ComputeMac(output, offset, totalLength).CopyTo(output, offset + totalLength);

            // encrypt
            encryptor.TransformBlock(output, offset, totalLength, output, offset);

            // offset carries over from any preceding ignore packet, so the result is the total
            // number of bytes written to output.
            return offset + totalLength + macLength;
        }

        private int AddHeaderAndPadding(byte[] buffer, int offset, int length)
        {
            // Example with 16-byte blocks and 10 payload bytes: (10 + 4) / 16 + 1 = 1 block, so
            // padding is 16 - 10 - 5 = 1. That is below 4, so totalLength becomes 32, padding 17
            // and packet length 28.
            int totalLength = ((length + PacketOverheadMax - 1) / blockSize + 1) * blockSize;  // round up to block size

            // padding length
            int padding = totalLength - length - PacketOverheadMax;

            // padding must be at least 4 bytes
            if (padding < 4)
            {
                totalLength += blockSize;
                padding += blockSize;
            }

            // check packet length
            int packetLength = length + padding + 1;
            if (0xff_ff_ff < packetLength)
                throw new SshException(Rebex.Net.Internal.SshDisconnectReason.ProtocolError, roihn.ihwnc(SshMessages.SentPacketTooLong, packetLength));

            // packet length
            BinaryPrimitives.WriteInt32BigEndian(buffer.AsSpan(offset), packetLength);

            // set padding length
            buffer[offset + 4] = (byte)padding;

            // generate padding
            FillRandom(buffer, offset + length + PacketOverheadMax, padding);

            return totalLength;
        }

        public override void Dispose()
        {
            encryptor.Dispose();

            base.Dispose();
        }
    }
}
