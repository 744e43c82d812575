/*
 * Bit flags meant to be combined; each member is a distinct power of two.
 */
#nullable enable
namespace vwafo
{
	/// <summary>
	/// Modifier flags.
	/// </summary>
	[global::System.Flags]
	internal enum ModifierFlags
	{
		Flag128 = 128,
		Flag64 = 64,
		Flag32 = 32,
		Flag16 = 16,
		Flag8 = 8,
		Flag4 = 4,
		Flag2 = 2,
		Flag1 = 1,
		/// <summary>
		/// Highest bit, written in hex as 32768.
		/// </summary>
		Flag32768 = 0x8000,
	}
}
