/*
 * Builds a per-record AEAD nonce in place. It writes the 64-bit record counter big-endian into the
 * last eight bytes of lastIv, zeroes the bytes before them, and XORs the result with staticIv.
 */
using System;
using Rebex.Utils;


namespace Rebex.Net.Tls13.CryptoServices.Utils
{
    internal static class AeadCipherHelper
    {
        public static void TransformIv(ArrayView<byte> staticIv, ArrayView<byte> lastIv, UInt64 recordCounter)
        {
            var staticIvArray = staticIv.Array;
            var lastIvArray = lastIv.Array;

            // For a 12-byte IV the offset is 4. A counter of 1 leaves bytes 0 to 10 at zero and
            // sets byte 11 to 1 before the XOR.
            var recordCounterOffset = lastIvArray.Length - sizeof (UInt64);

            lastIvArray[recordCounterOffset] = (Byte) (recordCounter >> 56);
            lastIvArray[recordCounterOffset + 1] = (Byte) (recordCounter >> 48);
            lastIvArray[recordCounterOffset + 2] = (Byte) (recordCounter >> 40);
            lastIvArray[recordCounterOffset + 3] = (Byte) (recordCounter >> 32);
            lastIvArray[recordCounterOffset + 4] = (Byte) (recordCounter >> 24);
            lastIvArray[recordCounterOffset + 5] = (Byte) (recordCounter >> 16);
            lastIvArray[recordCounterOffset + 6] = (Byte) (recordCounter >> 8);
            lastIvArray[recordCounterOffset + 7] = (Byte) recordCounter;

            // The leading bytes must be cleared because the buffer is reused and still holds the
            // previous record's XORed bytes.
            for (Int32 i = 0; i < recordCounterOffset; ++i)
            {
                lastIvArray[i] = (Byte) 0;
            }

            // The loop indexes the underlying arrays from position 0, so the IVs are expected to
            // start their arrays, and staticIv must not be longer than lastIv.
            for (Int32 i = 0; i < staticIv.Length; ++i)
            {
                lastIvArray[i] ^= staticIvArray[i];
            }
        }
    }
}
