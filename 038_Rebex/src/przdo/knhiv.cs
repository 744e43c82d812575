/*
 * Pairs a type identifier with a value whose bytes are kept in a mklxp. The building constructor
 * encodes any xhzls content with qiytt.dznqq up front, so oegtc returns encoded bytes rather than
 * the object. Reading returns the existing fields for indices 0 and 1, and writing emits both in
 * that order.
 */
using System.Security.Cryptography;

namespace przdo {
    internal class knhiv : xhzls {
        private readonly gqlkt type;
        private readonly mklxp value;
        public knhiv() {
            type = new gqlkt();
            value = new mklxp();
        }
        public knhiv(dyuiq oid, xhzls content) {
            type = new gqlkt(oid);
            value = new mklxp(qiytt.dznqq(content));
        }

        public dyuiq gfkai { get {
                return type.exzla;
            }
        }

        public byte[] oegtc { get {
                return value.jkawh;
            }
        }
        void xhzls.egoam(ydwri tagType, bool constructed, int index) {
            fcgca.jkthr(ydwri.ghauf, tagType, constructed);
        }
        xhzls xhzls.rledk(ydwri tagType, bool constructed, int index) {
            // The fields are readonly, so parsing fills the objects made in the constructor
            // instead of replacing them; any index past 1 is ignored.
            switch (index) {
                case 0: {
                        return type;
                    }
                case 1: {
                        return value;
                    }
                default: {
                        return null;
                    }
            }
        }
        void xhzls.vszwr(byte[] buffer, int offset, int count) {
        }
        void xhzls.qqtyr() {
        }
        void xhzls.xshbp(qiytt writer) {
            writer.upmga(new xhzls[] {
                type,
                value});
        }
    }
}
