using System;

namespace idwzl
{
	/// <summary>
	/// Bit flags for erasing. Normal (0) erases the cells while keeping their colours.
	/// </summary>
	[System.Flags]
	internal enum EraseMode : int
	{
		/// <summary>
		/// Normal erase mode.
		/// </summary>
		Normal = 0,

		/// <summary>
		/// Kill colors when erasing.
		/// </summary>
		KillColors = (1 << 0),
	}
} // enum EraseMode
