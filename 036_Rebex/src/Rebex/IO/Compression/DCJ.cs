/*
 * Combinable single-bit flags for value kinds: scalar, date-time, time span and value type.
 */
namespace Rebex.IO.Compression
{
	using System;

	[Flags]
	internal enum DCJ
	{
		Scalar = 1,
		Datetime = 2,
		TimeSpan = 4,
		ValueType = 8,
	}
}
