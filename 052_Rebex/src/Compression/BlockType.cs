/*
 * Names the three encodings, numbered 0 to 2, that a compressed block can use.
 */
namespace Compression
{
	internal enum BlockType
	{
		NoCompression = 0,
		StaticHuffman = 1,
		DynamicHuffman = 2
	}
}
