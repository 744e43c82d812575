/*
 * Packet that writes a name string followed by raw data bytes; it has no reading constructor, so
 * it is only ever sent.
 */
namespace wvwnv {
internal class SftpExtendedPacket : SftpPacket {
	private readonly string name;
	private readonly byte[] data;
	public SftpExtendedPacket(string name, byte[] data) : base(tjuze.kxynd) {
		this.name = name;
		this.data = data;
		return;
	}

	public override void Write(eqbcw writer) {
		writer.aspsr(this.name);
		writer.oiamz(this.data);
		return;
	}
}
}
