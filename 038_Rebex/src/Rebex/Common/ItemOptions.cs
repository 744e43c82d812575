/*
 * Combinable bit flags, one per bit from 1 to 64.
 */
using System;

namespace Rebex.Common
{
	[Flags]
	internal enum ItemOptions : int
	{
		Option1 = 1,
		Option2 = 2,
		Option3 = 4,
		Option4 = 8,
		Option5 = 16,
		Option6 = 32,
		Option7 = 64,
		/// <summary>
		/// 111 is 1+2+4+8+32+64: every option except Option5 (16).
		/// </summary>
		Default = 111,
	}
}
