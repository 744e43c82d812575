/*
 * Extends gtrzq with two more ways to make a qusif from a dmuav and a pkrit, one of which also
 * takes tasjp flags, and with two byte-keyed calls that return a ueabr of qusif.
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
    internal interface ocnpg : gtrzq, global::System.IDisposable
    {

        qusif aqeeh(dmuav p0, pkrit p1);

        qusif gqopn(dmuav p0, pkrit p1, tasjp p2);

        ueabr<qusif> qpqkg(zuogi<global::System.Byte> p0);

        ueabr<qusif> xqrtq(zuogi<global::System.Byte> p0);
    }
}
