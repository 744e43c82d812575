/*
 * Describes a disposable factory, also a bwdfu, with four methods keyed by a StandardCipherSuite
 * and a lioop. Two return ivrhm and two return eulct, and in each pair one variant also takes a
 * tiomu.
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
    internal interface fzsun : bwdfu, global::System.IDisposable
    {

        ivrhm mysbf(global::Rebex.Net.Tls13.StandardCipherSuite p0, lioop p1, tiomu p2);

        ivrhm kiibh(global::Rebex.Net.Tls13.StandardCipherSuite p0, lioop p1);

        eulct lkweo(global::Rebex.Net.Tls13.StandardCipherSuite p0, lioop p1, tiomu p2);

        eulct qiacl(global::Rebex.Net.Tls13.StandardCipherSuite p0, lioop p1);

    }
}
