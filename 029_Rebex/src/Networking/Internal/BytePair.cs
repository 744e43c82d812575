/*
 * Holds a pair of ydalt<byte> values that are set once by the constructor, and exposes static
 * defaults read from ftmob.
 */
using System;

namespace Networking.Internal
{
    internal class BytePair
    {
        private ydalt<byte> primary;
        private ydalt<byte> secondary;
        public BytePair(ydalt<byte> p0, ydalt<byte> p1)
        {
            // Only p0 is checked: when its fetdo is true, construction fails with
            // ArgumentNullException, while p1 is stored as given.
            if (p0.fetdo)
            {
                throw new System.ArgumentNullException(global::go.hd(44225));
            }
            Primary = p0;
            Secondary = p1;
        }
        public ydalt<byte> Primary
        {
            get
            {
                return primary;
            }
            // Private setters keep both values fixed after the constructor assigns them.
            private set
            {
                primary = value;
            }
        }
        public ydalt<byte> Secondary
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
        public static ydalt<byte> DefaultPrimary
        {
            get
            {
                // Each read casts ftmob.vjpso to ydalt<byte>, and DefaultSecondary does the same
                // with etyni.
                return (ydalt<byte>)ftmob.vjpso;
            }
        }
        public static ydalt<byte> DefaultSecondary
        {
            get
            {
                return (ydalt<byte>)ftmob.etyni;
            }
        }
    }
}
