/*
 * Long-backed public flag enum of four bits, 1 to 8; 0 has no name.
 */
using System;

namespace egurq;

[Flags]
public enum mzxiv : long
{
	ytzlu = 1L,
	nbdoq = 2L,
	mqlgm = 4L,
	dbnmf = 8L
}
