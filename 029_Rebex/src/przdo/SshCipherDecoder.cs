/*
 * Decrypts and checks incoming SSH packets that use an ICryptoTransform cipher with a separate
 * MAC. Callers run three steps per packet, in order. DecryptFirstBlock decrypts one block in
 * place. ReadHeader parses that plaintext and returns how many bytes the whole packet needs.
 * ReadPacket decrypts the rest, checks the MAC over the plaintext and hands the payload to
 * decompression. A payloadLength of -1 marks the idle state between packets.
 */
using System;
using System.Security.Cryptography;
using Rebex.Net;

namespace przdo
{
    internal class SshCipherDecoder : SshDecoder
    {
        private readonly ICryptoTransform decryptor;
        private readonly int macLength;

        // incoming
        private readonly int blockSize;
        private readonly bool isCbc;

        private int payloadLength;
        private int paddingLength;

        public SshCipherDecoder(SshPacketCodec previous, lhecm mac, ICryptoTransform decryptor, CipherMode mode, bool compression)
            : base(previous, mac, compression)
        {
            this.decryptor = decryptor;
            isCbc = mode == CipherMode.CBC;
            macLength = mac.HashSize / 8;

            // A transform can report an input block of 1; the floor of 8 keeps the first decrypted
            // block long enough to hold the 5 header bytes.
            blockSize = Math.Max(this.decryptor.InputBlockSize, 8);

            payloadLength = -1;  // no state
        }

        public override int BlockSize => blockSize;

        public override int DecryptFirstBlock(byte[] buffer, int offset, int count)
        {
            // A header already parsed but not yet consumed by ReadPacket means a packet is in
            // progress.
            if (payloadLength >= 0)
                throw new InvalidOperationException(SshMessages.ParametersInUse);

            try
            {
                decryptor.TransformBlock(buffer, offset, blockSize, buffer, offset);
                return blockSize;
            }
            catch (Exception ex)
            {
                throw new SshException(Rebex.Net.Internal.SshDisconnectReason.MacError, SshMessages.DecryptionError, ex);
            }
        }

        public override int ReadHeader(byte[] buffer, int offset, int count)
        {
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
            int length = packetLength - paddingLength - 1;
            // Example: header bytes 00 00 01 0C give packet length 268. With padding 4 the payload
            // is 263 bytes, and with a 20-byte MAC the caller must supply 268 + 4 + 20 = 292
            // bytes.
            if (length < 1)
                throw new SshException(Rebex.Net.Internal.SshDisconnectReason.ProtocolError, SshMessages.InvalidMac);

            // 6. update state
            payloadLength = length;

            // 7. packet length + length of packet length + size of MAC
            return packetLength + 4 + macLength;
        }

        public override int ReadPacket(ArraySegment<byte> packet, out byte[] payload)
        {
            if (payloadLength < 0)
                throw new InvalidOperationException(SshMessages.InvalidSessionState);

            // This equals packet length + 4 - blockSize: for 268 and 16-byte blocks, 256 bytes
            // follow the block already decrypted.
            int remaining = payloadLength + paddingLength + 5 - blockSize;  // decrypt everything but first block (containing packet length and padding length)

            if (0 < remaining)
            {
                try
                {
                    decryptor.TransformBlock(packet.Array, packet.Offset + blockSize, remaining, packet.Array, packet.Offset + blockSize);
                }
                catch (Exception ex)
                {
                    throw new SshException(Rebex.Net.Internal.SshDisconnectReason.MacError, SshMessages.DecryptionError, ex);
                }
            }

            bool invalid = false;

            // verify HMAC
            byte[] expectedMac = ComputeMac(packet.Array, packet.Offset, remaining + blockSize);

            // ComputeMac advances the sequence number and covers the whole decrypted packet from
            // the length field onward. Every byte is compared without an early exit, so the loop
            // always runs macLength times wherever a mismatch lies.
            for (int i = 0; i < macLength; i++)
                invalid |= expectedMac[i] != packet.Array[packet.Offset + remaining + blockSize + i];

            if (invalid)
                throw new SshException(Rebex.Net.Internal.SshDisconnectReason.MacError, SshMessages.InvalidMac);

            // push to decompression
            int length = DecompressPayload(packet, out payload, payloadLength);

            // The reset happens only after a full success. An exception from the MAC check or from
            // decompression leaves payloadLength set, so the next DecryptFirstBlock refuses to
            // run.
            payloadLength = -1; // clear state

            return length;
        }

        public override void Dispose()
        {
            decryptor.Dispose();

            base.Dispose();
        }
    }
}
