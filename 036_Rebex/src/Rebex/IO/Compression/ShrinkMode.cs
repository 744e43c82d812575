/*
 * A three-way choice whose zero value, and so its default, is Initial.
 */
namespace Rebex.IO.Compression
{
	internal enum ShrinkMode
	{
		Initial = 0,
		None = 1,
		Perform = 2,
	}
}
