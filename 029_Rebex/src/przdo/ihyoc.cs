/*
 * Pairs a hevyd session with jxget data fragments; the constructor throws ArgumentNullException
 * for a null session or when dataFragments.wxjwy holds.
 */
using System;
namespace przdo
{
internal class ihyoc
{
hevyd session;
[xueel]
vtjyj<jxget> fragments;
public vtjyj<jxget> qjmvh
{
get { return fragments; }
}
public ihyoc(hevyd session, vtjyj<jxget> dataFragments)
{
if (null == session)
throw new ArgumentNullException(gp.he(43534));
if (dataFragments.wxjwy)
throw new ArgumentNullException(gp.he(43540));
osyge = session;
fragments = dataFragments;
}
public hevyd osyge
{
get { return session; }
private set { session = value; }
}
}
}
