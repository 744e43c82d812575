/*
 * Each member is one bit of the low byte, and Bit1 gets 2 implicitly; the enum is not marked
 * [Flags].
 */
namespace ojdnq;

public enum SingleBitValue
{
	Bit0 = 1,
	Bit1,
	Bit2 = 4,
	Bit3 = 8,
	Bit4 = 0x10,
	Bit5 = 0x20,
	Bit6 = 0x40,
	Bit7 = 0x80
}
