/*
 * Is a one-byte message of content type xrxeu whose body is always 1.
 */
using Rebex.Security.Cryptography;

namespace ffvwx;

internal class mmjri : zotxy
{
	public override int djpro => 1;

	public override void qyhmt(byte[] p0, int p1)
	{
		p0[p1] = 1;
	}

	public mmjri()
		: base(lfbte.xrxeu)
	{
	}
}
