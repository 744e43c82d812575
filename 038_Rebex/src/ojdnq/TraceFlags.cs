/*
 * Three flags over bits 0 to 2, with None for no bits set.
 */
using System;
namespace ojdnq;

[Flags]
internal enum TraceFlags
{
	None = 0,
	Bit0 = 1,
	Bit1 = 2,
	Bit2 = 4
}
