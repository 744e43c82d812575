/*
 * Builds a per-record nonce in place. The sequence number is written big-endian into the last
 * eight bytes, all earlier bytes are zeroed, and the IV is XORed over the front.
 */
using System.Runtime.CompilerServices;

namespace tvxml;

internal static class mvtxw
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void wnooz(mepqk<byte> iv, mepqk<byte> nonce, ulong sequenceNumber)
    {
        byte[] ivBytes = iv.whulm;
        byte[] nonceBytes = nonce.whulm;

        // The nonce must be at least eight bytes and no shorter than the IV. Example: a 12-byte
        // nonce gives offset 4, and sequence 1 leaves bytes 0–10 zero and byte 11 equal to 1
        // before the XOR.
        int offset = nonceBytes.Length - 8;
        nonceBytes[offset] = (byte)(sequenceNumber >> 56);
        nonceBytes[offset + 1] = (byte)(sequenceNumber >> 48);
        nonceBytes[offset + 2] = (byte)(sequenceNumber >> 40);
        nonceBytes[offset + 3] = (byte)(sequenceNumber >> 32);
        nonceBytes[offset + 4] = (byte)(sequenceNumber >> 24);
        nonceBytes[offset + 5] = (byte)(sequenceNumber >> 16);
        nonceBytes[offset + 6] = (byte)(sequenceNumber >> 8);
        nonceBytes[offset + 7] = (byte)sequenceNumber;

        for (int i = 0; i < offset; i++)
        {
            nonceBytes[i] = 0;
        }

        for (int j = 0; j < iv.nmlyf; j++)
        {
            nonceBytes[j] ^= ivBytes[j];
        }
    }
}
