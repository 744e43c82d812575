/*
 * A public socket-like contract. It has two EndPoint properties, foyui taking an EndPoint, ubags
 * taking a string and an int, plgai and pfqnk taking a buffer, offset, count and SocketFlags, and
 * bgaln taking a SocketShutdown direction.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Sockets;

namespace rumfr
{
	public interface mzari
	{
		int jpfwu { get; set; }

		bool akmxd { get; }

		EndPoint qpagm { get; }

		EndPoint czfrn { get; }

		bool coxqd(int p0, kqcnb p1);

		void foyui(EndPoint p0);

		void ubags(string p0, int p1);

		int plgai(byte[] buffer, int offset, int count, SocketFlags socketFlags);

		int pfqnk(byte[] buffer, int offset, int count, SocketFlags socketFlags);

		void bgaln(SocketShutdown how);

		void efqus();
	}
}
