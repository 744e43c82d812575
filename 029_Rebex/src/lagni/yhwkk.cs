/*
 * Extends wrojs with GetNext, which returns an unsigned 64-bit value.
 */
namespace lagni
{
	internal interface yhwkk : wrojs
	{
		ulong GetNext();
	}
}
