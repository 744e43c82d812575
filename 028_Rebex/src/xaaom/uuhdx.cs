/*
 * Packet that writes a name string followed by a byte array through xpynb.
 */
namespace xaaom;

internal class uuhdx : zmgfm {
    private readonly string name;
    private readonly byte[] data;

    public uuhdx(string name, byte[] data) : base(qxzpj.sphyw) {
        this.name = name;
        this.data = data;
    }

    public override void toqoc(pepks writer) {
        writer.lgwak(this.name);
        writer.xpynb(this.data);
    }
}
