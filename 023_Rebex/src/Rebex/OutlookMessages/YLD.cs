/*
 * Defines two small enums, one of plain codes and one of combinable bit flags.
 */
using System;

namespace Rebex.OutlookMessages
{
	enum YLD
	{
		T = 0, D = 1, A = 2, O = 4, Z = 5, Q = 6
	}

	[Flags]
	enum ZLD
	{
		/// <summary>
		/// Each member is its own power of two, so members can be combined with bitwise OR.
		/// </summary>
		T = 1, D = 2, A = 4, O = 8, Z = 16, Q = 32,
	}
}
