/*
 * Frames SSH binary packets through a cipher that takes a nonce, a 16-byte tag and the 4-byte
 * length field as separate segments. wacpn builds outgoing packets and xvoxh reads incoming ones.
 * Each keeps a packet counter read from the nonce at offset 4 and stored back into the nonce
 * before every packet, so both sides must handle packets in the same order. The decoder is a
 * three-step state machine: read 4 bytes, parse the length, then decrypt the rest. A pendingLength
 * of -1 means no length is waiting.
 */
using System;

namespace idwzl
{
    internal class wacpn : metug
    {
        private readonly aetzk cipher;
        private readonly int blockSize;
        private readonly byte[] nonce;
        private readonly byte[] lengthBytes;

        private long counter;

        [oasrs]
        private supgy<byte> nonceSegment;
        [oasrs]
        private supgy<byte> lengthSegment;

        public wacpn(kedjf session, aetzk cipher, byte[] nonce, int? compressionLevel) : base(session, null, compressionLevel)
        {
            this.cipher = cipher;
            // Always 16; the padded body is rounded up to a multiple of this.
            blockSize = Math.Max(16, 8);

            this.nonce = nonce;
            nonceSegment = nonce;
            // The counter starts from the value qhuzd.fyyvv reads at offset 4 of the nonce.
            counter = qhuzd.fyyvv(nonce, 4);
            lengthBytes = new byte[4];
            lengthSegment = lengthBytes;
        }

        public override int uuymo(byte[] data, int length, byte[] packet)
        {
            // zkboi returns the payload length that fltwz then pads. fltwz returns the padded body
            // size, which does not include the 4-byte length field.
            length = zkboi(data, length, packet, 0);
            int payloadLength = fltwz(packet, length);

            // The current counter goes into the nonce before use and is then incremented, so each
            // packet uses a different counter value.
            qhuzd.ipzqf(nonce, 4, counter);
            counter++;

            // This copy must come after fltwz has written the length at offset 0. lengthSegment
            // wraps this array, so the cipher sees the new length.
            Array.Copy(packet, 0, lengthBytes, 0, 4);
            supgy<byte> payload = new supgy<byte>(packet, 4, payloadLength);
            supgy<byte> tag = new supgy<byte>(packet, payload.ncwsp + 4, 16);

            // The body is passed as both input and output; the returned count replaces the padded
            // size.
            payloadLength = cipher.idnnq(payload, payload, nonceSegment, tag, lengthSegment);

            zgxsk();

            // Size on the wire: the 4-byte length field, the processed body and the 16-byte tag.
            return payloadLength + 4 + 16;
        }

        /// <summary>
        /// Example: length 20 gives total 32 and padding 11. Length 28 first gives padding 3, which
        /// is below the minimum of 4, so one block is added: total 48, padding 19. The packet
        /// length does not count its own 4 bytes, so it equals total.
        /// </summary>
        private int fltwz(byte[] packet, int length)
        {
            int total = (length / blockSize + 1) * blockSize;
            int padding = total - length - 1;

            if (padding < 4)
            {
                total += blockSize;
                padding += blockSize;
            }

            int packetLength = length + padding + 1;

            // 16777215 is the largest value that fits in three bytes, the same limit the decoder
            // enforces by requiring the first length byte to be zero.
            if (packetLength > 16777215)
            {
                throw new Rebex.Net.SshException(zkluw.srvih, buqhy.hzwmp("Attempt to send a packet that is too long - {0} bytes.", packetLength));
            }

            qhuzd.rphia(packet, 0, packetLength);

            // The padding-length byte sits right after the length field. The payload starts at
            // offset 5, and padding is written after it.
            packet[4] = (byte)padding;

            awtrd(packet, length + 5, padding);

            return total;
        }

        public override void cluwc()
        {
            cipher.Dispose();

            base.cluwc();
        }
    }


    internal class xvoxh : fsmni
    {
        private readonly pazhs cipher;
        private readonly byte[] nonce;
        private readonly byte[] lengthBytes;

        private int pendingLength;
        private long counter;

        [oasrs]
        private supgy<byte> nonceSegment;
        [oasrs]
        private supgy<byte> lengthSegment;

        public xvoxh(kedjf session, pazhs cipher, byte[] nonce, bool flag) : base(session, null, flag)
        {
            this.cipher = cipher;
            this.nonce = nonce;

            counter = qhuzd.fyyvv(nonce, 4);
            lengthBytes = new byte[4];
            pendingLength = -1;
            nonceSegment = nonce;
            lengthSegment = lengthBytes;
        }

        public override int rvoxl
        {
            get
            {
                // The first read is always the 4-byte length field.
                return 4;
            }
        }

        public override int vtwly(byte[] buffer, int offset, int count)
        {
            // Fails if a length was parsed but pheuj has not consumed it yet, which keeps the read
            // steps in order.
            if (pendingLength >= 0)
                throw new InvalidOperationException("Invalid decoder state.");

            return 4;
        }

        public override int lsidy(byte[] buffer, int offset, int count)
        {
            // A nonzero top byte is rejected, so lengths above 16777215 never pass. Example: 00 00
            // 01 00 gives 256 and asks for 276 bytes: the length field, 256 body bytes and the
            // 16-byte tag.
            if (buffer[offset] != 0)
                throw yasvc();

            int length = buffer[offset + 1] * 65536 + buffer[offset + 2] * 256 + buffer[offset + 3];
            pendingLength = length;
            return length + 4 + 16;
        }

        public override int pheuj(ArraySegment<byte> packet, out byte[] payload)
        {
            // Requires lsidy to have run first for this packet.
            if (pendingLength < 0)
                throw new InvalidOperationException("Invalid decoder state.");

            int dataLength;
            try
            {
                // The counter advances before decryption, so it moves on even when the packet then
                // fails.
                qhuzd.ipzqf(nonce, 4, counter);
                counter++;
                Array.Copy(packet.Array, packet.Offset, lengthBytes, 0, 4);

                supgy<byte> encrypted = new supgy<byte>(packet.Array, packet.Offset + 4, pendingLength);
                supgy<byte> tag = new supgy<byte>(packet.Array, packet.Offset + 4 + pendingLength, 16);
                cipher.bzpxu(encrypted, encrypted, nonceSegment, tag, lengthSegment);

                // The padding length is the first byte of the decrypted body.
                int padding = packet.Array[packet.Offset + 4];

                if (padding < 4)
                {
                    throw yasvc();
                }

                // Example: a body of 32 with padding 11 leaves 20 payload bytes. Padding that
                // leaves less than 1 byte is rejected.
                dataLength = pendingLength - padding - 1;

                if (dataLength < 1)
                {
                    throw yasvc();
                }

                // Reset only on success. After any failure pendingLength stays set, so the next
                // vtwly throws.
                pendingLength = -1;
            }
            catch (Exception ex)
            {
                // Every failure inside the try, including the yasvc errors, is wrapped in one
                // SshException, with the original as the inner exception.
                throw new Rebex.Net.SshException(zkluw.xcdpf, "Error while decrypting data.", ex);
            }

            zgxsk();

            return ytztu(packet, out payload, dataLength);
        }

        public override void cluwc()
        {
            cipher.Dispose();

            base.cluwc();
        }
    }
}
