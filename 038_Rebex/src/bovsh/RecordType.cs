/*
 * Byte-backed record types 0 to 2, so each value fits in one byte.
 */
namespace bovsh
{
	internal enum RecordType : byte
	{
		Type0,
		Type1,
		Type2
	}
}
