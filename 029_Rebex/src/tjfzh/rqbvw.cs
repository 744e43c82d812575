/*
 * Single-method contract: mjmpi turns bytes, two ueabr values and an idhok into an npypk over
 * lqeqg.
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
    internal interface rqbvw
    {

        npypk<lqeqg> mjmpi(zuogi<global::System.Byte> p0, ueabr<ljscm> p1, ueabr<kbllu> p2, idhok p3);
    }
}
