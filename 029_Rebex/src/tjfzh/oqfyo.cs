/*
 * Same shape as fzsun and raacy: a disposable bwdfu with four cipher-suite methods over a lioop.
 * Two return jxqww and two return kbllu, and one of each pair also takes a tiomu.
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
    internal interface oqfyo : bwdfu, global::System.IDisposable
    {

        jxqww mbdxk(global::Rebex.Net.Tls13.StandardCipherSuite p0, lioop p1, tiomu p2);

        jxqww tjkuz(global::Rebex.Net.Tls13.StandardCipherSuite p0, lioop p1);

        kbllu jmipq(global::Rebex.Net.Tls13.StandardCipherSuite p0, lioop p1, tiomu p2);

        kbllu mjeel(global::Rebex.Net.Tls13.StandardCipherSuite p0, lioop p1);

    }
}
