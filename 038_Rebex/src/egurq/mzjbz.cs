/*
 * Public flag enum; bfuty is 3, jashv with dmuqu, and 0 has no name.
 */
using System;

namespace egurq;

[Flags]
public enum mzjbz
{
	jashv = 1,
	dmuqu = 2,
	bfuty = 3
}
