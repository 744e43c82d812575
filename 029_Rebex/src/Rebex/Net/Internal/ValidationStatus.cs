/*
 * Validation result in one byte; Unknown is 255, the largest byte value.
 */
namespace Rebex.Net.Internal
{
	internal enum ValidationStatus : byte
	{
		None = 0,
		Valid = 1,
		Invalid = 2,
		Unknown = 255,
	}
}
