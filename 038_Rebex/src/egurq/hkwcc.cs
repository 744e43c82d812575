/*
 * Public two-bit flag enum; srowo with dkrlf gives 3, and 0 has no name.
 */
using System;

namespace egurq;

[Flags]
public enum hkwcc
{
	srowo = 1,
	dkrlf = 2
}
