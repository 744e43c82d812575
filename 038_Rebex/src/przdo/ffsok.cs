// Written from its callers (jsxqw, bpafo, ulbjz) and implementers (hezfb, mnbid, tuppp, vobbu): the CNG key blob format of a key family.
namespace przdo
{
	/// <summary>
	/// Turns a key family's CNG key blobs into key info and back: the private blob (znuuv/rlfio) and the
	/// public blob (ojlfv/ppuhj).
	/// </summary>
	internal interface ffsok
	{
		bbaen znuuv(byte[] blob);

		byte[] rlfio(bbaen key);

		ltojo ojlfv(byte[] blob);

		byte[] ppuhj(ltojo key);
	}
}
