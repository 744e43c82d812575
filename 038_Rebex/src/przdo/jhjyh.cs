using System;
using Rebex;

namespace przdo {
    internal sealed class jhjyh {
        /// <summary>
        /// Returns the destination untouched when all three buffers report IsEmpty; otherwise all
        /// three lengths must match.
        /// </summary>
        public static ArrayView<byte> xzhkl(ArrayView<byte> first, ArrayView<byte> second, ArrayView<byte> destination) {
            if (first.IsEmpty && second.IsEmpty && destination.IsEmpty) {
                return destination;
            }
            // Lengths must agree exactly, because the combine below runs for first.Length elements.
            if (first.Length != second.Length || first.Length != destination.Length) {
                throw new ArgumentException(bg.ck(18026));
            }
            mzwzo.wtsmb(first.CoalesceToArray(), 0, second.CoalesceToArray(), 0, destination.CoalesceToArray(), 0, first.Length);
            return destination;
        }
    }
}
