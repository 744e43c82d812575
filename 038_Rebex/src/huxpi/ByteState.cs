/*
 * Byte-sized state with None as 0, so default(ByteState) is None.
 */
namespace huxpi;
internal enum ByteState : byte
{
None = 0,
First = 1,
Second = 2
}
