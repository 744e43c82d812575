/*
 * Ushort codes 256 to 260: high byte 1, low byte 0 to 4.
 */
namespace huxpi;
internal enum VersionCode : ushort
{
None = 0,
Version100 = 256,
Version101 = 257,
Version102 = 258,
Version103 = 259,
Version104 = 260
}
