/*
 * Packet wrapping an mwmdm attribute record, either given directly or read at a protocol version;
 * toqoc hands writing to that record.
 */
namespace xaaom;


internal class gvutz : zmgfm {
    private readonly mwmdm attributes;

    public override void toqoc(pepks writer) {
        this.attributes.kxles(writer);
    }

    public gvutz(mwmdm attributes) : base(qxzpj.hglhh) {
        this.attributes = attributes;
    }

    public gvutz(pepks reader, int version) : base(qxzpj.hglhh) {
        this.attributes = new mwmdm(reader, version);
    }
}
