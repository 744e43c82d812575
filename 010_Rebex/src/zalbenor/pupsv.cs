/*
 * Holds the abzuf.jkvmh form of a non-null bswza as tpslg, set once by the constructor; it derives
 * from mzvwc and defines no iaolm.
 */
using System;
namespace zalbenor
{
    public class pupsv : mzvwc
    {
        internal pupsv(bswza value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }
            tpslg = abzuf.jkvmh<otmvj>(value);
        }
        public otmvj tpslg
        {
            get
            {
                return item;
            }
            private set
            {
                item = value;
            }
        }
        private otmvj item;
    }
}
