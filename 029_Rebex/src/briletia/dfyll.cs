/*
 * Represents a channel message with type byte 93 that carries the recipient channel and a byte
 * count to add. Serialization and parsing both handle the two uint fields in the same order,
 * recipient first.
 */
namespace briletia {
    internal class dfyll : nzljr {
        uint recipient;
        uint bytes;
        public uint ekznu => recipient;
        public uint dzeri => bytes;
        public override void ehbgx(cjcve p0) {
            nzljr.xpieh(p0, 0x5d);
            nzljr.aoxcb(p0, recipient);
            nzljr.aoxcb(p0, bytes);
        }
        public dfyll(uint recipientChannel, uint bytesToAdd) {
            recipient = recipientChannel;
            bytes = bytesToAdd;
        }
        public dfyll(byte[] buffer, int offset, int count, System.Text.Encoding encoding) {
            kvpiu kvpiu = new kvpiu(buffer, offset, count, encoding);
            byte b = kvpiu.mpjdv();
            // Any other leading byte is rejected, and the error reports the byte that was found.
            if (b != 93) {
                throw new nzaay(cefog.uxefh, abihk.qarlp(fb.fq(0x6c50), (object)b));
            }
            recipient = kvpiu.fmojz();
            bytes = kvpiu.fmojz();
        }
    }
}
