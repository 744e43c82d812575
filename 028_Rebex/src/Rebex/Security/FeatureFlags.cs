/*
 * Seven single-bit feature values that combine bitwise; All (127, or 0x7F) is the union of all
 * seven bits.
 */
namespace Rebex.Security
{
	using System;

	[Flags]
	internal enum FeatureFlags : uint
	{
		// Flags
		Feature1 = 0x01,
		Feature2 = 0x02,
		Feature3 = 0x04,
		Feature4 = 0x08,
		Feature5 = 0x10,
		Feature6 = 0x20,
		Feature7 = 0x40,
		// Masks
		All = 127u
	}
}
