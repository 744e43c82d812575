/*
 * Byte-backed state in which None is zero and the default.
 */
namespace ojdnq;

internal enum ByteState : byte
{
	None = 0,
	First = 1,
	Second = 2
}
