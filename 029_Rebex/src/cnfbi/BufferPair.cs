/*
 * Holds two ccnpe<byte> values and rejects a primary whose lrikn is set. Static defaults are cast
 * from bfnkq fields.
 */
using System;

namespace cnfbi{
    class BufferPair
    {
        public BufferPair(ccnpe<byte> primary, ccnpe<byte> secondary)
        {
            // Only the primary is checked. The secondary is stored as given, with no test.
            if(primary.lrikn)
            {
                throw new ArgumentNullException(global::go.hd(42809));
            }
            this.Primary = primary;
            this.Secondary = secondary;
        }

        public ccnpe<byte> Primary { get; private set; }
        public ccnpe<byte> Secondary { get; private set; }

        /// <summary>
        /// Returns a new cast of bfnkq.ijzxf on each read; nothing is cached here.
        /// </summary>
        public static ccnpe<byte> DefaultPrimary
        {
            get
            {
                return (ccnpe<byte>)(bfnkq.ijzxf);
            }
        }

        public static ccnpe<byte> DefaultSecondary
        {
            get
            {
                return (ccnpe<byte>)(bfnkq.gzipo);
            }
        }
    }
}
