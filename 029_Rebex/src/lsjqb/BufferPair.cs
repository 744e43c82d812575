/*
 * Holds a pair of jinra<byte> values that the constructor sets and nothing else changes, and
 * exposes two static values read from kimxq.
 */
using System;

namespace lsjqb {
    internal class BufferPair {
        private jinra<byte> primaryBuffer;
        private jinra<byte> secondaryBuffer;

        public BufferPair(jinra<byte> primary, jinra<byte> secondary) {
            // Only the primary is checked: when its qjomb is true, construction throws
            // ArgumentNullException, while the secondary is stored without a check.
            if (primary.qjomb) throw new ArgumentNullException(gp.he(33526));
            Primary = primary;
            Secondary = secondary;
        }

        public jinra<byte> Primary {
            get => primaryBuffer;
            private set => primaryBuffer = value;
        }

        public jinra<byte> Secondary {
            get => secondaryBuffer;
            private set => secondaryBuffer = value;
        }

        /// <summary>
        /// Each get reads kimxq afresh rather than caching the value.
        /// </summary>
        public static jinra<byte> SharedPrimary {
            get => kimxq.eumng;
        }

        public static jinra<byte> SharedSecondary {
            get => kimxq.zwpnm;
        }
    }
}
