/*
 * Keeps the packet sequence number and the MAC object for the codecs built on it. The number
 * starts from the previous codec's value. ComputeMac advances it, writes it big-endian and hashes
 * it ahead of the packet bytes, so every MAC call uses up one number.
 */
using System;
using System.Runtime.CompilerServices;
using System.Buffers.Binary;

namespace przdo
{
    internal abstract class SshMacCodec : SshPacketCodec
    {
        private int sequenceNumber;
        public override int SequenceNumber => sequenceNumber;

        private readonly byte[] sequenceBytes = new byte[4];

        private readonly lhecm mac;

        public SshMacCodec(SshPacketCodec previous, lhecm mac)
        {
            sequenceNumber = previous.SequenceNumber;
            this.mac = mac;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected void IncrementSequenceNumber() => sequenceNumber++;

        protected byte[] ComputeMac(byte[] buffer, int offset, int count)
        {
            sequenceNumber++;

            // MAC of sequence number and packet
            BinaryPrimitives.WriteInt32BigEndian(sequenceBytes, sequenceNumber);

            mac.gimdd();
            mac.cltej(sequenceBytes, 0, 4);
            mac.cltej(buffer, offset, count);
            return mac.vgfke();
        }

        public override void Dispose()
        {
            if (mac != null)
                mac.Dispose();

            base.Dispose();
        }

        /// <summary>
        /// Set to -1 so that the next increment yields 0.
        /// </summary>
        public override void ResetSequenceNumber() => sequenceNumber = unchecked((int)0xFFFFFFFF);
    }
}
