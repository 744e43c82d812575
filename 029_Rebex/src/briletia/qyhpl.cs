/*
 * Represents a message with type byte 82 that has no body. Serialization writes only that byte,
 * and parsing only checks it.
 */
namespace briletia {
    internal class qyhpl : nzljr {
        public override void ehbgx(cjcve p0) {
            nzljr.xpieh(p0, 82);
        }
        public qyhpl(byte[] buffer, int offset, int count, System.Text.Encoding encoding) {
            kvpiu reader = new kvpiu(buffer, offset, count, encoding);
            byte b = reader.mpjdv();
            if (b != 82) {
                throw new nzaay(cefog.uxefh, abihk.qarlp(fb.fq(0x6c50), b));
            }
        }
        public qyhpl() {
        }
    }
}
