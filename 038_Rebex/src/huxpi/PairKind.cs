/*
 * Two kinds numbered 1 and 2; no member is 0.
 */
namespace huxpi;
internal enum PairKind
{
Primary = 1,
Secondary = 2
}
