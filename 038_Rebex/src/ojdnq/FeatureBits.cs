/*
 * Long-backed flags for bits 0 to 6, with None naming the empty set.
 */
using System;
namespace ojdnq;

[Flags]
public enum FeatureBits : long
{
	None = 0L,
	Bit0 = 1L,
	Bit1 = 2L,
	Bit2 = 4L,
	Bit3 = 8L,
	Bit4 = 0x10L,
	Bit5 = 0x20L,
	Bit6 = 0x40L
}
