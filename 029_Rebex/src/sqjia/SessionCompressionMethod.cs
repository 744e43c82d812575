/*
 * Byte-sized codes for session compression: none, or Deflate.
 */
namespace sqjia
{
	internal enum SessionCompressionMethod : byte
	{
		None = 0,

		Deflate = 1
	}
}
