/*
 * Describes a disposable factory of pkrit values. lnwbh starts from an azlqt, a grmlj and a gmpyc,
 * plus an optional diqqj. Each other method takes an existing pkrit, alone or with a gmpyc, a
 * cipher suite or a second pkrit, and returns a pkrit, so results can be fed back into further
 * calls.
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
    internal interface fexgg : global::System.IDisposable
    {

        /// <summary>
        /// The fourth argument defaults to null, so calls with three arguments compile.
        /// </summary>
        pkrit lnwbh(azlqt p0, grmlj p1, gmpyc p2, diqqj p3 = null);

        pkrit jypap(pkrit p0, gmpyc p1);

        pkrit rigfc(pkrit p0, gmpyc p1);

        pkrit aesuj(pkrit p0, gmpyc p1, ueabr<tqulp> p2, global::System.Nullable<wfufb> p3, global::Rebex.Net.Tls13.StandardCipherSuite p4);

        pkrit hiwhj(pkrit p0, gmpyc p1, ueabr<tqulp> p2, global::System.Nullable<wfufb> p3, global::Rebex.Net.Tls13.StandardCipherSuite p4);

        pkrit iiibe(pkrit p0, pkrit p1);

        pkrit vjufw(pkrit p0);

        pkrit mfild(pkrit p0);

        pkrit oyifo(pkrit p0);

        pkrit cdnwd(pkrit p0);

        pkrit acqjg(pkrit p0);

    }
}
