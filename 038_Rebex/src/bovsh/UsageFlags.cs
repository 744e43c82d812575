/*
 * Power-of-two values without [Flags], so a combination's ToString prints a number.
 */
namespace bovsh
{
	public enum UsageFlags
	{
		Bit0 = 1,
		Bit1 = 2,
		Bit2 = 4,
		Bit3 = 8,
		Bit4 = 0x10,
		Bit5 = 0x20,
		Bit6 = 0x40,
		Bit7 = 0x80
	}
}
