/*
 * Public flag enum of three bits; eseya is 7, all three set.
 */
using System;

namespace egurq;

[Flags]
public enum mwozo
{
	cvcio = 0,
	odurr = 1,
	teocb = 2,
	iurly = 4,
	eseya = 7
}
