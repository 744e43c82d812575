/*
 * Defines a single flag, DeletedDate, at bit 16, so its value is 65536.
 */
namespace Rebex.Net
{
	internal enum GraphMessageSearchFlagsExtra
	{
		DeletedDate = 1 << 16,
	}
}
