/*
 * Holds a single gqlkt type value and can encode itself with qiytt.dznqq or be filled from bytes
 * with fcgca.bktbh. Reading checks the tag, hands the gqlkt out as the child at index 0 and
 * ignores other indices. Writing emits that one child through writer.zdqgz.
 */
using System.Security.Cryptography;

namespace przdo {
    public class fuwbl : xhzls {
        public const string aarpg = "1.2.840.113549.1.9.16.2.16";
        private gqlkt type;
        public dyuiq szfdd { get {
                return type.exzla;
            }
        }
        public fuwbl(dyuiq oid) {
            type = new gqlkt(oid);
        }
        internal fuwbl() {
            type = new gqlkt();
        }
        public byte[] nzbjk() {
            return qiytt.dznqq(this);
        }
        internal void ikqve(byte[] data) {
            fcgca.bktbh(this, data);
        }
        void xhzls.egoam(ydwri tagType, bool constructed, int index) {
            fcgca.jkthr(ydwri.ghauf, tagType, constructed);
        }
        xhzls xhzls.rledk(ydwri tagType, bool constructed, int index) {
            if (index == 0) {
                // A fresh gqlkt replaces the constructor's one, so decoded data never mixes with
                // an earlier value.
                type = new gqlkt();
                return type;
            }
            return null;
        }
        void xhzls.vszwr(byte[] buffer, int offset, int count) {
        }
        void xhzls.qqtyr() {
            if (type == null) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(12193));
            }
        }
        void xhzls.xshbp(qiytt writer) {
            writer.zdqgz(ydwri.ghauf, new xhzls[] {
                type});
        }
    }
}
