/*
 * Byte-backed mode whose zero value, None, is also its default.
 */
namespace Rebex.Common
{
	internal enum ItemMode : byte
	{
		None = 0,
		Primary = 1,
		Secondary = 2,
	}
}
