/*
 * Represents a message with type byte 92 that holds a recipient channel, a numeric reason code, a
 * description and a language tag, written and parsed in that order.
 */
namespace briletia {
    internal class sdszo : nzljr {
        uint recipient;
        uint reason;
        string text;
        string language;
        public override void ehbgx(cjcve p0) {
            nzljr.xpieh(p0, 0x5c);
            nzljr.aoxcb(p0, recipient);
            nzljr.aoxcb(p0, reason);
            nzljr.xgnxd(p0, text);
            nzljr.xgnxd(p0, language);
        }
        public uint ehbws => recipient;
        public uint cvfad => reason;
        public string lvlxw => text;
        public sdszo(uint recipientChannel, uint reasonCode, string description) {
            recipient = recipientChannel;
            reason = reasonCode;
            text = description;
            // Locally built messages always send an empty language tag. Parsed ones keep whatever
            // tag was received, though no property exposes it.
            language = "";
        }
        public sdszo(byte[] buffer, int offset, int count, System.Text.Encoding encoding) {
            kvpiu kvpiu = new kvpiu(buffer, offset, count, encoding);
            byte b = kvpiu.mpjdv();
            if (b != 92) {
                throw new nzaay(cefog.uxefh, abihk.qarlp(fb.fq(0x6c50), (object)b));
            }
            recipient = kvpiu.fmojz();
            reason = kvpiu.fmojz();
            text = kvpiu.bkckc();
            language = kvpiu.bkckc();
        }
    }
}
