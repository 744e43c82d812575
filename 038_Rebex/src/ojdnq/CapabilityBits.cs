/*
 * Long-backed flags for the four low bits; zero has no member.
 */
using System;
namespace ojdnq;

[Flags]
public enum CapabilityBits : long
{
	Bit0 = 1L,
	Bit1 = 2L,
	Bit2 = 4L,
	Bit3 = 8L
}
