/*
 * bifqi takes five fouyj<byte> buffers and returns an int; dfneg receives a kowrz.
 */
namespace ipksn
{
	internal interface ovpaa : wnxhp, System.IDisposable
	{
		int bifqi(fouyj<byte> p0, fouyj<byte> p1, fouyj<byte> p2, fouyj<byte> p3, fouyj<byte> p4);
		void dfneg(kowrz p0);
	}
}
