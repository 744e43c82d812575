/*
 * Holds a primary and a secondary whnhg<byte> value that cannot change after construction, since
 * both setters are private, and exposes two static defaults read from paasz.
 */
using System;

namespace siesm
{
    internal class BufferPair
    {
        private whnhg<byte> primaryBuffer;

        private whnhg<byte> secondaryBuffer;

        public BufferPair(whnhg<byte> primary, whnhg<byte> secondary)
        {
            // A primary whose dbrfj flag is set is rejected with ArgumentNullException, so no
            // instance exists without a usable primary; the secondary gets no such check and is
            // stored as given.
            if (primary.dbrfj)
            {
                throw new System.ArgumentNullException(global::go.hd(62437));
            }
            this.Primary = primary;
            this.Secondary = secondary;
        }

        public whnhg<byte> Primary
        {
            get
            {
                return primaryBuffer;
            }
            private set
            {
                primaryBuffer = value;
            }
        }

        public whnhg<byte> Secondary
        {
            get
            {
                return secondaryBuffer;
            }
            private set
            {
                secondaryBuffer = value;
            }
        }

        /// <summary>
        /// Each read returns whatever paasz.byoeb holds at that moment, and DefaultSecondary does
        /// the same with paasz.htofj.
        /// </summary>
        public static whnhg<byte> DefaultPrimary
        {
            get
            {
                return paasz.byoeb;
            }
        }

        public static whnhg<byte> DefaultSecondary
        {
            get
            {
                return paasz.htofj;
            }
        }
    }
}
