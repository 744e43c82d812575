/*
 * Record compression methods as bytes; Null means no compression.
 */
using xaaom;

namespace xaaom
{
	internal enum RecordCompression : byte
	{
		Null = 0,
		Deflate = 1,
	}
}
