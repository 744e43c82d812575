/*
 * Long-backed flag enum of five single bits up to 0x10, with ohxky as the empty set 0.
 */
using System;

namespace egurq;

[Flags]
public enum bigut : long
{
	ohxky = 0L,
	pnupd = 1L,
	fgfjh = 2L,
	ifqhv = 4L,
	tbbzd = 8L,
	bghwt = 0x10L
}
