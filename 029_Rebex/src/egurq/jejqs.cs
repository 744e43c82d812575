/*
 * An interface with synchronous and ValueTask methods taking a Socket, plus ueaqn, which takes an
 * Exception.
 */
using System;
using System.Threading.Tasks;

namespace egurq
{
	internal interface jejqs
	{
		void wwqjj(System.Net.Sockets.Socket p0);

		ValueTask stnpe(System.Net.Sockets.Socket p0);

		void ueaqn(ylfak p0, string p1, Exception p2);
	}
}
