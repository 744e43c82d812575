/*
 * Value kinds with gaps; None is 0 and Kind15 is the largest.
 */
namespace huxpi;
internal enum ValueKind
{
None = 0,
Kind1 = 1,
Kind3 = 3,
Kind4 = 4,
Kind5 = 5,
Kind6 = 6,
Kind15 = 15
}
