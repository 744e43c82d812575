/*
 * Represents a per-channel request message with type byte 98, made of the recipient channel,
 * request name, reply flag and an optional payload of already-encoded parameters. The building
 * constructor encodes string and uint parameters into that payload up front, and ehbgx appends it
 * after the fixed fields. sgloe decodes the payload for two specific request names and hands the
 * values to an oxlqv.
 */
namespace briletia {
    internal class elizs : nzljr {
        uint recipient;
        string requestName;
        byte[] data;
        bool replyWanted;
        public string jrlev => requestName;
        public bool yyilv => replyWanted;
        public void sgloe(oxlqv p0) {
            kvpiu kvpiu = new kvpiu(data, 0, data.Length, ucfsu.dirym);
            string text = requestName;
            // For this request name the payload holds one uint, which is handed to wkqum.
            if (text == fb.fq(0x6d61)) {
                uint requestId = kvpiu.fmojz();
                p0.wkqum(requestId);
            } else {
                // Any other request name is ignored, and nothing is called on p0.
                if (!(text == fb.fq(0x6d55))) {
                    return;
                }
                string addressToBind = kvpiu.bkckc();
                bool wantReply = kvpiu.xvvgg();
                string text2 = kvpiu.bkckc();
                p0.qcumx(addressToBind, wantReply, text2);
            }
        }
        public override void ehbgx(cjcve p0) {
            nzljr.xpieh(p0, 0x62);
            nzljr.aoxcb(p0, recipient);
            nzljr.xgnxd(p0, requestName);
            nzljr.tmbay(p0, replyWanted);
            // A request built without parameters has no payload, so only the fixed fields are
            // written.
            if (data != null) {
                nzljr.jgrjt(p0, data, true);
            }
        }
        public elizs(uint recipientChannel, string name, bool wantReply, System.Text.Encoding encoding, params object[] parameters) {
            recipient = recipientChannel;
            requestName = name;
            replyWanted = wantReply;
            if (parameters != null && parameters.Length != 0) {
                cjcve cjcve = new cjcve(encoding);
                for (int i = 0; i < parameters.Length; i++) {
                    object obj = parameters[i];
                    if (obj is string) {
                        nzljr.xgnxd(cjcve, (string)obj);
                        continue;
                    }
                    // Only string and uint are encoded; a boxed int, for example, throws
                    // NotSupportedException.
                    if (!(obj is uint)) {
                        throw new System.NotSupportedException();
                    }
                    nzljr.aoxcb(cjcve, (uint)obj);
                }
                data = ((System.IO.MemoryStream)cjcve).ToArray();
            }
        }
        public elizs(byte[] buffer, int offset, int count, System.Text.Encoding encoding) {
            kvpiu kvpiu = new kvpiu(buffer, offset, count, encoding);
            byte b = kvpiu.mpjdv();
            if (b != 98) {
                throw new nzaay(cefog.uxefh, abihk.qarlp(fb.fq(0x6c50), (object)b));
            }
            recipient = kvpiu.fmojz();
            requestName = kvpiu.bkckc();
            replyWanted = kvpiu.xvvgg();
            // Everything after the reply flag is kept as a raw payload for sgloe to decode later.
            data = kvpiu.hytxx();
        }
    }
}
