/*
 * Offers a blocking call and a ValueTask call on a Socket, plus dfhqc, which takes a vmmvd, a
 * string and an Exception.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading.Tasks;

namespace rumfr
{
	internal interface lsdvi
	{
		void mmprd(Socket p0);

		ValueTask ovvde(Socket p0);

		void dfhqc(vmmvd p0, string p1, Exception p2);
	}
}
