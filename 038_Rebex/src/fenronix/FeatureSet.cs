/*
 * Five single-bit features; All is 0x1F, the union of all five.
 */
using System;

namespace fenronix
{
	[Flags]
	internal enum FeatureSet : int {
		None = 0,
		Feature1 = 1,
		Feature2 = 2,
		Feature3 = 4,
		Feature4 = 8,
		Feature5 = 0x10,
		All = 0x1F
	}
}
