/*
 * Three methods with identical string, pbjsd and rjogi parameters, returning oamsc, xxlps and
 * pbjsd respectively.
 */
namespace xaaom;

internal interface ewllh
{
    oamsc evpva(string p0, pbjsd p1, rjogi p2);

    xxlps anbpz(string p0, pbjsd p1, rjogi p2);

    pbjsd fatba(string p0, pbjsd p1, rjogi p2);
}
