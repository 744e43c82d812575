/*
 * Extends beiea with four methods keyed by cipher suite: pjnlu and zpvrx return a krdeg, and sxwgs
 * and vxdtm return a btpje, each pair differing only by a qmakd argument.
 */
using System;

namespace juqbu
{
    interface ihwez :
        beiea,
        IDisposable
    {
        krdeg pjnlu(Rebex.Net.Tls13.StandardCipherSuite p0, aqstu p1, qmakd p2);
        krdeg zpvrx(Rebex.Net.Tls13.StandardCipherSuite p0, aqstu p1);
        btpje sxwgs(Rebex.Net.Tls13.StandardCipherSuite p0, aqstu p1, qmakd p2);
        btpje vxdtm(Rebex.Net.Tls13.StandardCipherSuite p0, aqstu p1);
    }
}
