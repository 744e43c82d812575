/*
 * Represents a channel data message with type byte 94: the recipient channel, then dataCount bytes
 * of data starting at dataOffset.
 */
namespace briletia {
    internal class rsnub : nzljr {
        uint recipient;
        byte[] data;
        int dataOffset;
        int dataCount;
        public override void ehbgx(cjcve p0) {
            nzljr.xpieh(p0, 0x5e);
            nzljr.aoxcb(p0, recipient);
            nzljr.cgzgu(p0, data, dataOffset, dataCount, false);
        }
        public rsnub(uint recipientChannel, byte[] buffer, int offset, int count) {
            recipient = recipientChannel;
            // Only the reference is stored, so the buffer contents must stay unchanged until ehbgx
            // runs.
            data = buffer;
            dataOffset = offset;
            dataCount = count;
        }
    }
}
