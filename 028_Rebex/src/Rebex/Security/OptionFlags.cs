/*
 * Single-bit option values; the Supported mask 0x01BD holds Option1, Option3, Option4, Option5,
 * Option6, Option8 and Option9, but not Option2, Option7, Option10 or Reserved.
 */
namespace Rebex.Security
{
	using System;

	internal enum OptionFlags : uint
	{
		// Flags
		Option1 = 0x0001,
		Option2 = 0x0002,
		Option3 = 0x0004,
		Option4 = 0x0008,
		/// <summary>
		/// Shares 0x0008 with Option4, so both names stand for the same bit.
		/// </summary>
		Option4Alias = 0x0008,
		Option5 = 0x0010,
		Option6 = 0x0020,
		Option7 = 0x0040,
		Option8 = 0x0080,
		Option9 = 0x0100,
		Option10 = 0x0200,
		Reserved = 0x80000000,
		// Masks
		Supported = 0x01BD
	}
}
