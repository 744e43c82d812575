using System;
using Rebex.Net;

namespace axqwa
{
    /// <summary>
    /// Decodes packets from an SSH transport stream. Verifies packet MACs and sequence numbers to prevent altering or reordering of packets.
    /// </summary>
    /// <seealso cref="ouywo" />
    internal class xttvs : ouywo
    {
        readonly xveof cipher;
        readonly byte[] nonce;
        readonly byte[] packetLengthBytes;
        /// <summary>
        /// -1 means no header has been parsed yet; utexf requires a parsed header and resets the
        /// value to -1.
        /// </summary>
        int packetLength;
        long sequenceNumber;
        [mnult]
        cvgth<byte> nonceSpan;
        [mnult]
        cvgth<byte> packetLengthSpan;

        public xttvs(pqqzq factory, xveof cipher, byte[] mac, bool checkMac)
            : base(factory, null, checkMac)
        {
            this.cipher = cipher;
            this.nonce = mac;
            this.sequenceNumber = vetxa.jrmjc(mac, 4);
            this.packetLengthBytes = new byte[4];
            this.packetLength = -1;
            nonceSpan = mac;
            packetLengthSpan = packetLengthBytes;
        }

        /// <inheritdoc/>
        public override int eobcw => 4;

        /// <inheritdoc/>
        public override int vytol(byte[] headerBytes, int headerOffset, int headerSize)
        {
            // Header parsing must not restart while a parsed packet is still waiting to be
            // decoded.
            if (this.packetLength >= 0)
            {
                throw new InvalidOperationException("Invalid decoder state.");
            }

            return 4;
        }

        /// <summary>
        /// Parses header and returns size of data of the remaining part of the packet (encrypted data and MAC).
        /// </summary>
        /// <param name="headerBytes">The header bytes.</param>
        /// <param name="headerOffset">Start of the header in <paramref name="headerBytes"/>.</param>
        /// <param name="headerSize">Size of the header.</param>
        /// <returns>
        /// Size of the remaining packet in bytes, including MAC in encrypter packets.
        /// </returns>
        public override int jwjkn(byte[] headerBytes, int headerOffset, int headerSize)
        {
            // Any nonzero high byte means at least 16 MiB, beyond what the encoder ever sends.
            bool isPacketTooLong = (headerBytes[headerOffset] != 0);

            if (isPacketTooLong)
            {
                throw ijcft();
            }

            int packetLength = headerBytes[headerOffset + 1] * 65536
                               + headerBytes[headerOffset + 2] * 256
                               + headerBytes[headerOffset + 3];

            this.packetLength = packetLength;
            // The rest of the packet is the encrypted body plus the 16-byte tag.
            return (packetLength) + 4 + 16;
        }

        /// <summary>
        /// Decodes the packet.
        /// </summary>
        /// <param name="packet">The packet.</param>
        /// <param name="payload">The decoded payload.</param>
        /// <returns>
        /// Payload length.
        /// </returns>
        public override int utexf(ArraySegment<byte> packet, out byte[] payload)
        {
            if (this.packetLength < 0)
            {
                throw new InvalidOperationException("Invalid decoder state.");
            }

            int length;
            try
            {
                // The sequence number is consumed before decryption, so a failed packet still
                // advances it; later packets then cannot verify.
                vetxa.cghut(this.nonce, 4, this.sequenceNumber);
                this.sequenceNumber++;

                // do not modify the original packet
                Array.Copy(packet.Array, packet.Offset, this.packetLengthBytes, 0, 4);
                var packetSpan = new cvgth<byte>(packet.Array, packet.Offset + 4, this.packetLength);
                var cryptoSpan = new cvgth<byte>(packet.Array, packet.Offset + 4 + this.packetLength, 16);
                // The body is decrypted in place, and the plaintext length bytes are passed as
                // extra input for tag checking.
                this.cipher.psftz(packetSpan, packetSpan, this.nonceSpan, cryptoSpan, this.packetLengthSpan);

                int paddingLength = packet.Array[packet.Offset + 4];

                // Fewer than 4 padding bytes is invalid; an encoder following the same rule never
                // produces it.
                if (paddingLength < 4)
                {
                    throw ijcft();
                }

                // An empty payload (length below 1) is rejected.
                length = (this.packetLength - paddingLength - 1);
                if (length < 1)
                {
                    throw ijcft();
                }

                // Reset only on success; after a failure the decoder stays in its post-header
                // state.
                this.packetLength = -1;
            }
            catch (Exception ex)
            {
                // Every failure, including a tag mismatch, is reported as the same decryption
                // error.
                throw new SshException(ptffa.pjipu, "Error while decrypting data.", ex);
            }

            this.bnzdy();

            return mnkal(packet, out payload, length);
        }

        public override void dqimo()
        {
            ((IDisposable)this.cipher).Dispose();

            base.dqimo();
        }
    }
}
