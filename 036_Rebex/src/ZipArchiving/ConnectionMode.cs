/*
 * Internal enum giving four connection modes fixed integer values.
 */
namespace ZipArchiving
{
	internal enum ConnectionMode
	{
		Default = 0,
		Alternate = 1,
		Extended = 2,
		/// <summary>
		/// 32768 is bit 15 alone, apart from values 0 to 2.
		/// </summary>
		Restricted = 32768,
	}
}
