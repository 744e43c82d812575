// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Single bits Bit0 to Bit17 plus masks; without [Flags], combinations print as numbers.
	/// </summary>
	internal enum OptionBits
	{
		Bit0 = 0x1,

		Bit1 = 0x2,

		Bit2 = 0x4,

		Bit3 = 0x8,

		Bit4 = 0x10,

		Bit5 = 0x20,

		Bit6 = 0x40,

		Bit7 = 0x80,

		Bit8 = 0x100,

		Bit9 = 0x200,

		Bit10 = 0x400,

		Bit11 = 0x800,

		Bit12 = 0x1000,

		Bit13 = 0x2000,

		Bit14 = 0x4000,

		Bit15 = 0x8000,

		Bit16 = 0x10000,

		Bit17 = 0x20000,

		/// <summary>
		/// Sets bits 4, 5 and 7, plus bits 20 to 23.
		/// </summary>
		MaskA = 0x00F000B0,

		/// <summary>
		/// Sets bits 3 to 5 and 24 to 27.
		/// </summary>
		MaskB = 0x0F000038,

		/// <summary>
		/// Every bit except the sign bit.
		/// </summary>
		All = 0x7FFFFFFF,
	}
}
