/*
 * oopwy returns one slvet from three arguments; reggz takes a collection of slvet along with bytes
 * and an ricbs, and returns amiss items.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal interface nsmei : IDisposable
	{
		slvet oopwy(ytwew p0, uczdg p1, xxile p2);

		xhvrd<amiss> reggz(xhvrd<slvet> p0, gspbg<byte> p1, ricbs p2);
	}
}
