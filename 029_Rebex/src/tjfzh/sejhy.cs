/*
 * Disposable factory for deocb: oruvc builds one from an azlqt, a wfufb and a ueabr of Rebex
 * AsymmetricKeyAlgorithm, xekhf builds one from an azlqt and a tqulp, and ipgic tests a wfufb.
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
    internal interface sejhy : global::System.IDisposable
    {

        deocb oruvc(azlqt p0, wfufb p1, ueabr<global::Rebex.Security.Cryptography.AsymmetricKeyAlgorithm> p2);

        deocb xekhf(azlqt p0, tqulp p1);

        global::System.Boolean ipgic(wfufb p0);
    }
}
