/*
 * Same pattern as fzsun and oqfyo but keyed by a ccdxh instead of a lioop. Two methods return
 * emymo and two return kbllu, and one of each pair also takes a tiomu.
 */
namespace tjfzh
{

    using global::System;
    using global::System.Diagnostics;
    using global::System.Collections;
    using global::Rebex;
    using global::Rebex.IO;
    using global::Rebex.Networking;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::System.IO;
    internal interface raacy : bwdfu, global::System.IDisposable
    {

        emymo ypmlc(global::Rebex.Net.Tls13.StandardCipherSuite p0, ccdxh p1, tiomu p2);

        emymo wwojf(global::Rebex.Net.Tls13.StandardCipherSuite p0, ccdxh p1);

        kbllu gkspq(global::Rebex.Net.Tls13.StandardCipherSuite p0, ccdxh p1, tiomu p2);

        kbllu glwbn(global::Rebex.Net.Tls13.StandardCipherSuite p0, ccdxh p1);
    }
}
