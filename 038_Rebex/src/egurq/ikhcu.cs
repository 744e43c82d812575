/*
 * Flag enum with neepk as the empty set and a single bit, omnlq 1.
 */
using System;

namespace egurq;

[Flags]
internal enum ikhcu
{
	neepk = 0,
	omnlq = 1
}
