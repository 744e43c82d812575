/*
 * Represents a connection-wide request message with type byte 80. ehbgx writes the type byte,
 * request name, reply flag and argument list in that order, and the buffer constructor reads them
 * back.
 */
namespace briletia {
    internal class bqfha : nzljr {
        public const string uxvjw = "tcpip-forward";
        public const string dfojl = "cancel-tcpip-forward";
        string name;
        bool replyWanted;
        object[] args;
        public object[] ylryl => args;
        public override void ehbgx(cjcve p0) {
            nzljr.xpieh(p0, 0x50);
            nzljr.xgnxd(p0, name);
            nzljr.tmbay(p0, replyWanted);
            nzljr.ogghz(p0, args);
        }
        public bool hynqe => replyWanted;
        public bqfha(byte[] buffer, int offset, int count, System.Text.Encoding encoding) {
            kvpiu kvpiu = new kvpiu(buffer, offset, count, encoding);
            byte b = kvpiu.mpjdv();
            if (b != 80) {
                throw new nzaay(cefog.uxefh, abihk.qarlp(fb.fq(0x6c50), b));
            }
            name = kvpiu.bkckc();
            // Only the name and reply flag are read here, so args, and with it ylryl, stays null
            // for a parsed message.
            replyWanted = kvpiu.xvvgg();
        }
        public bqfha(string requestName, bool wantReply, params object[] arguments) {
            name = requestName;
            replyWanted = wantReply;
            if (requestName != fb.fq(0x6cb1) && requestName != fb.fq(0x6ca7)) {
                throw new System.NotSupportedException();
            }
            // arguments[1] must be a boxed int: it is unboxed to int and then cast, so 22 becomes
            // 22u.
            args = new object[2] {
                (string)arguments[0],
                (uint)(int)arguments[1]
            };
        }
    }
}
