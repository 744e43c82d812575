/*
 * Three block encodings: stored uncompressed, static Huffman and dynamic Huffman.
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
