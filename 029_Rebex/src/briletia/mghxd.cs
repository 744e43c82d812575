/*
 * Represents a message with type byte 65 that carries a single byte-array token, written right
 * after the type byte.
 */
namespace briletia {
    internal class mghxd : nzljr {
        byte[] token;
        public override void ehbgx(cjcve p0) {
            nzljr.xpieh(p0, 65);
            nzljr.jgrjt(p0, token, false);
        }
        public byte[] hzwgi => token;
        public mghxd(byte[] errorToken) {
            token = errorToken;
        }
        public mghxd(byte[] buffer, int offset, int count) {
            // A fixed encoding is used because only binary data is read.
            kvpiu kvpiu = new kvpiu(buffer, offset, count, ucfsu.dirym);
            byte b = kvpiu.mpjdv();
            if (b != 0x41) {
                throw new nzaay(cefog.uxefh, abihk.qarlp(fb.fq(0x6c50), b));
            }
            token = kvpiu.zebfd();
        }
    }
}
