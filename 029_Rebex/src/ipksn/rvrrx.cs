/*
 * ckmsf receives a vwvle; ikevg takes five byte buffers and returns an int, matching ovpaa's
 * bifqi.
 */
namespace ipksn
{
	internal interface rvrrx : wnxhp, System.IDisposable
	{
		void ckmsf(vwvle p0);
		int ikevg(fouyj<byte> p0, fouyj<byte> p1, fouyj<byte> p2, fouyj<byte> p3, fouyj<byte> p4);
	}
}
