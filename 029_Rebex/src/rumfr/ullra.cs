/*
 * Extends nsmei with two more methods returning a slvet from an xxile and a uczdg, and two methods
 * mapping a byte span to an xjszp<slvet>.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

using Rebex;

namespace rumfr
{
	internal interface ullra : nsmei, IDisposable
	{
		slvet bowfq(xxile p0, uczdg p1);

		slvet eejlc(xxile p0, uczdg p1, ypatl p2);

		xjszp<slvet> ogigy(gspbg<byte> p0);

		xjszp<slvet> vdaxi(gspbg<byte> p0);
	}
}
