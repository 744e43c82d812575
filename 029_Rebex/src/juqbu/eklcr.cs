/*
 * Disposable builder of huwgi values: klsql creates one from an ageti, a vupdt and a ztqdp, with
 * obhkh defaulting to null, and the other methods each return a huwgi from one or more existing
 * ones. qxalg and srigv share one signature.
 */
using System;

namespace juqbu
{
    interface eklcr :
        IDisposable
    {
        huwgi klsql(ageti p0, vupdt p1, ztqdp p2, obhkh p3 = null);
        huwgi vxsdy(huwgi p0, ztqdp p1);
        huwgi etnyf(huwgi p0, ztqdp p1);
        huwgi qxalg(huwgi p0, ztqdp p1, gathe<umebf> p2, zyodg? p3, Rebex.Net.Tls13.StandardCipherSuite p4);
        huwgi srigv(huwgi p0, ztqdp p1, gathe<umebf> p2, zyodg? p3, Rebex.Net.Tls13.StandardCipherSuite p4);
        huwgi zuars(huwgi p0, huwgi p1);
        huwgi qkscn(huwgi p0);
        huwgi iopmt(huwgi p0);
        huwgi wxcpi(huwgi p0);
        huwgi plruv(huwgi p0);
        huwgi klesp(huwgi p0);
    }
}
