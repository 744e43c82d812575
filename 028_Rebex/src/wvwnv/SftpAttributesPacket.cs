/*
 * Wraps one SftpAttributes as a packet whose payload is exactly the attributes' own encoding; the
 * reading constructor parses that encoding for the given version.
 */
namespace wvwnv {
internal class SftpAttributesPacket : SftpPacket {
	private readonly SftpAttributes attributes;
	public override void Write(eqbcw writer) {
		this.attributes.Write(writer);
		return;
	}

	public SftpAttributesPacket(SftpAttributes attributes) : base(tjuze.ilohj) {
		this.attributes = attributes;
		return;
	}

	public SftpAttributesPacket(eqbcw reader, int version) : base(tjuze.ilohj) {
		this.attributes = new SftpAttributes(reader, version);
		return;
	}
}
}
