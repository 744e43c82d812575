/*
 * Declares internal enumerations and has no logic or state. Two are zero-based three-value sets,
 * one is a signed three-way comparison result, two are bit-flag sets, and one is a level set
 * starting at 1. Compiler warnings are disabled for the whole file.
 */
#pragma warning disable

namespace Rebex.OutlookMessages
{

	internal enum StateKind
	{
		First = 0,
		Second = 1,
		Third = 2,
	}

	internal enum ComparisonResult
	{
		/// <summary>
		/// The values -1, 0 and 1 match the sign of a less, equal or greater comparison.
		/// </summary>
		Less = -1,
		Equal = 0,
		Greater = 1,
	}

	[System.Flags]
	internal enum PropertyFlags
	{
		/// <summary>
		/// Members are listed out of bit order. Each is one distinct bit: bits 0 to 19, 21, 23 and
		/// 28. Bits 20, 22 and 24 to 27 are unused.
		/// </summary>
		Bit17 = 1 << 17,
		Bit5 = 1 << 5,
		Bit10 = 1 << 10,
		Bit4 = 1 << 4,
		Bit0 = 1 << 0,
		Bit16 = 1 << 16,
		Bit21 = 1 << 21,
		Bit19 = 1 << 19,
		Bit3 = 1 << 3,
		Bit9 = 1 << 9,
		Bit8 = 1 << 8,
		Bit6 = 1 << 6,
		Bit14 = 1 << 14,
		Bit23 = 1 << 23,
		Bit1 = 1 << 1,
		Bit12 = 1 << 12,
		Bit11 = 1 << 11,
		Bit28 = 1 << 28,
		Bit2 = 1 << 2,
		Bit13 = 1 << 13,
		Bit7 = 1 << 7,
		Bit15 = 1 << 15,
		Bit18 = 1 << 18
	}

	internal enum ModeKind
	{
		First = 0,
		Second = 1,
		Third = 2,
	}

	[System.Flags]
	internal enum OptionFlags
	{
		Option1 = 1 << 0,
		Option2 = 1 << 1,
		Option3 = 1 << 2,
		Option4 = 1 << 3,
		Option5 = 1 << 4,
		Option6 = 1 << 5
	}

	internal enum LevelKind
	{
		/// <summary>
		/// The values start at 1, so the default value 0 matches no named member.
		/// </summary>
		Low = 0x01,
		Normal = 0x02,
		High = 0x03,
	}
}
