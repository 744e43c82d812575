/*
 * XOR-masks payload bytes with a random 4-byte key, or copies them unchanged when isClient was
 * false and mask is null. CreateMask sets a fresh key and restarts the key position before each
 * frame.
 */
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
    /// <summary>
    /// Represents an object transferring WebSocket frame data.
    /// </summary>
    internal class FrameIO
    {
        private readonly byte[] mask;
        private int pos;

        protected FrameIO(bool isClient)
        {
            mask = isClient ? new byte[4] : null;
            pos = 0;
        }

        protected uint CreateMask()
        {
            CryptoHelper.GetRandomBytes(mask);

            pos = 0;
            return BigEndianConvert.ToUInt32(mask, 0);
        }

        protected void Mask(byte[] src, int srcOffset, byte[] dest, int destOffset, int count)
        {
            if (mask == null)
            {
                System.Array.Copy(src, srcOffset, dest, destOffset, count);
                return;
            }
            // pos persists across calls, so a payload masked in chunks continues the key cycle;
            // position 3 wraps to 0.
            for (; count > 0; --count, ++srcOffset, ++destOffset, pos = (pos + 1) & 3)
            {
                dest[destOffset] = (byte)(src[srcOffset] ^ mask[pos]);
            }
        }
    }
}
