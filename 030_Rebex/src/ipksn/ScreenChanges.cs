/*
 * Bit flags marking which parts of a screen changed.
 */
using System;
namespace ipksn
{
	[Flags]
	internal enum ScreenChanges
	{
		None = 0,
		Content = 1,
		Attributes = 2,
		Cursor = 4,
		/// <summary>
		/// 7 is Content | Attributes | Cursor (1 + 2 + 4).
		/// </summary>
		All = 7
	}
}
