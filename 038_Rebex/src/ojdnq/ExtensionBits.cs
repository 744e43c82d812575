/*
 * Long-backed flags for bits 0 to 6, with no member naming zero.
 */
using System;
namespace ojdnq;

[Flags]
public enum ExtensionBits : long
{
	Bit0 = 1L,
	Bit1 = 2L,
	Bit2 = 4L,
	Bit3 = 8L,
	Bit4 = 0x10L,
	Bit5 = 0x20L,
	Bit6 = 0x40L
}
