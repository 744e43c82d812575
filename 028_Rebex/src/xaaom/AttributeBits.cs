/*
 * Named single-bit unsigned masks; Bit3Alias has the same value as Bit3.
 */
namespace xaaom {
	internal enum AttributeBits:uint {
		Bit0 = 0x01,
		Bit1 = 0x02,
		Bit2 = 0x04,
		Bit3 = 0x08,
		Bit3Alias = 0x08,
		Bit4 = 0x10,
		Bit5 = 0x20,
		Bit6 = 0x40,
		Bit7 = 0x80,
		Bit8 = 0x100,
		Bit9 = 0x200,
		Bit31 = 0x80000000,

		/// <summary>
		/// 0x01BD is Bit0, Bit2, Bit3, Bit4, Bit5, Bit7 and Bit8 ORed together.
		/// </summary>
		Combined = 0x01BD
	}
}
