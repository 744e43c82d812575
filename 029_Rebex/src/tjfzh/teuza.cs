/*
 * Extends pueas with ejjut, which takes an iwkmj, and mmqzb, which takes five byte zuogi values
 * and returns an int.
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
    internal interface teuza : pueas, global::System.IDisposable
    {
        void ejjut(iwkmj p0);
        int mmqzb(zuogi<byte> p0, zuogi<byte> p1, zuogi<byte> p2, zuogi<byte> p3, zuogi<byte> p4);
    }
}
