/*
 * Contract of string-based and Socket-based calls, one returning an int through an out parameter
 * and one taking an izjmk callback.
 */
using System;
using System.Net.Sockets;

namespace wvwnv
{
	internal interface yptcd
	{
		object txiii();
		izjmk wzklz(string p0, string p1, out string p2);
		bool cvvsx(string p0, int p1);
		bool mmchp(Socket p0, out int p1);
		ohqlq noqfc(Socket p0, int p1);
		bool xvqps(string p0, int p1, Action<izjmk> p2);
	}
}
