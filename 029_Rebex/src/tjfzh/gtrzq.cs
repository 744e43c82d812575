/*
 * Describes a disposable component: tahou turns an rvihx, a pkrit and a dmuav into a qusif, and
 * seovy maps a buizr of qusif, with bytes and a diqqj, to a buizr of kegyc.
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
    internal interface gtrzq : global::System.IDisposable
    {

        qusif tahou(rvihx p0, pkrit p1, dmuav p2);

        buizr<kegyc> seovy(buizr<qusif> p0, zuogi<global::System.Byte> p1, diqqj p2);

    }
}
