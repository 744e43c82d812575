using System;

namespace przdo {
    internal sealed class jhjyh {
        /// <summary>
        /// Returns the destination untouched when all three buffers report kmqvk; otherwise all
        /// three lengths must match.
        /// </summary>
        public static grzng<byte> xzhkl(grzng<byte> first, grzng<byte> second, grzng<byte> destination) {
            if (first.kmqvk && second.kmqvk && destination.kmqvk) {
                return destination;
            }
            // Lengths must agree exactly, because the combine below runs for first.jccfr elements.
            if (first.jccfr != second.jccfr || first.jccfr != destination.jccfr) {
                throw new ArgumentException(bg.ck(18026));
            }
            mzwzo.wtsmb(first.qcvmh(), 0, second.qcvmh(), 0, destination.qcvmh(), 0, first.jccfr);
            return destination;
        }
    }
}
