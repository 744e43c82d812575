/*
 * Three encoding categories: eight-bit, UTF-8, and any other encoding.
 */
namespace Rebex
{
	internal enum EncodingType
	{
		EightBit = 0,
		UTF8 = 1,
		Other = 2,
	}
}
