/*
 * Represents a channel-open message with type byte 90, made of the channel type, sender channel,
 * window size, maximum packet size and type-specific arguments. The buffer constructor reads these
 * fields and decodes arguments for two of its three accepted types. The other constructor derives
 * every field from a niftp channel and its jefzm kind, and ehbgx writes the fields back in the
 * same order.
 */
namespace briletia {
    internal class svzsc : nzljr {
        public const string vnebd = "session";
        public const string pagie = "direct-tcpip";
        public const string snnbx = "forwarded-tcpip";
        string channelType;
        uint senderChannel;
        uint windowSize;
        uint packetSize;
        object[] args;
        public string sgxth => channelType;
        public uint xemtg => senderChannel;
        public uint uodpx => windowSize;
        public uint jqhhy => packetSize;
        public object[] qunfm => args;
        public override void ehbgx(cjcve p0) {
            nzljr.xpieh(p0, 0x5a);
            nzljr.xgnxd(p0, channelType);
            nzljr.aoxcb(p0, senderChannel);
            nzljr.aoxcb(p0, windowSize);
            nzljr.aoxcb(p0, packetSize);
            nzljr.ogghz(p0, args);
        }
        public svzsc(byte[] buffer, int offset, int count, System.Text.Encoding encoding) {
            kvpiu kvpiu = new kvpiu(buffer, offset, count, encoding);
            byte b = kvpiu.mpjdv();
            if (b != 90) {
                throw new nzaay(cefog.uxefh, abihk.qarlp(fb.fq(0x6c50), b));
            }
            channelType = kvpiu.bkckc();
            senderChannel = kvpiu.fmojz();
            windowSize = kvpiu.fmojz();
            packetSize = kvpiu.fmojz();
            string text = channelType;
            // The type compared here takes no extra arguments, so args stays null. The other two
            // accepted types carry a string, uint, string, uint tuple, and any other type throws.
            if (!(text == fb.fq(0x6c92))) {
                if (text == fb.fq(0x6c9a) || text == fb.fq(0x6c8a)) {
                    object[] array = new object[4];
                    array[0] = kvpiu.bkckc();
                    array[1] = kvpiu.fmojz();
                    array[2] = kvpiu.bkckc();
                    array[3] = kvpiu.fmojz();
                    args = array;
                } else {
                    throw new System.NotSupportedException();
                }
            }
        }
        public svzsc(niftp channel, int maxPacketSize, object[] arguments) {
            // The requested maximum is first capped by the channel's own limit; for example, goefl
            // 35000 with 32768 requested leaves 32768.
            maxPacketSize = System.Math.Min(channel.goefl, maxPacketSize);
            jefzm kind = channel.rckjd;
            switch (kind) {
                case jefzm.lsthn:
                    channelType = fb.fq(0x6c92);
                    // This kind accepts no arguments, and passing any throws
                    // NotSupportedException.
                    if (arguments.Length != 0) {
                        throw new System.NotSupportedException();
                    }
                    break;
                case jefzm.axopw:
                    channelType = fb.fq(0x6c8a);
                    // arguments[1] must be a boxed int, and the third and fourth entries are a
                    // fixed string and 0.
                    args = new object[4] {
                        (string)arguments[0],
                        (uint)(int)arguments[1],
                        fb.fq(0x6d79),
                        0u
                    };
                    break;
                case jefzm.cddqt:
                    channelType = fb.fq(0x6c9a);
                    args = new object[4] {
                        (string)arguments[0],
                        (uint)(int)arguments[1],
                        fb.fq(0x6d79),
                        0u
                    };
                    break;
                default:
                    throw new System.NotSupportedException();
            }
            senderChannel = channel.qxuxo;
            windowSize = (uint)channel.tzsfi;
            // Both values are widened to long so that the full uint window compares correctly with
            // the int maximum. For example, a window of 16384 with a 32768 maximum gives a packet
            // size of 16384.
            packetSize = (uint)System.Math.Min((long)windowSize, (long)maxPacketSize);
        }
    }
}
