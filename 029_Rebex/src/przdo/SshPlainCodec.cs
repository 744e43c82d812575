/*
 * Handles SSH packets with no encryption and no MAC, only length and padding framing in 8-byte
 * blocks. Reading follows the same three-step order as the cipher decoder, but DecryptFirstBlock
 * only asks for the 5 header bytes. A payloadLength of -1 marks that no packet is in progress. One
 * counter starts at -1 and is advanced by every read and every write, so the first packet gets
 * number 0.
 */
using System;
using System.Security.Cryptography;
using System.Buffers.Binary;
using Rebex.Net;

namespace przdo
{
    internal class SshPlainCodec : SshPacketCodec
    {
        public override int SequenceNumber => sequenceNumber;

        private int sequenceNumber = -1;
        private int payloadLength = -1;
        private int paddingLength;
        private byte[] payloadBuffer = new byte[0];

        private RandomNumberGenerator random =
            RandomNumberGenerator.Create();

        public override int DecryptFirstBlock(byte[] buffer, int offset, int count)
        {
            if (payloadLength >= 0)
                throw new InvalidOperationException(SshMessages.ParametersInUse);

            // Nothing is decrypted; 5 covers the length field plus the padding length byte that
            // ReadHeader needs.
            return 5;
        }

        public override int ReadHeader(byte[] buffer, int offset, int count)
        {
            if (payloadLength >= 0)
                throw new InvalidOperationException(SshMessages.ParametersInUse);

            // 1. packet length must fit in 24 bits
            if (buffer[offset] != 0)
                throw new SshException(Rebex.Net.Internal.SshDisconnectReason.ProtocolError, SshMessages.InvalidMac);

            // 2. the rest of the first 4 bytes is the packet length
            int packetLength = buffer[offset + 1] * 65536 + buffer[offset + 2] * 256 + buffer[offset + 3];

            // 3. next byte is padding length
            paddingLength = buffer[offset + 4];

            // 4. padding must be at least 4 bytes
            if (paddingLength < 4)
                throw new SshException(Rebex.Net.Internal.SshDisconnectReason.ProtocolError, SshMessages.InvalidMac);

            // 5. payload length
            payloadLength = packetLength - paddingLength - 1;
            if (payloadLength < 1)
                throw new SshException(Rebex.Net.Internal.SshDisconnectReason.ProtocolError, SshMessages.InvalidMac);

            // 6. make sure payload buffer is big enough
            if (payloadBuffer.Length < payloadLength)
                payloadBuffer = new byte[(payloadLength + 8191) & ~4095];

            // No MAC follows, so the caller needs only the length field plus the packet length.
            return packetLength + 4;
        }

        public override int ReadPacket(ArraySegment<byte> packet, out byte[] payload)
        {
            if (payloadLength < 0)
                throw new InvalidOperationException(SshMessages.InvalidSessionState);

            // The returned array is shared and is overwritten by the next packet.
            payload = payloadBuffer;

            // copy payload; padding is left out
            Array.Copy(packet.Array, packet.Offset + PacketOverheadMax, payload, 0, payloadLength);

            int length = payloadLength;
            // Resetting here lets the next DecryptFirstBlock and ReadHeader calls proceed.
            payloadLength = -1;
            sequenceNumber++;

            return length;
        }

        public override int WritePacket(byte[] payload, int length, byte[] output)
        {
            // Example: 10 payload bytes give (14 / 8 + 1) * 8 = 16 and padding 16 - 10 - 5 = 1,
            // which is too small. The result is 24 bytes with padding 9 and packet length 20. For
            // 3 bytes, padding 0 likewise becomes 16 bytes with padding 8.
            int totalLength = ((length + PacketOverheadMax - 1) / 8 + 1) * 8;  // round up to block size

            // padding length
            int padding = totalLength - length - PacketOverheadMax;

            // padding must be at least 4 bytes
            if (padding < 4)
            {
                totalLength += 8;
                padding += 8;
            }

            // check packet length
            int packetLength = length + padding + 1;
            // Keeps the length within 24 bits, the same limit ReadHeader enforces by requiring a
            // zero top byte.
            if (0xff_ff_ff < packetLength)
                throw new SshException(Rebex.Net.Internal.SshDisconnectReason.ProtocolError, roihn.ihwnc(SshMessages.SentPacketTooLong, packetLength));

            // packet length
            BinaryPrimitives.WriteInt32BigEndian(output, packetLength);

            // padding length
            output[4] = (byte)padding;

            // copy payload
            Array.Copy(payload, 0, output, 5, length);

            // set padding randomly
            random.GetBytes(output, length + 5, padding);

            sequenceNumber++;

            // Nothing is appended after the padding, so the result is exactly totalLength.
            return totalLength;
        }

        public override int BlockSize => 8;

        public override void Dispose()
        {
            random.Dispose();

            base.Dispose();
        }
    }
}
