/*
 * Fixed integer constants with None as 0; compare them exactly, since the type is not a flags
 * enum.
 */
namespace huxpi;
internal enum EcKeyBlobMagic
{
None = 0,
EcsPrefix = 1162040064,
EckPrefix = 1162038016,
EcdPublic = 1162036304,
EcdPrivate = 1162036310,
EckPublic = 1162038096,
EckPrivate = 1162038102,
EcdPrefix = 1162036224,
EckTag = 4539211
}
