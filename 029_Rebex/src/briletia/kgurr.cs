/*
 * Represents a short channel message made of a type byte and a recipient channel number, where the
 * type byte is the rxymm value itself.
 */
namespace briletia {
    internal class kgurr : nzljr {
        rxymm packetType;
        uint recipient;
        public override void ehbgx(cjcve p0) {
            nzljr.xpieh(p0, (byte)packetType);
            nzljr.aoxcb(p0, recipient);
        }
        public kgurr(rxymm packet, uint recipientChannel) {
            // Only the five listed rxymm values are accepted; any other throws before a field is
            // set.
            switch (packet) {
                default:
                    throw new System.NotSupportedException();
                case rxymm.sfghf:
                case rxymm.ttdtw:
                case rxymm.avfcb:
                case rxymm.dwiun:
                case rxymm.zkozg:
                    break;
            }
            packetType = packet;
            recipient = recipientChannel;
        }
    }
}
