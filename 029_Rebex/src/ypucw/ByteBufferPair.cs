/*
 * Holds a primary and a secondary byte buffer, assigned only by the constructor since both setters
 * are private. Static properties give default buffers cast from tbqbc fields.
 */
using ypucw;

namespace ypucw {
    internal class ByteBufferPair {
        private prast<byte> primary;

        private prast<byte> secondary;

        public ByteBufferPair(prast<byte> primaryBuffer, prast<byte> secondaryBuffer) {
            // When grwhn is set, construction throws ArgumentNullException. Only the primary
            // buffer is checked, so the secondary one is stored as given.
            if (primaryBuffer.grwhn) {
                throw new System.ArgumentNullException(global::go.hd(50676));
            }
            Primary = primaryBuffer;
            Secondary = secondaryBuffer;
        }

        public prast<byte> Primary
        {
            get {
                return primary;
            }
            private set {
                primary = value;
            }
        }

        public prast<byte> Secondary
        {
            get {
                return secondary;
            }
            private set {
                secondary = value;
            }
        }

        /// <summary>
        /// Reads and casts the tbqbc field on every access, with nothing cached here.
        /// </summary>
        public static prast<byte> DefaultPrimary
        {
            get {
                return (prast<byte>)tbqbc.zrbpq;
            }
        }

        public static prast<byte> DefaultSecondary
        {
            get {
                return (prast<byte>)tbqbc.nnacw;
            }
        }
    }
}
