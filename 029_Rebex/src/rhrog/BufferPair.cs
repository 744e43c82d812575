/*
 * Holds a pair of wlqqb byte buffers, a checked primary and a secondary, fixed at construction by
 * private setters, and exposes static defaults cast from habiq.
 */
using System;

namespace rhrog
{
    class BufferPair
    {
        private wlqqb<byte> primary;
        private wlqqb<byte> secondary;

        public BufferPair(wlqqb<byte> primaryBuffer, wlqqb<byte> secondaryBuffer)
        {
            // Only the primary is checked: when its gkxpy flag is set, construction fails with
            // ArgumentNullException, while the secondary is stored as given.
            if (primaryBuffer.gkxpy)
            {
                throw new ArgumentNullException(go.hd(5264));
            }
            Primary = primaryBuffer;
            Secondary = secondaryBuffer;
        }

        public wlqqb<byte> Primary
        {
            get
            {
                return primary;
            }
            private set
            {
                primary = value;
            }
        }

        public wlqqb<byte> Secondary
        {
            get
            {
                return secondary;
            }
            private set
            {
                secondary = value;
            }
        }

        public static wlqqb<byte> DefaultPrimary => (wlqqb<byte>)habiq.gzsmw;

        public static wlqqb<byte> DefaultSecondary => (wlqqb<byte>)habiq.kekhp;
    }
}
