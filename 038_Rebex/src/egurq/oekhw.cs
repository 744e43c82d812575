/*
 * Flag enum: vbnop (3) and faipb (5) each include tourv; bits 2 and 4 have no names of their own.
 */
using System;

namespace egurq;

[Flags]
internal enum oekhw
{
	ondbw = 0,
	tourv = 1,
	vbnop = 3,
	faipb = 5
}
