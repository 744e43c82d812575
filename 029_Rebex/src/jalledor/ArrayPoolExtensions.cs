/*
 * Returns the byte arrays behind an izxdm<byte> to ArrayPool<byte>.Shared. A pagmc instance gives
 * back its single tudiz array directly. Otherwise the item tree is walked first to gather every
 * leaf array. Nothing is returned when skqmq.nxvpx is false or data.psxgn is set.
 */
namespace jalledor
{
    using System.Buffers;
    using System.Collections.Generic;

    internal static class ArrayPoolExtensions
    {
        /// <summary>
        /// Returns the buffers of a data tree to the shared array pool.
        /// </summary>
        public static void ReturnToPool(this izxdm<byte> data)
        {
            if (skqmq.nxvpx == false)
            {
                return;
            }

            if (data.psxgn)
            {
                return;
            }

            if (data.pagmc)
            {
                // vitzu is passed as ArrayPool's clearArray argument, so it decides whether the
                // array is zeroed when it goes back to the pool.
                ArrayPool<byte>.Shared.Return(data.tudiz, skqmq.vitzu);
                return;
            }

            // The set holds each array once, compared by reference, so an array reached through
            // several items goes back to the pool only once; a second Return would let two renters
            // get the same array.
            var arrays = new HashSet<byte[]>();
            CollectArrays(data, arrays);

            foreach (var array in arrays)
            {
                if (array == null)
                {
                    continue;
                }

                ArrayPool<byte>.Shared.Return(array, skqmq.vitzu);
            }
        }

        /// <summary>
        /// Recurses into items whose mswwf is set and adds the tudiz of every other item, so the
        /// recursion is as deep as the nesting.
        /// </summary>
        private static void CollectArrays(izxdm<byte> data, HashSet<byte[]> arrays)
        {
            foreach (var item in data.ceobh)
            {
                if (item.mswwf)
                {
                    CollectArrays(item, arrays);
                    continue;
                }

                arrays.Add(item.tudiz);
            }
        }
    }
}
