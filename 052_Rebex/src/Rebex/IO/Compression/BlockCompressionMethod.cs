/*
 * Names the three ways a compressed block can be encoded, numbered 0 to 2.
 */
namespace Rebex.IO.Compression
{
	internal enum BlockCompressionMethod
	{
		NoCompression = 0,
		StaticHuffman = 1,
		DynamicHuffman = 2,
	}
}
