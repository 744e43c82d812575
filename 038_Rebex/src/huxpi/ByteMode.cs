/*
 * Byte-sized three-way marker where None is 0, the default value.
 */
namespace huxpi;
internal enum ByteMode : byte
{
None = 0,
First = 1,
Second = 2
}
