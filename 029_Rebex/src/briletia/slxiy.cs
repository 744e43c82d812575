/*
 * Represents a message with type byte 91 that carries the recipient and sender channel numbers,
 * the initial window size and the maximum packet size, each as a uint in that order.
 */
namespace briletia {
    internal class slxiy : nzljr {
        uint recipient;
        uint sender;
        uint windowSize;
        uint packetSize;
        public uint zzuct => recipient;
        public uint rkvzz => sender;
        public uint undfv => windowSize;
        /// <summary>
        /// Clamps the uint packet size into int range: 0xFFFFFFFF yields int.MaxValue (2147483647),
        /// while 32768 passes through unchanged.
        /// </summary>
        public int zectm {
            get {
                if (packetSize > int.MaxValue) {
                    return int.MaxValue;
                }
                return (int)packetSize;
            }
        }
        public override void ehbgx(cjcve p0) {
            nzljr.xpieh(p0, 0x5b);
            nzljr.aoxcb(p0, recipient);
            nzljr.aoxcb(p0, sender);
            nzljr.aoxcb(p0, windowSize);
            nzljr.aoxcb(p0, packetSize);
        }
        public slxiy(byte[] buffer, int offset, int count, System.Text.Encoding encoding) {
            kvpiu kvpiu = new kvpiu(buffer, offset, count, encoding);
            byte b = kvpiu.mpjdv();
            if (b != 91) {
                throw new nzaay(cefog.uxefh, abihk.qarlp(fb.fq(0x6c50), (object)b));
            }
            // Fields are read in the same order ehbgx writes them.
            recipient = kvpiu.fmojz();
            sender = kvpiu.fmojz();
            windowSize = kvpiu.fmojz();
            packetSize = kvpiu.fmojz();
        }
        public slxiy(uint recipientChannel, uint senderChannel, uint initialWindowSize, uint maxPacketSize) {
            recipient = recipientChannel;
            sender = senderChannel;
            windowSize = initialWindowSize;
            packetSize = maxPacketSize;
        }
    }
}
