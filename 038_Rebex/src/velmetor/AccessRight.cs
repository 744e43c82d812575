/*
 * Numbered rights with one bit each; the combined values and All are masks over several bits.
 */
namespace velmetor
{
	internal enum AccessRight
	{
		Right0 = 1,
		Right1 = 2,
		Right2 = 4,
		Right3 = 8,
		Right4 = 0x10,
		Right5 = 0x20,
		Right6 = 0x40,
		Right7 = 0x80,
		Right8 = 0x100,
		Right9 = 0x200,
		Right10 = 0x400,
		Right11 = 0x800,
		Right12 = 0x1000,
		Right13 = 0x2000,
		Right14 = 0x4000,
		Right15 = 0x8000,
		Right16 = 0x10000,
		Right17 = 0x20000,
		CombinedA = 0xF000B0,
		CombinedB = 0xF000038,
		All = 0x7FFFFFFF
	}
}
