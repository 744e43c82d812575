/*
 * Disposable holder of bpkul items, exposed both as an IEnumerable and as a gathe with a count,
 * zijrw. ietmc and fupvm take a zkvbj, xstoo takes one bpkul, and ddela takes nothing.
 */
using System.Collections.Generic;


namespace juqbu
{
    interface fufuw : System.IDisposable
    {
        System.Collections.Generic.IEnumerable<bpkul> eurvg { get; }
        gathe<bpkul> kwvza { get; }
        int zijrw { get; }

        gathe<bpkul> ietmc(zkvbj p0);
        int fvvza();
        bool fupvm(zkvbj p0);
        void xstoo(bpkul p0);
        void ddela();
    }
}
