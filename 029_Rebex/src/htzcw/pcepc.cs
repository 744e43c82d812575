/*
 * Single-method interface: mrxwq takes an xtowv<byte>, two kherx values and an rckds, and returns
 * kvubi<nhims>.
 */
namespace htzcw
{
    using Rebex.Net;

    internal interface pcepc
    {
        kvubi<nhims> mrxwq(xtowv<byte> p0, kherx<tblyz> p1, kherx<tbjms> p2, rckds p3);
    }
}
