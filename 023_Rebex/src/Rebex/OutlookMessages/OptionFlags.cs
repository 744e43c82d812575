/*
 * Declares six single-bit options from 1 to 0x20, combinable by bitwise OR.
 */
namespace Rebex.OutlookMessages
{
	[System.Flags]
	internal enum OptionFlags
	{
		Option1 = 1,
		Option2 = 2,
		Option4 = 4,
		Option8 = 8,
		Option16 = 0x10,
		Option32 = 0x20
	}
}
