/*
 * Contract with two calls that return wrapped vulek; the second takes an extra pjyxn argument.
 */
namespace jmfbx
{
    internal interface ywqoj
    {
        vxhiw<vulek> lfbzg(ueuia<byte> p0, qgoij p1, afrvy<nqhnk> p2, pandp p3);
        vxhiw<vulek> sttyr(ueuia<byte> p0, qgoij p1, pjyxn p2, afrvy<nqhnk> p3, pandp p4);
    }
}
