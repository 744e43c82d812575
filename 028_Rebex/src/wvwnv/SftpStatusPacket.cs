/*
 * Status reply holding a code and a message; Write emits the code, then the message, then a
 * trailing zero int.
 */
namespace wvwnv {
internal class SftpStatusPacket : SftpPacket {
	private readonly fpzoc statusCode;
	private readonly string message;
	public override void Write(eqbcw writer) {
		writer.cocdn((int)this.statusCode);
		writer.aspsr(this.message);
		writer.cocdn(0);
		return;
	}

	public SftpStatusPacket(fpzoc statusCode, string message) : base(tjuze.rhdiu) {
		this.statusCode = statusCode;
		this.message = message;
		return;
	}

	public fpzoc StatusCode { get { return this.statusCode; } }
	public string Message { get { return this.message; } }
}
}
