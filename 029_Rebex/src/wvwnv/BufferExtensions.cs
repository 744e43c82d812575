/*
 * Hands the byte arrays behind a hqtim<byte> buffer to mghzy<byte>.jjrhe.alahi, passing
 * mhbwc.nvbro each time. Nothing happens when mhbwc.favcx is false or buffer.xkqxq is set. A
 * buffer with geovt set gives its one kndva array; otherwise the segment tree is walked and each
 * non-null array found is passed on.
 */
namespace wvwnv
{
    internal static class BufferExtensions
    {
        public static void ReturnToArrayPool(this hqtim<byte> buffer)
        {
            if (!mhbwc.favcx)
            {
                return;
            }

            if (buffer.xkqxq)
            {
                return;
            }

            if (buffer.geovt)
            {
                mghzy<byte>.jjrhe.alahi(buffer.kndva, mhbwc.nvbro);
                return;
            }

            var arrays = new yxpdy<byte[]>();
            CollectArrays(buffer, arrays);

            foreach (var arr in arrays)
            {
                if (arr != null)
                {
                    mghzy<byte>.jjrhe.alahi(arr, mhbwc.nvbro);
                }
            }
        }

        /// <summary>
        /// Depth-first walk of aodiy: a segment with lhmce set is descended into, and any other
        /// segment adds its kndva, so arrays are collected in segment order.
        /// </summary>
        private static void CollectArrays(hqtim<byte> buffer, yxpdy<byte[]> arrays)
        {
            foreach (var seg in buffer.aodiy)
            {
                if (seg.lhmce)
                {
                    CollectArrays(seg, arrays);
                }
                else
                {
                    arrays.jlghs(seg.kndva);
                }
            }
        }
    }
}
