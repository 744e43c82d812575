/*
 * Represents a message with type byte 64 that holds two status codes, a text message and a
 * language tag. The codes are stored as int but written as uint, so -1 would go out as 4294967295.
 */
namespace briletia {
    internal class hjpds : nzljr {
        int major;
        int minor;
        string text;
        string language;
        public override void ehbgx(cjcve p0) {
            nzljr.xpieh(p0, 0x40);
            nzljr.aoxcb(p0, (uint)major);
            nzljr.aoxcb(p0, (uint)minor);
            nzljr.xgnxd(p0, text);
            nzljr.xgnxd(p0, language);
        }
        public string gzrym => text;
        public hjpds(int majorStatus, int minorStatus, string message) {
            major = majorStatus;
            minor = minorStatus;
            text = message;
            // Locally built messages always carry an empty language tag.
            language = "";
        }
        public hjpds(byte[] buffer, int offset, int count, System.Text.Encoding encoding) {
            kvpiu kvpiu = new kvpiu(buffer, offset, count, encoding);
            byte b = kvpiu.mpjdv();
            if (b != 0x40) {
                throw new nzaay(cefog.uxefh, abihk.qarlp(fb.fq(0x6c50), b));
            }
            // yacxh reads each code back as an int, in the order ehbgx writes them.
            major = kvpiu.yacxh();
            minor = kvpiu.yacxh();
            text = kvpiu.bkckc();
            language = kvpiu.bkckc();
        }
    }
}
