/*
 * Is a handshake message of type vplpl with no body: its djpro of 4 is the header alone, and the
 * parsing constructor reads nothing.
 */
namespace ffvwx;

internal class trffu : bjupv
{
	public override int djpro => 4;

	public override void qyhmt(byte[] p0, int p1)
	{
		base.qyhmt(p0, p1);
	}

	public trffu(byte[] buffer, int offset, int length)
		: base(dttas.vplpl)
	{
	}

	public trffu()
		: base(dttas.vplpl)
	{
	}
}
