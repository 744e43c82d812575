/*
 * Base for every packet type here: it keeps the type code passed by the subclass constructor and
 * leaves the payload encoding to Write.
 */
namespace wvwnv {
internal abstract class SftpPacket {
	private readonly tjuze packetType;
	public abstract void Write(eqbcw writer);
	public tjuze PacketType { get { return this.packetType; } }
	public SftpPacket(tjuze packetType) {
		this.packetType = packetType;
	}
}
}
