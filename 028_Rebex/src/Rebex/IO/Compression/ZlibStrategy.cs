/*
 * Compression strategies, valued 0 to 2: Default, Filtered and HuffmanOnly.
 */
namespace Rebex.IO.Compression
{
	internal enum ZlibStrategy
	{
		Default,
		Filtered,
		HuffmanOnly
	}
}
