/*
 * Extends the keyed storage of gjvcq with a generic method that returns an mtalx from a node, a
 * string and a value.
 */
namespace xaaom;

internal interface feeut : gjvcq
{
    mtalx usptg<T>(mtalx p0, string p1, T p2);
}
