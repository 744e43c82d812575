/*
 * Defines a byte-sized two-value enum.
 */
namespace TlsInternals
{
	internal enum TwoStateMode : byte
	{
		/// <summary>
		/// Numbering starts at 1, so default value 0 names no member.
		/// </summary>
		First = 1,
		Second = 2,
	}
}
