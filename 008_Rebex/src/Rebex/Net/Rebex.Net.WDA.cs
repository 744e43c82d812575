/*
 * Interface with one method that takes a buffer, an offset and a count and returns an int.
 */
namespace Rebex.Net
{
	internal interface WDA
	{
		int T(byte[] buffer, int offset, int count);
	}
}
