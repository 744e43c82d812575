/*
 * Holds two ptend<byte> values that are set once in the constructor and then only read, and offers
 * two static defaults that are cast from members of oujzg.
 */
namespace qdhhk
{
    using System;

    class ByteBufferPair
    {
        ptend<byte> first;
        ptend<byte> second;
        public ByteBufferPair(ptend<byte> p0, ptend<byte> p1)
        {
            // The constructor throws ArgumentNullException when gfswh is true on the first
            // argument; the second argument goes through without any check.
            if (p0.gfswh)
            {
                throw new ArgumentNullException(go.hd(59972));
            }

            First = p0;
            Second = p1;
        }

        public ptend<byte> First
        {
            get { return first; }
            private set { first = value; }
        }

        public ptend<byte> Second
        {
            get { return second; }
            private set { second = value; }
        }

        /// <summary>
        /// Each read casts oujzg.izwfn again rather than storing the result.
        /// </summary>
        public static ptend<byte> DefaultFirst
        {
            get { return (ptend<byte>)oujzg.izwfn; }
        }

        public static ptend<byte> DefaultSecond
        {
            get { return (ptend<byte>)oujzg.felri; }
        }
    }
}
