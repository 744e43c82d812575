/*
 * Byte-sized compression method codes, with Null (value 0) as the only member.
 */
namespace idwzl
{

	internal enum CompressionMethod : byte
	{

		Null,
	}
}
