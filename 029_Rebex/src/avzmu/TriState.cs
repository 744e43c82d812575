/*
 * Byte-sized three-valued flag whose default zero value means Unknown.
 */
namespace avzmu
{
	internal enum TriState : byte
	{
		Unknown = 0,
		True = 1,
		False = 2
	}
}
