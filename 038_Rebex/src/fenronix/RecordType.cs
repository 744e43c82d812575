/*
 * Record type codes stored as ushort; Type1 to Type5 run from 256 to 260.
 */
namespace fenronix
{
	internal enum RecordType : ushort
	{
		None = 0,
		Type1 = 256,
		Type2,
		Type3,
		Type4,
		Type5
	}
}
