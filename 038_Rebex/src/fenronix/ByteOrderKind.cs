/*
 * Byte order choice stored in one byte, with Unspecified as the zero default.
 */
namespace fenronix
{
	internal enum ByteOrderKind : byte
	{
		Unspecified,
		Little,
		Big
	}
}
