/*
 * Long-backed flags for bits 0 to 4, with None naming the empty set.
 */
using System;
namespace ojdnq;

[Flags]
public enum SettingBits : long
{
	None = 0L,
	Bit0 = 1L,
	Bit1 = 2L,
	Bit2 = 4L,
	Bit3 = 8L,
	Bit4 = 0x10L
}
