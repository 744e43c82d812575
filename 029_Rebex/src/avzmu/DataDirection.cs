/*
 * Byte-sized enum for whether data flows in (Receive) or out (Send).
 */
namespace avzmu
{
	internal enum DataDirection : byte
	{
		Receive = 0,
		Send = 1
	}
}
