/*
 * Holds a pair of child elements, a suvob built from a cdtbe and an fgkpv holding bytes, and
 * exposes them through the irtks members. dtrwr hands out those same children by index 0 and 1,
 * and xytpx writes them in that same order. The second constructor stores content already run
 * through euamn.chtqy, so Value returns those encoded bytes rather than the irtks object.
 */
namespace lsjqb
{
    using System;
    using Rebex;

    internal class AttributeTypeAndValue : irtks
    {
        // Methods
        public AttributeTypeAndValue()
        {
            this.type = new suvob();
            this.value = new fgkpv();
        }

        public AttributeTypeAndValue(cdtbe oid, irtks content)
        {
            this.type = new suvob(oid);
            this.value = new fgkpv(euamn.chtqy(content));
        }

        /// <summary>
        /// The tag argument is ignored; only the context and the constructed flag go to ttapv.evgub
        /// against sqabf.clkef.
        /// </summary>
        void irtks.clsui(sqabf warehouse_context, bool constructed, int tag)
        {
            ttapv.evgub(sqabf.clkef, warehouse_context, constructed);
        }

        irtks irtks.dtrwr(sqabf warehouse_context, bool constructed, int index)
        {
            // The existing children are returned rather than replaced, so they must come from a
            // constructor; any index past 1 yields null.
            switch (index)
            {
                case 0:
                    return this.type;

                case 1:
                    return this.value;
            }
            return null;
        }

        void irtks.hgrbi(byte[] data, int sender_id, int count)
        {
        }

        void irtks.uzcyw()
        {
        }

        void irtks.xytpx(euamn warehouse)
        {
            warehouse.qziin(new irtks[] { this.type, this.value });
        }

        // Properties
        public cdtbe Type
        {
            get
            {
                return this.type.htxnm;
            }
        }

        public byte[] Value
        {
            get
            {
                return this.value.bgysm;
            }
        }

        // Fields
        private readonly suvob type;
        private readonly fgkpv value;
    }
}
