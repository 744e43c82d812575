/*
 * Names three block encoding kinds with fixed numeric values 0 through 2.
 */
namespace ImapCompression
{
	internal enum BlockCompressionType
	{
		NoCompression = 0,
		StaticHuffman = 1,
		DynamicHuffman = 2
	}
}
