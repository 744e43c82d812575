/*
 * Status codes where Undefined is -1 and the rest count up from 0.
 */
#nullable enable
namespace vwafo
{
	internal enum StatusKind
	{
		Undefined = -1,
		Value0,
		Value1,
		Value2,
		Value3,
		/// <summary>
		/// Explicit 5 skips 4, so Value6 is 6.
		/// </summary>
		Value5 = 5,
		Value6,
	}
}
