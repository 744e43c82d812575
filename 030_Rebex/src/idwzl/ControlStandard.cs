namespace idwzl
{
	internal enum ControlStandard : int
	{
		/// <summary>
		/// ECMA-48 (ANSI X3.64 = ISO/IEC 6429).
		/// </summary>
		Ecma48 = 0,

		/// <summary>
		/// Control sequence dialect, either ECMA-48 or Dec.
		/// </summary>
		Dec = 1,
	}
}
