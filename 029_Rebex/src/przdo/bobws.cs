/*
 * Builds a per-record nonce. The 64-bit sequence number is written big-endian into the last eight
 * bytes of the nonce buffer, every byte before it is zeroed, and then the IV is XORed over the
 * start of the buffer.
 */
using System.Runtime.CompilerServices;
using Rebex;

namespace przdo
{
    internal static class bobws
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ComputeNonce(ArrayView<byte> iv, ArrayView<byte> nonce, ulong sequenceNumber)
        {
            byte[] ivBytes = iv.Array;
            byte[] nonceBytes = nonce.Array;
            // Example: a 12-byte nonce gives offset 4, so bytes 4 to 11 hold the sequence number
            // and bytes 0 to 3 start as zero.
            int offset = nonceBytes.Length - 8;

            nonceBytes[offset] = (byte)(sequenceNumber >> 56);
            nonceBytes[offset + 1] = (byte)(sequenceNumber >> 48);
            nonceBytes[offset + 2] = (byte)(sequenceNumber >> 40);
            nonceBytes[offset + 3] = (byte)(sequenceNumber >> 32);
            nonceBytes[offset + 4] = (byte)(sequenceNumber >> 24);
            nonceBytes[offset + 5] = (byte)(sequenceNumber >> 16);
            nonceBytes[offset + 6] = (byte)(sequenceNumber >> 8);
            nonceBytes[offset + 7] = (byte)sequenceNumber;

            // Clearing the leading bytes makes the result depend only on the IV and the sequence
            // number, not on what the buffer held before.
            for (int i = 0; i < offset; i++)
            {
                nonceBytes[i] = 0;
            }

            // XOR covers only the first iv.Count bytes, so the IV must not be longer than the
            // nonce.
            for (int j = 0; j < iv.Count; j++)
            {
                nonceBytes[j] ^= ivBytes[j];
            }
        }
    }
}
